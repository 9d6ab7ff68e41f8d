/*
 * How the browser is opened, compared as a number with ApplicationSettings.BrowserType. Only the
 * in-window mode is named by the code; every other value runs the browser as a separate process.
 * It is 2, the value a new ApplicationSettings starts with, so a fresh setup hosts the browser
 * inside the program's own window, the mode BrowserAutomation is written for.
 */
public enum BrowserType
{
    OpenSameWindow = 2
}
