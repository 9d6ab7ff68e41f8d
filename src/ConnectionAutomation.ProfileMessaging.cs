/*
 * Uses one Firefox session and the Google Sheets API to support outreach. One routine copies
 * three-column rows from each listed spreadsheet into a local file. Two routines open a prospect's
 * page in a second browser window, either to test it against keywords or to read its title. The
 * main routine types a templated message into the site's conversation box, attaches stored files
 * and optionally a newly drawn PDF, then clicks send. The browser routines share the static
 * FirefoxBrowser driver, expect one window on entry, and close the extra window so the first is
 * current again.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Util.Store;
using HtmlAgilityPack;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;


internal sealed partial class ConnectionAutomation
{
    /// <summary>
    /// Reads spreadsheet IDs from a local file, authorises once, then fetches one looked-up range
    /// per ID. It keeps rows whose third cell is non-empty, writing three joined fields per line.
    /// Every sheet writes to the same local file, so rows from all sheets of one run are kept
    /// together. Any failure is logged and ends the whole run.
    /// </summary>
    public static void SyncSheetsToFiles()
    {
        try
        {
            if (File.Exists(AppDirectory + StringTable.Lookup(-61953555)))
            {
                // A looked-up string is stripped and the text is split on '\n', so blank lines
                // become empty entries that the loop skips. For example "a\n\nb" gives
                // ["a","","b"], and only a and b are fetched.
                List<string> rID = File.ReadAllText(AppDirectory + StringTable.Lookup(-61953555)).Replace(StringTable.Lookup(-61946391), string.Empty).Split(new[] { '\n' }).ToList();
                // The credential is cached on SheetsWriter, so the authorisation flow and the
                // token store under fpath are only used on the first call in a process. .Result
                // blocks this thread until authorisation completes.
                if (SheetsWriter.ContactCredential == null)
                {
                    string fpath = StringTable.Lookup(-61941296);
                    string[] Scopes = new[] { SheetsService.Scope.Spreadsheets };
                    using (FileStream stream = new FileStream(AppDirectory + StringTable.Lookup(-61953638),
                        FileMode.Open, FileAccess.Read))
                    {
                        SheetsWriter.ContactCredential = GoogleWebAuthorizationBroker.AuthorizeAsync(GoogleClientSecrets.Load(stream).Secrets
                        , Scopes, StringTable.Lookup(-61941297), CancellationToken.None, new FileDataStore(fpath, true), null).Result;
                    }
                }
                // If authorisation produced no credential, nothing is fetched.
                if (SheetsWriter.ContactCredential == null)
                {
                    return;
                }
                bool written = false;
                foreach (var item in rID)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        continue;
                    }
                    // CurrentSheetInfo is shared state, so after the loop other code reading
                    // SheetID sees the last processed sheet.
                    SheetsWriter.CurrentSheetInfo.SheetID = item;
                    // A new service is built for each sheet ID, but all of them reuse the one
                    // cached credential.
                    SheetsService service = new SheetsService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = SheetsWriter.ContactCredential
                    });
                    // Only one range is requested; each entry added to this list would be fetched
                    // and written the same way.
                    List<string> ers = new List<string>();
                    ers.Add(StringTable.Lookup(-61953609));
                    foreach (var item1 in ers)
                    {
                        SpreadsheetsResource.ValuesResource.GetRequest request =
                        service.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, item1);
                        ValueRange response = request.Execute();
                        IList<IList<object>> values = response.Values;
                        StringBuilder d = new StringBuilder();
                        // Rows are read in sheet order, and the order of the output lines follows
                        // it.
                        for (int i = 0; values != null && i < values.Count; i++)
                        {
                            try
                            {
                                // A row with fewer than three cells throws on row[2], and the
                                // empty catch drops only that row.
                                IList<object> row = values[i];
                                if (!string.IsNullOrEmpty(row[2].ToString()))
                                {
                                    // Each kept row becomes first cell, separator, second cell,
                                    // separator, third cell and a newline, where the separator is
                                    // a looked-up string. Null first or second cells add empty
                                    // text.
                                    d.Append(row[0]?.ToString() + StringTable.Lookup(-61945477) + row[1]?.ToString() + StringTable.Lookup(-61945477) + row[2]?.ToString() + Environment.NewLine);
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                        // The file is written only when something was collected, so a sheet with
                        // no qualifying rows leaves the existing file contents in place. The first
                        // sheet with rows replaces the file and later sheets append to it.
                        if (!string.IsNullOrEmpty(d.ToString()))
                        {
                            if (written)
                            {
                                File.AppendAllText(AppDirectory + StringTable.Lookup(-61941432), d.ToString());
                            }
                            else
                            {
                                File.WriteAllText(AppDirectory + StringTable.Lookup(-61941432), d.ToString());
                            }
                            written = true;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            new ErrorLogger(e, string.Empty);
        }
    }
    /// <summary>
    /// Opens the prospect's page in a second window and tests the first entry of a looked-up list
    /// against each non-empty keyword in rl, ignoring case. Returns true on any hit. An exception
    /// also returns true, so a page that fails to load does not filter the prospect out. If more
    /// than one window is already open, nothing is checked and the result is false.
    /// </summary>
    private static bool MatchesProfileKeywords(SalesNavSearchItem dc, List<string> rl)
    {
        // Stays false when the list container is not found.
        bool oo = false;
        try
        {
            // Works only from a single-window state, because the code below expects the window
            // opened by the script to sit at index 1.
            if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count <= 1)
            {
                ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61953605));
                // If the script did not open a window, WindowHandles[1] throws and the catch
                // returns true.
                BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
                BrowserAutomation.NavigateTo(StringTable.Lookup(-61947714) + dc.ProfileID + StringTable.Lookup(-61953706), 20, true);
                IWebElement list = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937540), null);
                if (list != null)
                {
                    List<IWebElement> s = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), list).ToList();
                    ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61936977), s[0]);
                    AppController.WaitWhileRunning(2);
                    if (s.Count > 1)
                    {
                        // Only the first entry is examined, even when several were found.
                        s = s.Take(1).ToList();
                    }
                    foreach (var item in s)
                    {
                        // When an element with the looked-up class exists inside the entry, its
                        // text is compared both ways. A hit is either the keyword inside the text
                        // or the text inside the keyword. For example, text "Sales" matches
                        // keyword "Head of Sales" through the second test.
                        IWebElement em = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61953717), item);
                        if (em != null)
                        {
                            foreach (var item1 in rl)
                            {
                                if (!string.IsNullOrEmpty(item1))
                                {
                                    // Because every string contains the empty string, an element
                                    // whose text is empty matches the first non-empty keyword
                                    // through the reverse test.
                                    if (em.Text.Trim().ToLower().Contains(item1.Trim().ToLower().Trim()))
                                    {
                                        oo = true;
                                        break;
                                    }
                                    else if (item1.Trim().ToLower().Contains(em.Text.Trim().ToLower().Trim()))
                                    {
                                        oo = true;
                                        break;
                                    }
                                }
                            }
                            // When the element's text gave no hit, the entry's child tags are
                            // scanned, testing only whether each child's text contains a keyword.
                            if (!oo)
                            {
                                List<IWebElement> emps = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), item).ToList();
                                List<string> txts = new List<string>();
                                foreach (var item1 in emps)
                                {
                                    // This loop ends at the first child whose text repeats an
                                    // earlier one, or once oo is set. Children after a repeat are
                                    // never checked.
                                    if (!txts.Contains(item1.Text) && !oo)
                                    {
                                        txts.Add(item1.Text);
                                        if (!string.IsNullOrEmpty(item1.Text))
                                        {
                                            foreach (var item11 in rl)
                                            {
                                                if (!string.IsNullOrEmpty(item11))
                                                {
                                                    if (item1.Text.Trim().ToLower().Contains(item11.Trim().ToLower().Trim()))
                                                    {
                                                        oo = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The same child scan runs when the element is missing. Here a hit
                            // only stops the keyword checks; the loop still reads children until a
                            // repeated text appears.
                            List<IWebElement> emps = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), item).ToList();
                            List<string> txts = new List<string>();
                            foreach (var item1 in emps)
                            {
                                if (!txts.Contains(item1.Text))
                                {
                                    txts.Add(item1.Text);
                                    if (!string.IsNullOrEmpty(item1.Text) && !oo)
                                    {
                                        foreach (var item11 in rl)
                                        {
                                            if (!string.IsNullOrEmpty(item11))
                                            {
                                                if (item1.Text.Trim().ToLower().Contains(item11.Trim().ToLower().Trim()))
                                                {
                                                    oo = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception o)
        {
            // Errors count as a match, as noted above.
            oo = true;
            new ErrorLogger(o, string.Empty);
        }
        // Runs even after an exception. It closes the current window and focuses the first one, so
        // the caller continues in its original window.
        if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
        {
            BrowserAutomation.FirefoxBrowser.Close();
            BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
        }
        return oo;
    }
    /// <summary>
    /// Opens the profile in a second window and parses a looked-up attribute of an inner element
    /// with HtmlAgilityPack. Returns the trimmed text from the first of two node selections that
    /// finds anything. The result is empty when nothing matches, on error, or when more than one
    /// window was already open.
    /// </summary>
    private static string GetProfileTitle(SalesNavSearchItem dc)
    {
        string d = string.Empty;
        try
        {
            if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count <= 1)
            {
                ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61953605));
                BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
                BrowserAutomation.NavigateTo(StringTable.Lookup(-61947714) + dc.ProfileID, 20, true);
                IWebElement list = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                IWebElement bodycontainerimg = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937373), list);
                HtmlDocument doc = new HtmlDocument();
                // Loading the attribute value as an HTML fragment lets the node queries run
                // locally instead of through further driver calls.
                doc.LoadHtml(bodycontainerimg.GetAttribute(StringTable.Lookup(-61938691)));
                // HtmlAgilityPack returns null rather than an empty collection when nothing
                // matches, which is what the null checks and the fallback branch rely on.
                HtmlNodeCollection list1 = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61937367));
                if (list1 != null)
                {
                    if (list1.Count > 0)
                    {
                        // Re-parsing the first match as its own document limits the next selection
                        // to that fragment's markup.
                        doc = new HtmlDocument();
                        doc.LoadHtml(list1[0].OuterHtml);
                        HtmlNodeCollection img = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61933931));
                        if (img.Count > 0)
                        {
                            d = img[0].InnerText.Trim();
                        }
                    }
                }
                else
                {
                    // The second selection runs only when the first found nothing at all.
                    list1 = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61933985));
                    if (list1 != null)
                    {
                        if (list1.Count > 0)
                        {
                            d = list1[0].InnerText.Trim();
                        }
                    }
                }
            }
        }
        catch (Exception io)
        {
            new ErrorLogger(io, string.Empty);
        }
        // Same cleanup as in MatchesProfileKeywords: closes the current window and returns to the
        // first.
        if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
        {
            BrowserAutomation.FirefoxBrowser.Close();
            BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
        }
        return d;
    }
    /// <summary>
    /// Runs a looked-up script on every third descendant tag of everyItem over three passes,
    /// re-reading the tags after each pass. It then clicks an element with a looked-up class up to
    /// six times while that element remains. Any exception silently ends the method.
    /// </summary>
    private static void ScrollThroughElements(IWebElement everyItem)
    {
        try
        {
            int i = 0;
            List<IWebElement> alldivs = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), everyItem).ToList();
            // j carries over between passes, so each pass starts where the last one stopped. With
            // 7 tags, pass one visits 1 and 4 and leaves j at 7. If the list then grows to 10,
            // pass two visits only 7.
            int j = 1;
            while (i < 3)
            {
                int k = j;
                while (k < alldivs.Count)
                {
                    ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61936977), alldivs[k]);
                    AppController.WaitWhileRunning(1);
                    j += 3;
                    k += 3;
                }
                alldivs = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), everyItem).ToList();
                i++;
            }
            var kks = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934324), everyItem);
            i = 0;
            // Each click waits five seconds before re-searching. When i reaches 6, kks is cleared,
            // so there are at most six clicks.
            while (kks != null)
            {
                BrowserAutomation.ClickElement(kks);
                AppController.WaitWhileRunning(5);
                kks = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934324), everyItem);
                i++;
                if (i > 5)
                {
                    kks = null;
                }
            }
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Types mesg into the open conversation's input, attaches files and an optional PDF, and
    /// clicks send. Returns true when sent or when the recipient counts as already handled. Returns
    /// false on error, when no input box is found, or when the send button stays unavailable. mt
    /// selects client messaging or follow-up, type and m go to MarkMessageSent, m also picks
    /// attachments, the client text and the PDF folder, bp fills a placeholder, path names the PDF,
    /// and c2 opens the conversation.
    /// </summary>
    public static bool SendMessageToProfile(string mesg, string fullName, int type, string bp, string path, int m, int mt, IWebElement c2)
    {
        try
        {
            IWebElement header = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            // In client-messaging mode, a looked-up marker in the element's attribute counts as
            // already done. The send is recorded and true is returned without typing.
            if (header != null && header.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61938707)))
            {
                if (mt == Convert.ToInt32(AppController.FollowupKind.ClientMessaging))
                {
                    MarkMessageSent(type, m);
                    return true;
                }
            }
            bool ss = false;
            // The setting name is built from AppController.Counter. ss ends true only when the
            // value is non-empty and parses as true. Other text makes Convert.ToBoolean throw,
            // which the outer catch turns into false.
            if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + AppController.Counter.ToString() + StringTable.Lookup(-61953671)).Value))
            {
                ss = !string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + AppController.Counter.ToString() + StringTable.Lookup(-61953671)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + AppController.Counter.ToString() + StringTable.Lookup(-61953671)).Value);
            }
            ActivityLog.AddStatus(StringTable.Lookup(-61938736) + fullName);
            // First bp replaces a placeholder, then template tokens are filled for fullName, then
            // eight looked-up strings are removed. The PDF text later goes through the same
            // sequence, so a change here must also be made there.
            mesg = mesg.Replace(StringTable.Lookup(-61934407), bp);
            mesg = AppController.ReplaceTemplateTokens(fullName, mesg);
            mesg = mesg.Replace(StringTable.Lookup(-61937054), string.Empty).Replace(StringTable.Lookup(-61937135), string.Empty);
            mesg = mesg.Replace(StringTable.Lookup(-61937152), string.Empty).Replace(StringTable.Lookup(-61937089), string.Empty);
            mesg = mesg.Replace(StringTable.Lookup(-61942273), string.Empty).Replace(StringTable.Lookup(-61942369), string.Empty);
            mesg = mesg.Replace(StringTable.Lookup(-61942289), string.Empty).Replace(StringTable.Lookup(-61942385), string.Empty);
            IWebElement frName = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            List<IWebElement> conversations = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), frName);
            // If more than one pane is present, DismissPopups runs before a conversation is
            // opened.
            if (conversations.Count > 1)
            {
                BrowserAutomation.DismissPopups();
            }
            // c2 opens the target conversation directly. Without c2, TryConfirmAction is tried
            // only when no pane is present at all.
            if (c2 != null)
            {
                BrowserAutomation.ClickElement(c2);
            }
            else
            {
                if (conversations.Count < 1)
                {
                    BrowserAutomation.TryConfirmAction();
                }
            }
            conversations = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), frName);
            ActivityLog.AddStatus(StringTable.Lookup(-61936696) + fullName);
            // The input is the first match inside the first pane. With no pane or no input,
            // ifffileselect is null, nothing is typed and the method returns false.
            List<IWebElement> l = conversations.Count > 0 ? BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61936672), conversations[0]) : new List<IWebElement>();
            var ifffileselect = l.Count > 0 ? l[0] : null;
            if (ifffileselect != null)
            {
                IWebElement btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                // In client mode, an element of the looked-up error class whose text lacks a
                // looked-up phrase means nothing is typed, but the send is still recorded as done.
                if (mt == Convert.ToInt32(AppController.FollowupKind.ClientMessaging))
                {
                    IWebElement checkErr = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934591), frName);
                    if (checkErr != null)
                    {
                        if (!checkErr.Text.Contains(StringTable.Lookup(-61934560)))
                        {
                            MarkMessageSent(type, m);
                            return true;
                        }
                    }
                    // A true result from CollectProfileLinks with an empty argument also records
                    // the send and stops here.
                    if (CollectProfileLinks(string.Empty))
                    {
                        MarkMessageSent(type, m);
                        return true;
                    }
                }
                else
                {
                    // In follow-up mode the same error case returns true without recording
                    // anything.
                    IWebElement checkErr = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934591), frName);
                    if (checkErr != null)
                    {
                        if (!checkErr.Text.Contains(StringTable.Lookup(-61934560)))
                        {
                            return true;
                        }
                    }
                }
                // The whole typing pass repeats whenever a second pane appeared mid-typing and the
                // input had to be found again. It ends after a pass that completes without that
                // happening.
                bool g = false;
                while (!g)
                {
                    bool check = false;
                    // The message is split on '\r', or on '\n' when it has no '\r', and each line
                    // is typed separately. With "\r\n" endings, "Hi\r\nThanks" gives "Hi" and
                    // "\nThanks", and Trim removes the leading '\n' before typing.
                    string[] strSplits = mesg.Split('\r');
                    if (strSplits.Length <= 1)
                    {
                        strSplits = mesg.Split('\n');
                    }
                    int z = 0;
                    int retry = 0;
                    // Clear is retried up to five times with two-second waits. On success, setting
                    // retry to 5 leaves the loop.
                    while (retry < 5)
                    {
                        try
                        {
                            ifffileselect.Clear();
                            AppController.WaitWhileRunning(2);
                            retry = 5;
                        }
                        catch (Exception)
                        {
                            AppController.WaitWhileRunning(2);
                            retry++;
                        }
                    }
                    foreach (var item in strSplits)
                    {
                        if (!check)
                        {
                            // Two Enter keystrokes are sent only before the first line; z keeps
                            // them from repeating.
                            if (z == 0)
                            {
                                ifffileselect.SendKeys(Keys.Enter);
                                AppController.WaitWhileRunning(1);
                                ifffileselect.SendKeys(Keys.Enter);
                                AppController.WaitWhileRunning(1);
                                z++;
                            }
                            // A line that starts with the looked-up string, without being exactly
                            // that string, gets an Enter before it. The check after typing adds
                            // one after a line that ends with it. The typed text is trimmed, so
                            // these keystrokes are what reproduce the break.
                            if (!item.Equals(StringTable.Lookup(-61945501)))
                            {
                                if (item.StartsWith(StringTable.Lookup(-61945501)))
                                {
                                    ifffileselect.SendKeys(Keys.Enter);
                                    AppController.WaitWhileRunning(1);
                                }
                            }
                            TypeIntoElement(ifffileselect, item.Trim());
                            if (!item.Equals(StringTable.Lookup(-61945501)))
                            {
                                if (item.EndsWith(StringTable.Lookup(-61945501)))
                                {
                                    ifffileselect.SendKeys(Keys.Enter);
                                    AppController.WaitWhileRunning(1);
                                }
                            }
                            // After each line the whole page is searched for panes. A second pane
                            // means popups are dismissed, the conversation is reopened, the input
                            // and send button are found again, the input is cleared, and the pass
                            // restarts from the first line.
                            conversations = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), null);
                            if (conversations.Count > 1)
                            {
                                BrowserAutomation.DismissPopups();
                                if (c2 != null)
                                {
                                    BrowserAutomation.ClickElement(c2);
                                }
                                else
                                {
                                    BrowserAutomation.TryConfirmAction();
                                }
                                AppController.WaitWhileRunning(5);
                                conversations = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), null);
                                l = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61936672), conversations[0]);
                                ifffileselect = l.Count > 0 ? l[0] : null;
                                btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                                // Two looked-up classes are tried for the send button, and this
                                // fallback pair recurs below.
                                if (btnsend == null)
                                {
                                    btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), conversations[0]);
                                }
                                check = true;
                                ifffileselect.Clear();
                                AppController.WaitWhileRunning(3);
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (!check)
                    {
                        g = true;
                    }
                }
                AppController.WaitWhileRunning(5);
                // Stored attachments are added only when the license check for a looked-up feature
                // passes; a failure inside is logged and sending continues.
                if (LicenseValidator.ValidateLicense(StringTable.Lookup(-61953776)))
                {
                    try
                    {
                        // Looks up files for template m and kind mt. If none are found and m is
                        // above zero, it falls back to template 0.
                        var files = UploadRecordRepository.GetRecordsByTemplate(m, mt);
                        if (files.Count <= 0)
                        {
                            if (m > 0)
                            {
                                files = UploadRecordRepository.GetRecordsByTemplate(0, mt);
                            }
                        }
                        if (files.Count > 0)
                        {
                            foreach (AttachmentFile item in files)
                            {
                                // Missing files are skipped. Each path is typed into the page-wide
                                // file input found by CSS selector. The code then polls every two
                                // seconds, at most 30 times, while an element of a looked-up class
                                // remains in the pane.
                                if (File.Exists(item.FileAbsolutePath))
                                {
                                    IWebElement filemsgselector = BrowserAutomation.FirefoxBrowser.FindElement(By.CssSelector(StringTable.Lookup(-61953781)));
                                    filemsgselector.SendKeys(item.FileAbsolutePath);
                                    AppController.WaitWhileRunning(5);
                                    IWebElement btnfileupload = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61953756), conversations[0]);
                                    int uploadWaits = 0;
                                    while (btnfileupload != null && uploadWaits < 30)
                                    {
                                        AppController.WaitWhileRunning(2);
                                        btnfileupload = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61953756), conversations[0]);
                                        uploadWaits++;
                                    }
                                }
                            }
                            // After uploading, it waits while the send button's looked-up
                            // attribute contains a marker. There are at most five checks two
                            // seconds apart, about ten seconds.
                            btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                            if (btnsend == null)
                            {
                                btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), conversations[0]);
                            }
                            int i = 0;
                            while (btnsend.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936822)) && i < 5)
                            {
                                AppController.WaitWhileRunning(2);
                                btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                                if (btnsend == null)
                                {
                                    btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), conversations[0]);
                                }
                                i++;
                            }
                        }
                    }
                    catch (Exception e2)
                    {
                        new ErrorLogger(e2, string.Empty);
                    }
                }
                // The PDF is built only for client messaging with ss set, and only when a second
                // license check passes.
                if (ss && mt == Convert.ToInt32(AppController.FollowupKind.ClientMessaging))
                {
                    if (LicenseValidator.ValidateLicense(StringTable.Lookup(-61950218)))
                    {
                        try
                        {
                            // The PDF text defaults to a per-counter variable. When m is above
                            // zero and a record is found, that record's ClientMessage replaces it.
                            string urlmsg = VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + AppController.Counter.ToString() + StringTable.Lookup(-61935541)).Value;
                            if (m > 0)
                            {
                                ClientMessageInfo cw = KeywordRepository.GetKeywordById(m);
                                if (cw != null)
                                {
                                    urlmsg = cw.ClientMessage;
                                }
                            }
                            if (!string.IsNullOrEmpty(urlmsg))
                            {
                                urlmsg = urlmsg.Replace(StringTable.Lookup(-61934407), bp);
                                urlmsg = AppController.ReplaceTemplateTokens(fullName, urlmsg);
                                urlmsg = urlmsg.Replace(StringTable.Lookup(-61937054), string.Empty).Replace(StringTable.Lookup(-61937135), string.Empty);
                                urlmsg = urlmsg.Replace(StringTable.Lookup(-61937152), string.Empty).Replace(StringTable.Lookup(-61937089), string.Empty);
                                urlmsg = urlmsg.Replace(StringTable.Lookup(-61942273), string.Empty).Replace(StringTable.Lookup(-61942369), string.Empty);
                                urlmsg = urlmsg.Replace(StringTable.Lookup(-61942289), string.Empty).Replace(StringTable.Lookup(-61942385), string.Empty);
                                // Draws one page. The font uses Unicode encoding and is always
                                // embedded. Text is left-aligned and wrapped by XTextFormatter
                                // inside a box starting 100 points from the top-left, page width
                                // minus 200 wide and 600 tall.
                                PdfDocument document = new PdfDocument();
                                XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always);
                                XFont font = new XFont(StringTable.Lookup(-61950226), 12, XFontStyleEx.Regular, options);
                                PdfPage page = document.AddPage();
                                XGraphics gfx = XGraphics.FromPdfPage(page);
                                XTextFormatter tf = new XTextFormatter(gfx);
                                tf.Alignment = XParagraphAlignment.Left;
                                tf.DrawString(urlmsg, font, XBrushes.Black,
                                  new XRect(100, 100, page.Width - 200, 600), XStringFormats.TopLeft);
                                // The file is saved under AppDirectory, a looked-up folder and m,
                                // named from path plus a looked-up suffix. The same full path is
                                // then typed into the file input.
                                string path1 = path + StringTable.Lookup(-61950312);
                                if (!Directory.Exists(AppDirectory + StringTable.Lookup(-61950323) + m.ToString()))
                                {
                                    Directory.CreateDirectory(AppDirectory + StringTable.Lookup(-61950323) + m.ToString());
                                }
                                if (!Directory.Exists(AppDirectory + StringTable.Lookup(-61950323) + m.ToString()))
                                {
                                    Directory.CreateDirectory(AppDirectory + StringTable.Lookup(-61950323) + m.ToString());
                                }
                                document.Save(AppDirectory + StringTable.Lookup(-61950323) + m.ToString() + StringTable.Lookup(-61942901) + path1);
                                IWebElement filemsgselector = BrowserAutomation.FirefoxBrowser.FindElement(By.CssSelector(StringTable.Lookup(-61953781)));
                                filemsgselector.SendKeys(AppDirectory + StringTable.Lookup(-61950323) + m.ToString() + StringTable.Lookup(-61942901) + path1);
                                AppController.WaitWhileRunning(5);
                                btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                                // ClickSecondaryButton runs between finding the send button and
                                // finding it again. The wait that follows uses the same five-check
                                // limit as the attachments.
                                BrowserAutomation.ClickSecondaryButton();
                                btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                                if (btnsend == null)
                                {
                                    btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), conversations[0]);
                                }
                                int i = 0;
                                while (btnsend.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936822)) && i < 5)
                                {
                                    AppController.WaitWhileRunning(2);
                                    btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), conversations[0]);
                                    if (btnsend == null)
                                    {
                                        btnsend = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), conversations[0]);
                                    }
                                    i++;
                                }
                            }
                        }
                        catch (Exception e3)
                        {
                            new ErrorLogger(e3, string.Empty);
                        }
                    }
                }
                // If neither class found a send button, the pane's tags of a looked-up kind are
                // scanned. The first one whose looked-up attribute contains a looked-up value is
                // used.
                if (btnsend == null)
                {
                    List<IWebElement> allpossi = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), conversations[0]);
                    foreach (var item in allpossi)
                    {
                        if (item.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61936805)))
                        {
                            btnsend = item;
                            break;
                        }
                    }
                }
                // If the button still carries the marker, popups are dismissed and the method
                // falls through to return false.
                if (btnsend.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936822)))
                {
                    BrowserAutomation.DismissPopups();
                }
                else
                {
                    // After the send click and a five-second wait, a close element is clicked
                    // repeatedly while it exists and the send button's attribute holds a second
                    // marker.
                    BrowserAutomation.ClickElement(btnsend);
                    AppController.WaitWhileRunning(5);
                    IWebElement btnclose = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936773), frName);
                    while (btnclose != null && btnsend.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936895)))
                    {
                        BrowserAutomation.ClickElement(btnclose);
                        AppController.WaitWhileRunning(5);
                        btnclose = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936773), frName);
                    }
                    // The send is recorded before the counters change. Counters change only when
                    // Notification exists: client sends and follow-ups each have their own count.
                    MarkMessageSent(type, m);
                    if (AppController.Notification != null)
                    {
                        if (mt == Convert.ToInt32(AppController.FollowupKind.ClientMessaging))
                        {
                            AppController.Notification.ClientMessagesCount++;
                        }
                        else
                        {
                            AppController.Notification.AutoFollowupsProfilesCount++;
                        }
                        ActivityLog.AddStatus(StringTable.Lookup(-61936843));
                    }
                    return true;
                }
            }
        }
        catch (Exception e1)
        {
            // Any unexpected exception is logged and the method returns false.
            new ErrorLogger(e1, string.Empty);
        }
        return false;
    }
}
