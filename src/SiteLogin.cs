/*
 * Signs into the marketplace site in the shared Firefox driver and reports whether an element that
 * marks a signed-in page is present. If that marker is already on the first page, it returns true
 * without touching the login form.
 */
using OpenQA.Selenium;
using System.Linq;

internal sealed class SiteLogin {
 public SiteLogin() {}
 public static bool Login(string userName, string password) {
  ((OpenQA.Selenium.Remote.RemoteWebDriver) BrowserAutomation.FirefoxBrowser).Navigate().GoToUrl(StringTable.Lookup(-61947059));
  OpenQA.Selenium.IWebElement accountMarker = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61947115), null);
  bool isLoggedIn;
  OpenQA.Selenium.IWebElement userNameField, passwordField, submitArea, loginButton;
  bool hasAccountMarker = accountMarker != null;
  if (hasAccountMarker) {
   isLoggedIn = true;
  } else {
   // Each form element is optional: a lookup that returns null skips that step rather than
   // failing, so only the final marker check decides the result.
   userNameField = BrowserAutomation.FindElementById2(StringTable.Lookup(-61947131), null);
   bool hasUserNameField = userNameField != null;
   if (hasUserNameField) {
    userNameField.SendKeys(userName);
    AppController.WaitWhileRunning(5d);
   }
   passwordField = BrowserAutomation.FindElementById2(StringTable.Lookup(-61947084), null);
   bool hasPasswordField = passwordField != null;
   if (hasPasswordField) {
    passwordField.SendKeys(password);
    AppController.WaitWhileRunning(5d);
   }
   submitArea = BrowserAutomation.FindElementById2(StringTable.Lookup(-61947104), null);
   bool hasSubmitArea = submitArea != null;
   // The submit area is acted on by running a script with the element passed as its argument, not
   // by a native click.
   if (hasSubmitArea) {
    ((OpenQA.Selenium.Remote.RemoteWebDriver) BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] {
     submitArea
    });
    AppController.WaitWhileRunning(2d);
   }
   loginButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61947651), null);
   bool hasLoginButton = loginButton != null;
   if (hasLoginButton) {
    loginButton.Click();
    AppController.WaitWhileRunning(10d);
   }
   // Repeats the opening lookup after the login button is clicked; finding the marker now is the
   // only sign that the login succeeded.
   accountMarker = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61947115), null);
   bool foundAccountMarker = accountMarker != null;
   if (foundAccountMarker) {
    isLoggedIn = true;
   } else {
    isLoggedIn = false;
   }
  }
  return isLoggedIn;
 }
}
