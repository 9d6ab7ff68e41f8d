/*
 * Drives one shared browser session through static helpers. Each helper calls
 * BrowserAutomation.StartBrowser the same way, paces itself with AppController.WaitWhileRunning
 * and checks AppController.IsRunning so that a stop request ends work early. ScrapeSearchResults
 * reads the rows of one result page and turns each row into a SalesNavSearchItem through
 * ParseSearchItem. It inserts members not yet stored through ProfileRepository2, then clicks to
 * the next page and leaves the running count, page number and new URL in VariableStore, where
 * UpdateProcessingStatus reads the page number. The three invite methods and SendMessageToContacts
 * each open one profile, reach the needed control through OpenMoreActions, ClickActionButton or
 * OpenProfileFromList, fill a dialog and return a status string after a random countdown that
 * spaces consecutive contacts apart. The Save/Load pairs store small settings objects as
 * namespace-free XML in VariableStore, keyed by a prefix plus an APMFeatureNames member name.
 */
using HtmlAgilityPack;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Cache;
using System.Net.Http;
using System.Runtime.Caching;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

/// <summary>
/// Holds no instance state; every member is static. The only state carried between calls lives
/// outside the class, in the browser driver, the VariableStore entries and the repositories.
/// </summary>
internal sealed class SalesNavAutomation
{
    /// <summary>
    /// Handles a single result page per call. It inserts new profiles until maxProfiles is reached,
    /// then either clicks the next-page control and records the new URL and page number, or clears
    /// them. alreadyCollected seeds the running count, so with alreadyCollected 40 and maxProfiles
    /// 50 at most 10 rows are inserted before the stop branch runs. When enabled is false, only the
    /// page lookup and the browser start happen. The outer catch swallows every exception, so the
    /// caller is never told of a failure.
    /// </summary>
    public static void ScrapeSearchResults(string searchUrl, int accountId, int maxProfiles, string searchLabel, int searchId, int alreadyCollected, bool onlyMarked, bool limitPerRun, bool enabled)
    {
        // Running total compared against maxProfiles; it includes profiles from earlier calls, not
        // only this page.
        int collectedCount = alreadyCollected;
        // Counts rows that had both a member id and a non-empty headline; only this count feeds
        // the per-run cap used when limitPerRun is set.
        int processedCount = 0;
        // Cleared by either stop condition inside the row loop, and read after the loop to decide
        // whether to move to the next page.
        bool keepGoing;
        try
        {
            // The page record supplies URLID, and every profile inserted in this call is linked to
            // it.
            AccountRecord page = PageCache.GetPageByUrl(searchUrl);
            // Every browser method in this class makes this same call first, so all of them work
            // with the one driver behind BrowserAutomation.
            BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
            if (enabled)
            {
                BrowserAutomation.NavigateTo(searchUrl, 20, true);
                // The lookups below are null-checked rather than retried, so the page has to be
                // rendered by the end of this 10 second wait.
                AppController.WaitWhileRunning(10d);
                // If the element looked up here exists, the account's stored credentials are
                // filled in through BrowserAutomation.FillCredentials before scraping continues.
                IWebElement loginElement = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979110), null);
                if (loginElement != null)
                {
                    AppController.EmbedProcessingForm.lblStatus.Text = StringTable.Lookup(-61979086);
                    BrowserAutomation.FillCredentials(accountId);
                }
                // The panel is looked up by id, then by tag when the id is absent; the same
                // two-step fallback recurs for the result list and several other elements.
                IWebElement resultsPanel = BrowserAutomation.FindElementById2(StringTable.Lookup(-61978659), null);
                if (resultsPanel == null)
                {
                    resultsPanel = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                }
                AppController.EmbedProcessingForm.lblStatus.Text = StringTable.Lookup(-61978688);
                AppController.WaitWhileRunning(2d);
                keepGoing = true;

                // The result list is searched by one tag and then by a second; rows are taken from
                // whichever one is found.
                IWebElement resultList = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61978642), null);
                if (resultList == null)
                {
                    resultList = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61978745), null);
                }
                // Refreshes the page-number text on the processing form from VariableStore before
                // the rows are read.
                UpdateProcessingStatus(ref resultsPanel, ref resultList);
                // ToList takes a fixed snapshot of the rows, so the loop does not re-query the
                // page while profiles are being inserted.
                List<IWebElement> rows = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), resultList).ToList();
                // keepGoing was just set to true, so this return happens only when a stop was
                // requested, and then nothing is written to the search record.
                if (!keepGoing || !AppController.IsRunning)
                {
                    return;
                }
                foreach (IWebElement row in rows)
                {
                    // Checked on every row, so a stop request ends the page after the current row
                    // rather than after all of them.
                    if (!AppController.IsRunning)
                    {
                        break;
                    }
                    // An exception from one row, such as a missing child element, is caught below
                    // and the loop moves on to the next row.
                    try
                    {
                        string memberId = string.Empty;
                        string profileUrl = string.Empty;
                        // extraInfo and extraNotes reach InsertProfile as empty strings; nothing
                        // in this method fills them.
                        string extraInfo = string.Empty;
                        string extraNotes = string.Empty;
                        // Stop condition: the running total has reached maxProfiles. The count and
                        // next-URL variables are cleared before the break, and keepGoing false
                        // makes the code after the loop skip paging.
                        if (collectedCount >= maxProfiles || !AppController.IsRunning)
                        {
                            VariableStore.UpsertVariable(StringTable.Lookup(-61962600), string.Empty);
                            VariableStore.UpsertVariable(StringTable.Lookup(-61978738), string.Empty);
                            keepGoing = false;
                            break;
                        }
                        // Two class names are tried for the row's link container; a row with
                        // neither is skipped without being counted.
                        IWebElement linkContainer = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61978718), row);
                        if (linkContainer == null)
                        {
                            linkContainer = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61978786), row);
                        }
                        if (linkContainer != null)
                        {
                            // The link is read only when the container holds one of the two name
                            // elements that ParseSearchItem also branches on. Rows without either
                            // name element leave memberId empty and are skipped just below.
                            if (BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952128), linkContainer) != null || BrowserAutomation.FindElementByClass(StringTable.Lookup(-61978766), linkContainer) != null)
                            {
                                // profileUrl gets a fixed base prefixed when the href lacks a
                                // marker substring; an href that already contains the marker is
                                // used unchanged.
                                string href = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), linkContainer).GetAttribute(StringTable.Lookup(-61939648));
                                if (!href.Contains(StringTable.Lookup(-61978776)))
                                {
                                    profileUrl = StringTable.Lookup(-61937970) + href;
                                }
                                else
                                {
                                    profileUrl = href;
                                }
                                // memberId is built from the href's last path segment. Substring
                                // from the last '/' keeps the slash, and then a fixed substring is
                                // removed. For an href ending in /ABC?x=1, the segment starts out
                                // as /ABC?x=1.
                                memberId = href.Substring(href.LastIndexOf('/')).Replace(StringTable.Lookup(-61947788), string.Empty);
                                // When this check passes, everything from the first '?' onward is
                                // dropped, so ABC?x=1 becomes ABC.
                                if (memberId.Contains(StringTable.Lookup(-61962333)))
                                {
                                    memberId = memberId.Substring(0, memberId.IndexOf('?'));
                                }
                            }
                            if (string.IsNullOrEmpty(memberId))
                            {
                                continue;
                            }
                            // The headline element is tried by one class, then by a fallback
                            // class. A row whose headline text is empty is skipped before it
                            // counts toward the per-run limit.
                            IWebElement headlineElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952154), row);
                            if (headlineElement == null)
                            {
                                headlineElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61978875), row);
                            }
                            string headline = headlineElement.Text.Trim();
                            if (string.IsNullOrEmpty(headline))
                            {
                                continue;
                            }
                            // Incremented before the limit check. With limitPerRun set, the 501st
                            // qualifying row triggers the stop, so at most 500 rows are handled
                            // per call.
                            processedCount++;
                            if (limitPerRun && processedCount > 500)
                            {
                                VariableStore.UpsertVariable(StringTable.Lookup(-61962600), string.Empty);
                                VariableStore.UpsertVariable(StringTable.Lookup(-61978738), string.Empty);
                                keepGoing = false;
                                break;
                            }
                            // ParseSearchItem runs only for rows that passed both checks above;
                            // its result supplies the name and the four descriptive fields.
                            SalesNavSearchItem item = ParseSearchItem(row);
                            string industry = item.Industry;
                            string location = item.Location;
                            string pastRole = item.Past;
                            string degree = item.Degree;
                            // A profile is inserted only when the repository has no row for this
                            // member id under the same account, so running the same search again
                            // does not duplicate profiles.
                            if (ProfileRepository2.GetProfileIdByMemberId(memberId, accountId) == 0)
                            {
                                // A row whose lowercased degree contains the value ParseSearchItem
                                // assigns in its first degree choice is not inserted, but it still
                                // gets the 2 second wait below.
                                if (!degree.ToLower().Contains(StringTable.Lookup(-61978834)))
                                {
                                    // With onlyMarked set, a row is inserted only when one of its
                                    // attributes contains a fixed marker; without it, every new
                                    // member that passes the degree check is inserted.
                                    if (!onlyMarked || row.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61979436)))
                                    {
                                        ProfileRepository2.InsertProfile(accountId, page.URLID, item.Name, memberId, degree, extraInfo, location, industry, extraNotes, pastRole, searchLabel, profileUrl, searchId);
                                        AppController.EmbedProcessingForm.lblStatus.Text = item.Name + StringTable.Lookup(-61979443);
                                        // collectedCount rises only on an actual insert. The new
                                        // value is written to VariableStore at once, so the stored
                                        // count already reflects earlier rows if a later row
                                        // throws.
                                        collectedCount++;
                                        VariableStore.UpsertVariable(StringTable.Lookup(-61962600), collectedCount.ToString());
                                    }
                                }
                                // The pause applies to every member not yet stored, whether
                                // inserted or not; members already in the repository are passed
                                // over without waiting.
                                AppController.WaitWhileRunning(2d);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // After the loop, a stop leaves the variables as cleared above. Otherwise the pager
                // is located so the method can move to the next page.
                if (keepGoing && AppController.IsRunning)
                {
                    // The pager is looked for inside the result list first, then inside a separate
                    // host element found by id.
                    IWebElement pager = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979498), resultList);
                    if (pager == null)
                    {
                        IWebElement pagerHost = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979507), null);
                        pager = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979498), pagerHost);
                    }
                    IWebElement nextButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979482), pager);
                    // When neither lookup found a pager, a second set of class names is tried in
                    // the same two places, and the next control is read from that pager instead.
                    if (pager == null)
                    {
                        pager = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979569), resultList);
                        if (pager == null)
                        {
                            IWebElement pagerHost = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979507), null);
                            pager = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979543), pagerHost);
                        }
                        nextButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979624), pager);
                    }
                    // No next control means there is no further page, so the next-URL and
                    // page-number variables are both cleared.
                    if (nextButton == null)
                    {
                        VariableStore.UpsertVariable(StringTable.Lookup(-61978738), string.Empty);
                        VariableStore.UpsertVariable(StringTable.Lookup(-61979605), string.Empty);
                    }
                    else if (!nextButton.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936822)))
                    {
                        // Scrolling brings the control into view before the click, and the 2
                        // second wait lets the next page start loading before its URL is read.
                        BrowserAutomation.ScrollToElement(nextButton);
                        nextButton.Click();
                        AppController.WaitWhileRunning(2d);
                        string pageKey = StringTable.Lookup(-61979605);
                        string pageValue;
                        // The page number is read back from VariableStore and increased by one, so
                        // a stored 3 becomes 4. When nothing is stored yet, a fixed starting value
                        // is written instead.
                        if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61979605)).Value))
                        {
                            int nextPage = Convert.ToInt32(VariableStore.GetVariableByName(StringTable.Lookup(-61979605)).Value) + 1;
                            pageValue = nextPage.ToString();
                        }
                        else
                        {
                            pageValue = StringTable.Lookup(-61979186);
                        }
                        VariableStore.UpsertVariable(pageKey, pageValue);
                        // Stores the driver's URL after the click, which is the address of the
                        // page just reached.
                        VariableStore.UpsertVariable(StringTable.Lookup(-61978738), BrowserAutomation.FirefoxBrowser.Url.ToString());
                    }
                    else
                    {
                        VariableStore.UpsertVariable(StringTable.Lookup(-61978738), string.Empty);
                        VariableStore.UpsertVariable(StringTable.Lookup(-61979605), string.Empty);
                    }
                }
                // The total is the running count, which already includes alreadyCollected, then
                // stored as a string through SearchRepository.Reserved against searchId and accountId.
                int total = collectedCount;
                SearchRepository.Reserved(searchId, accountId, total.ToString());
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows the stored page number on the embedded processing form, after a fixed label. Nothing
    /// is shown when no page number is stored, and any exception during the lookup or display is
    /// ignored.
    /// </summary>
    public static void UpdateProcessingStatus(ref IWebElement resultsPanel, ref IWebElement resultList)
    {
        try
        {
            string currentPage = VariableStore.GetVariableByName(StringTable.Lookup(-61979605)).Value;
            if (!string.IsNullOrEmpty(currentPage))
            {
                AppController.EmbedProcessingForm.Processing = StringTable.Lookup(-61979146) + currentPage;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Opens one profile and sends an invitation with a note. It returns the initial status when
    /// not running or disabled, or when the gate element before typing is present. It returns the
    /// value set after the send click on the normal path, and the failure value when an exception
    /// is caught. The delay is drawn first, so the success path and the failure path both hold the
    /// same countdown; early returns for a stop request skip it.
    /// </summary>
    public static string SendInvite(int accountId, string note, string profileUrl, string memberId, string contactName, bool enabled, int searchId)
    {
        string result = StringTable.Lookup(-61979243);
        Random random = new Random();
        // Random.Next excludes its upper bound, so the countdown is between 30 and 59.
        int delay = random.Next(30, 60);
        // The non-short-circuit & evaluates both operands; if either is false, the initial status
        // is returned without touching the browser.
        if (!(AppController.IsRunning & enabled))
        {
            return result;
        }
        try
        {
            BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979238);
            // Checked again after each long step, so a stop request returns the initial status
            // before the next step starts.
            if (!AppController.IsRunning)
            {
                return result;
            }
            BrowserAutomation.NavigateTo(profileUrl, 20, true);
            // This method waits 20 seconds after navigating, where the other two invite methods
            // wait 10, before the profile is searched.
            AppController.WaitWhileRunning(20d);
            if (!AppController.IsRunning)
            {
                return result;
            }
            IWebElement header = BrowserAutomation.FindElementById2(StringTable.Lookup(-61978659), null);
            if (header == null)
            {
                header = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979203), null);
            }
            // The first element with this tag is the scope for OpenMoreActions and for the click
            // that follows.
            IWebElement profileSection = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            // The return value is discarded; the next step looks the element up again by class
            // inside the same section.
            OpenMoreActions(profileSection);
            // If the lookup returns null, the Click throws, and this inner catch lets the flow
            // continue to the dialog steps.
            try
            {
                BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935016), profileSection).Click();
                AppController.WaitWhileRunning(5d);
            }
            catch (Exception)
            {
            }
            IWebElement expandButton = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979223), null);
            if (expandButton != null)
            {
                // The attribute is fetched and null-checked before Equals, so an element without
                // it does not throw. Only an exact match runs the script, which receives the
                // element as its argument.
                if (expandButton.GetAttribute(StringTable.Lookup(-61954036)) != null && expandButton.GetAttribute(StringTable.Lookup(-61954036)).Equals(StringTable.Lookup(-61953986)))
                {
                    ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), expandButton);
                    AppController.WaitWhileRunning(2d);
                }
            }
            // The dialog element is the scope used to find the send button below.
            IWebElement dialog = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979303), null);
            // Typing and sending happen only when the element with this id is absent. If it is
            // present, the initial status is returned without a countdown.
            if (BrowserAutomation.FindElementById2(StringTable.Lookup(-61979266), null) == null)
            {
                // The note goes into the element with this id, and a 5 second wait follows before
                // the send button inside the dialog is clicked.
                BrowserAutomation.FindElementById2(StringTable.Lookup(-61979372), null).SendKeys(note);
                AppController.WaitWhileRunning(5d);
                IWebElement sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979343), dialog);
                sendButton.Click();
                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979948);
                AppController.WaitWhileRunning(10d);
                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                // The countdown is shown on the embedded form's label when that form exists,
                // otherwise on the standalone processing form's label.
                AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                result = StringTable.Lookup(-61979957);
            }
        }
        catch
        {
            // Any failure after the browser start lands here. The status shows the contact name
            // when the embedded form exists, the same random countdown runs and the failure value
            // is returned, so failed contacts are paced like sent ones.
            if (AppController.EmbedProcessingForm != null)
            {
                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979907) + contactName;
            }
            AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
            result = StringTable.Lookup(-61980009);
        }
        return result;
    }

    /// <summary>
    /// Tries a chain of strategies to click the action whose text or attribute matches one fixed
    /// value, moving on only while clicked is still false. The order is buttons by text, then
    /// elements by attribute, then an action bar, then a more-actions menu or, without that menu, a
    /// toolbar dropdown followed by optional dialog and confirm steps. There is no return value, so
    /// callers see only the resulting page state.
    /// </summary>
    public static void ClickActionButton(IWebElement container)
    {
        bool clicked = false;
        // The first strategy depends on whether any elements with this tag exist in the container.
        // If some do, only their text is checked; the attribute check runs only when there are
        // none.
        List<IWebElement> buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934707), container);
        if (buttons.Count > 0)
        {
            foreach (IWebElement button in buttons)
            {
                // The text goes through AppController.NormalizeForSearch, lowercasing and Trim
                // before the Contains test, so a partial match is enough here, while most later
                // stages require equality.
                if (AppController.NormalizeForSearch(button.Text).ToLower().Trim().Contains(StringTable.Lookup(-61935016)))
                {
                    button.Click();
                    AppController.WaitWhileRunning(10d);
                    clicked = true;
                    break;
                }
            }
        }
        else
        {
            buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), container);
            foreach (IWebElement button in buttons)
            {
                // GetAttribute is null-checked first because the attribute can be missing, and
                // ToLower on null would throw.
                if (button.GetAttribute(StringTable.Lookup(-61934687)) != null)
                {
                    if (button.GetAttribute(StringTable.Lookup(-61934687)).ToLower().Equals(StringTable.Lookup(-61935016)))
                    {
                        button.Click();
                        AppController.WaitWhileRunning(10d);
                        clicked = true;
                        break;
                    }
                }
            }
        }

        // The action-bar stage runs only when the first stage clicked nothing; the button text
        // must equal the value exactly after lowercasing and trimming.
        if (!clicked)
        {
            IWebElement actionBar = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), container);
            if (actionBar != null)
            {
                List<IWebElement> actionButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), actionBar);
                foreach (IWebElement actionButton in actionButtons)
                {
                    if (actionButton.Text != null && actionButton.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                    {
                        actionButton.Click();
                        AppController.WaitWhileRunning(10d);
                        clicked = true;
                        break;
                    }
                }
            }
        }

        // The last stage splits on whether a more-actions button exists inside the first element
        // with the page tag.
        if (!clicked)
        {
            IWebElement moreButton = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            moreButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), moreButton);
            if (moreButton != null)
            {
                moreButton.Click();
                AppController.WaitWhileRunning(10d);
                // After the button is opened, the menu is found under it, then its list, then the
                // list's items.
                IWebElement menu = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934874), moreButton);
                menu = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), menu);
                List<IWebElement> menuItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), menu);
                foreach (IWebElement menuItem in menuItems)
                {
                    IWebElement option = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), menuItem);
                    if (option != null && option.GetAttribute(StringTable.Lookup(-61943001)) != null)
                    {
                        // A menu item qualifies when its text contains one fixed value and not
                        // another. The click goes to the item's second child with this tag, index
                        // 1, and with no break every qualifying item is clicked.
                        if (option.Text.Contains(StringTable.Lookup(-61934721)) && !option.Text.Contains(StringTable.Lookup(-61934751)))
                        {
                            option = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), menuItem)[1];
                            option.Click();
                            AppController.WaitWhileRunning(10d);
                            clicked = true;
                        }
                    }
                }
            }
            else
            {
                // Without the more-actions button, the toolbar path clicks every toolbar button
                // whose attribute contains a fixed value, waiting 2 seconds after each; exceptions
                // during this scan are ignored.
                IWebElement toolbar = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                if (toolbar != null)
                {
                    try
                    {
                        List<IWebElement> toolbarButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), toolbar);
                        foreach (IWebElement toolbarButton in toolbarButtons)
                        {
                            if (toolbarButton.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61934828)))
                            {
                                BrowserAutomation.ClickElement(toolbarButton);
                                AppController.WaitWhileRunning(2d);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // After a 5 second pause, the toolbar is looked up again. The dropdown is
                    // tried by one page-wide class name first, then by two names inside the
                    // toolbar.
                    AppController.WaitWhileRunning(5d);
                    IWebElement toolbarAgain = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                    IWebElement dropdown = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), null);
                    if (dropdown == null)
                    {
                        dropdown = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935376), toolbarAgain);
                    }
                    if (dropdown == null)
                    {
                        dropdown = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935466), toolbarAgain);
                    }
                    if (dropdown != null)
                    {
                        List<IWebElement> entries = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), dropdown);
                        // Two dropdown layouts are handled: list items when there are any,
                        // otherwise buttons directly inside the dropdown.
                        if (entries.Count > 0)
                        {
                            foreach (IWebElement entry in entries)
                            {
                                // Once clicked is true, every remaining entry is skipped; the
                                // breaks inside each branch end the loop after a match anyway.
                                if (clicked)
                                {
                                    continue;
                                }
                                // An entry is chosen by text (it contains one value and lacks
                                // another) or, when that test fails, by an attribute containing
                                // the action value, again rejecting text with the second value.
                                // Both branches do the same steps, but the second clicks through
                                // BrowserAutomation.ClickElement instead of IWebElement.Click.
                                if (entry.Text.Contains(StringTable.Lookup(-61934721)))
                                {
                                    if (!entry.Text.Contains(StringTable.Lookup(-61934751)))
                                    {
                                        // A button inside the entry is clicked when one exists;
                                        // otherwise the entry itself is clicked.
                                        IWebElement entryButton = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), entry);
                                        if (entryButton != null)
                                        {
                                            entryButton.Click();
                                        }
                                        else
                                        {
                                            entry.Click();
                                        }
                                        AppController.WaitWhileRunning(2d);
                                        clicked = true;
                                        // After the click, the dialog's buttons are scanned for
                                        // one fixed text, and then a confirm box's buttons are
                                        // scanned for the action text. Each is clicked at most
                                        // once, and both steps are skipped when their element is
                                        // missing.
                                        IWebElement dialog = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                                        List<IWebElement> dialogButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), dialog);
                                        if (dialogButtons != null)
                                        {
                                            foreach (IWebElement dialogButton in dialogButtons)
                                            {
                                                if (dialogButton.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
                                                {
                                                    dialogButton.Click();
                                                    AppController.WaitWhileRunning(5d);
                                                    clicked = true;
                                                    break;
                                                }
                                            }
                                        }
                                        IWebElement confirmBox = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
                                        if (confirmBox != null)
                                        {
                                            List<IWebElement> confirmButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), confirmBox);
                                            foreach (IWebElement confirmButton in confirmButtons)
                                            {
                                                if (confirmButton.Text != null && confirmButton.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                                                {
                                                    confirmButton.Click();
                                                    AppController.WaitWhileRunning(10d);
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    if (entry.GetAttribute(StringTable.Lookup(-61938691)) != null && entry.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61935016)))
                                    {
                                        if (!entry.Text.Contains(StringTable.Lookup(-61934751)))
                                        {
                                            IWebElement entryButton = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), entry);
                                            if (entryButton != null)
                                            {
                                                BrowserAutomation.ClickElement(entryButton);
                                            }
                                            else
                                            {
                                                BrowserAutomation.ClickElement(entry);
                                            }
                                            AppController.WaitWhileRunning(2d);
                                            clicked = true;
                                            IWebElement dialog = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                                            List<IWebElement> dialogButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), dialog);
                                            if (dialogButtons != null)
                                            {
                                                foreach (IWebElement dialogButton in dialogButtons)
                                                {
                                                    if (dialogButton.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
                                                    {
                                                        BrowserAutomation.ClickElement(dialogButton);
                                                        AppController.WaitWhileRunning(5d);
                                                        clicked = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            IWebElement confirmBox = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
                                            if (confirmBox != null)
                                            {
                                                List<IWebElement> confirmButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), confirmBox);
                                                foreach (IWebElement confirmButton in confirmButtons)
                                                {
                                                    if (confirmButton.Text != null && confirmButton.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                                                    {
                                                        BrowserAutomation.ClickElement(confirmButton);
                                                        AppController.WaitWhileRunning(5d);
                                                        break;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the button layout, the inner button of the first qualifying
                            // button is clicked, followed only by the confirm-box step, not the
                            // dialog step.
                            List<IWebElement> dropdownButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), dropdown);
                            if (dropdownButtons.Count > 0)
                            {
                                foreach (IWebElement dropdownButton in dropdownButtons)
                                {
                                    if (dropdownButton.Text.Contains(StringTable.Lookup(-61934721)) && !dropdownButton.Text.Contains(StringTable.Lookup(-61934751)))
                                    {
                                        IWebElement innerButton = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), dropdownButton);
                                        BrowserAutomation.ClickElement(innerButton);
                                        AppController.WaitWhileRunning(2d);
                                        clicked = true;
                                        IWebElement confirmBox = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
                                        if (confirmBox != null)
                                        {
                                            List<IWebElement> confirmButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), confirmBox);
                                            foreach (IWebElement confirmButton in confirmButtons)
                                            {
                                                if (confirmButton.Text != null && confirmButton.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                                                {
                                                    BrowserAutomation.ClickElement(confirmButton);
                                                    AppController.WaitWhileRunning(10d);
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clicks a menu button inside container and, when a menu appears, the entry that matches the
    /// action value. It returns the last element it clicked: the first-class button, a matching
    /// menu button or an action-bar button. It returns null after clicking an option inside a list
    /// item. When the menu has no match it returns the opened button, and null when no button was
    /// found anywhere.
    /// </summary>
    private static IWebElement OpenMoreActions(IWebElement container)
    {
        // A button with the first class is simply clicked, followed by a 10 second wait, and no
        // menu is searched.
        IWebElement button = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980028), container);
        if (button != null)
        {
            button.Click();
            AppController.WaitWhileRunning(10d);
        }
        else
        {
            // container is replaced by an inner element, so every later lookup, including the
            // action-bar fallback, searches this narrower scope.
            container = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980075), container);
            button = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980035), container);
            if (button == null)
            {
                // This is the fallback class for the menu button when the first inner class is
                // absent.
                button = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934828), container);
            }
            if (button != null)
            {
                button.Click();
                AppController.WaitWhileRunning(5d);
                IWebElement menu = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980157), container);
                if (menu != null)
                {
                    // Menu buttons are tried before list items, and the text must equal the action
                    // value after lowercasing and trimming.
                    List<IWebElement> menuButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), menu);
                    foreach (IWebElement menuButton in menuButtons)
                    {
                        if (menuButton.Text != null && menuButton.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                        {
                            menuButton.Click();
                            AppController.WaitWhileRunning(5d);
                            return menuButton;
                        }
                    }
                    List<IWebElement> menuItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), menu);
                    foreach (IWebElement menuItem in menuItems)
                    {
                        if (menuItem.Text != null && menuItem.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                        {
                            // Counting first avoids a null option: the item's first child with
                            // this tag is clicked only when at least one exists.
                            if (BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), menuItem).Count > 0)
                            {
                                IWebElement option = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), menuItem);
                                option.Click();
                                AppController.WaitWhileRunning(5d);
                                return null;
                            }
                        }
                    }
                }
            }
        }
        // Reached with button null only when no button was found in either place; an action bar
        // inside the narrowed container is then searched.
        if (button == null)
        {
            IWebElement actionBar = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), container);
            if (actionBar != null)
            {
                List<IWebElement> actionButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), actionBar);
                foreach (IWebElement actionButton in actionButtons)
                {
                    if (actionButton.Text != null && actionButton.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                    {
                        actionButton.Click();
                        AppController.WaitWhileRunning(5d);
                        return actionButton;
                    }
                }
            }
        }
        return button;
    }

    /// <summary>
    /// Works like SendInvite but branches on whether a profile header is found. With a header, it
    /// expands the action area, opens the invite control by class and waits for a dialog element
    /// before the send steps. Without a header, it reads an email address from the profile section
    /// between two toggle clicks, opens the menu through OpenMoreActions and types that email as
    /// well as the note when the email field exists. The status values and the 30 to 59 delay
    /// follow SendInvite.
    /// </summary>
    public static string SendInviteWithNote(int accountId, string note, string profileUrl, string memberId, string contactName, bool enabled, int searchId)
    {
        string result = StringTable.Lookup(-61979243);
        Random random = new Random();
        int delay = random.Next(30, 60);
        if (!(AppController.IsRunning & enabled))
        {
            return result;
        }
        try
        {
            BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979238);
            if (!AppController.IsRunning)
            {
                return result;
            }
            BrowserAutomation.NavigateTo(profileUrl, 20, true);
            AppController.WaitWhileRunning(10d);
            if (!AppController.IsRunning)
            {
                return result;
            }
            // The header is looked up by two ids, and the branch taken depends only on whether
            // either one exists.
            IWebElement header = BrowserAutomation.FindElementById2(StringTable.Lookup(-61978659), null);
            if (header == null)
            {
                header = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979203), null);
            }
            if (header != null)
            {
                // displayName falls back to a fixed value when neither name class is found in the
                // header.
                IWebElement nameElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980115), header);
                if (nameElement == null)
                {
                    nameElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979694), header);
                }
                string displayName;
                if (nameElement == null)
                {
                    displayName = StringTable.Lookup(-61979710);
                }
                else
                {
                    displayName = nameElement.Text;
                }
                IWebElement actionArea = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979652), null);
                // The expand button is searched inside the action area found by id, and it is
                // clicked only when found.
                IWebElement expandButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979666), actionArea);
                if (expandButton != null)
                {
                    expandButton.Click();
                    AppController.WaitWhileRunning(5d);
                }
                // The invite control is looked up once to test for it and once more to click it.
                // Without it, the header branch ends with the initial status.
                if (BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979749), actionArea) != null)
                {
                    BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979749), actionArea).Click();
                    AppController.WaitWhileRunning(5d);
                    IWebElement dialog = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979722), null);
                    IWebElement dialogReady = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979743), null);
                    // Polls for the dialog element, waiting 5 seconds between lookups, and
                    // continues only once the element is found; a stop request returns the
                    // initial status.
                    while (dialogReady == null && AppController.IsRunning)
                    {
                        dialogReady = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979743), null);
                        AppController.WaitWhileRunning(5d);
                    }
                    if (dialogReady == null)
                    {
                        return result;
                    }
                    if (BrowserAutomation.FindElementById2(StringTable.Lookup(-61979266), null) == null)
                    {
                        BrowserAutomation.FindElementById2(StringTable.Lookup(-61979372), null).SendKeys(note);
                        BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979820), dialog).Click();
                        AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979948);
                        BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979840), dialog).Click();
                        AppController.WaitWhileRunning(10d);
                        AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                        AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                        result = StringTable.Lookup(-61979957);
                    }
                }
            }
            else
            {
                // In the header-less layout, the profile section is the first element with the
                // page tag.
                IWebElement profileSection = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                // The email element is read after this toggle is clicked and before the second
                // toggle below is clicked, so these three steps must keep this order.
                IWebElement toggle = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979780), profileSection);
                if (toggle != null)
                {
                    toggle.Click();
                    AppController.WaitWhileRunning(5d);
                }
                // email stays empty when the element is missing, and then the email field below is
                // left untouched.
                string email = string.Empty;
                IWebElement emailElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979889), profileSection);
                if (emailElement != null)
                {
                    email = emailElement.Text.Trim();
                }
                toggle = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962662), profileSection);
                if (toggle != null)
                {
                    toggle.Click();
                    AppController.WaitWhileRunning(5d);
                }
                OpenMoreActions(profileSection);
                try
                {
                    BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935016), profileSection).Click();
                    AppController.WaitWhileRunning(5d);
                }
                catch (Exception)
                {
                }
                IWebElement dialog = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979303), null);
                // This is the same gate as in SendInvite: the note is typed and sent only when the
                // element with this id is absent.
                if (BrowserAutomation.FindElementById2(StringTable.Lookup(-61979266), null) == null)
                {
                    BrowserAutomation.FindElementById2(StringTable.Lookup(-61979372), null).SendKeys(note);
                    AppController.WaitWhileRunning(5d);
                    // The email is typed only when one was read and the field with this id exists;
                    // the 4 second wait runs whenever an email was read.
                    if (!string.IsNullOrEmpty(email))
                    {
                        if (BrowserAutomation.FindElementById2(StringTable.Lookup(-61980462), null) != null)
                        {
                            email = email.Trim();
                            BrowserAutomation.FindElementById2(StringTable.Lookup(-61980462), null).SendKeys(email);
                        }
                        AppController.WaitWhileRunning(4d);
                    }
                    IWebElement sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979343), dialog);
                    sendButton.Click();
                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979948);
                    AppController.WaitWhileRunning(10d);
                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                    result = StringTable.Lookup(-61979957);
                }
            }
        }
        catch
        {
            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979907) + contactName;
            AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
            result = StringTable.Lookup(-61980009);
        }
        return result;
    }

    /// <summary>
    /// A variant of SendInvite that takes the email address from the caller instead of reading it
    /// from the page. It clicks the invite element only when that element is present; when it is
    /// missing, no dialog step runs and the initial status is returned. The email field is filled
    /// only for a non-empty email, with a 2 second wait whenever one is given.
    /// </summary>
    public static string SendInviteWithMessage(int accountId, string note, string profileUrl, string memberId, string contactName, string email, bool enabled, int searchId)
    {
        string result = StringTable.Lookup(-61979243);
        Random random = new Random();
        int delay = random.Next(30, 60);
        if (!(AppController.IsRunning & enabled))
        {
            return result;
        }
        try
        {
            BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979238);
            if (!AppController.IsRunning)
            {
                return result;
            }
            BrowserAutomation.NavigateTo(profileUrl, 20, true);
            AppController.WaitWhileRunning(10d);
            if (!AppController.IsRunning)
            {
                return result;
            }
            IWebElement header = BrowserAutomation.FindElementById2(StringTable.Lookup(-61978659), null);
            if (header == null)
            {
                header = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979203), null);
            }
            IWebElement profileSection = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            OpenMoreActions(profileSection);
            // The lookup and the click are separate calls, so the element is found twice; a
            // missing element skips the whole send.
            if (BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935016), profileSection) != null)
            {
                BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935016), profileSection).Click();
                AppController.WaitWhileRunning(5d);
                IWebElement dialog = BrowserAutomation.FindElementById2(StringTable.Lookup(-61979303), null);
                if (BrowserAutomation.FindElementById2(StringTable.Lookup(-61979266), null) == null)
                {
                    BrowserAutomation.FindElementById2(StringTable.Lookup(-61979372), null).SendKeys(note);
                    if (!string.IsNullOrEmpty(email))
                    {
                        if (BrowserAutomation.FindElementById2(StringTable.Lookup(-61980462), null) != null)
                        {
                            email = email.Trim();
                            BrowserAutomation.FindElementById2(StringTable.Lookup(-61980462), null).SendKeys(email);
                        }
                        AppController.WaitWhileRunning(2d);
                    }
                    IWebElement sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979343), dialog);
                    sendButton.Click();
                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979948);
                    AppController.WaitWhileRunning(10d);
                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                    result = StringTable.Lookup(-61979957);
                }
            }
        }
        catch
        {
            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979907) + contactName;
            AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
            result = StringTable.Lookup(-61980009);
        }
        return result;
    }

    /// <summary>
    /// Sends one message to a contact and returns a status. It returns the initial value when
    /// stopped, a no-email value when an email is needed but unknown, the completion value on the
    /// normal path, or the failure value from the inner catch. Along the way it may read the email
    /// from the profile, moves on through OpenProfileFromList, returns the completion value early
    /// when fixed checks on a button or menu option match, opens the compose action, then fills the
    /// message and the optional email and clicks a send-like button. The outer catch covers errors
    /// in the delay setup.
    /// </summary>
    public static string SendMessageToContacts(int accountId, string message, string profileUrl, string contactName, string email, bool lookupEmail)
    {
        try
        {
            string result = StringTable.Lookup(-61979243);
            // Both bounds come from one SearchConfig setting, Time and TimeTo. Random.Next
            // excludes the upper bound, so 20 and 40 give 20 to 39, and equal bounds give that
            // value. A TimeTo below Time makes Next throw, and the outer catch turns that into the
            // initial value.
            int minDelay = Convert.ToInt32(SearchConfig.GetSetting(StringTable.Lookup(-61980437)).Time);
            int maxDelay = Convert.ToInt32(SearchConfig.GetSetting(StringTable.Lookup(-61980437)).TimeTo);
            Random random = new Random();
            int delay = random.Next(minDelay, maxDelay);
            if (!AppController.IsRunning)
            {
                return result;
            }
            try
            {
                BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
                IWebElement profileSection = null;
                // An empty profileUrl skips navigation and the email lookup, so the rest runs on
                // whatever page the driver already shows.
                if (!string.IsNullOrEmpty(profileUrl))
                {
                    BrowserAutomation.NavigateTo(profileUrl, 20, true);
                    AppController.WaitWhileRunning(15d);
                    if (!AppController.IsRunning)
                    {
                        return result;
                    }
                    // With lookupEmail set, the email read from the page replaces the caller's
                    // email only when the element exists; otherwise the passed value is kept.
                    if (lookupEmail)
                    {
                        profileSection = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                        IWebElement toggle = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979780), profileSection);
                        if (toggle != null)
                        {
                            toggle.Click();
                            AppController.WaitWhileRunning(5d);
                        }
                        IWebElement emailElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61979889), profileSection);
                        if (emailElement != null)
                        {
                            email = emailElement.Text.Trim();
                        }
                        // The closing toggle is tried by two class names in order.
                        toggle = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980543), profileSection);
                        if (toggle == null)
                        {
                            toggle = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962662), profileSection);
                        }
                        if (toggle != null)
                        {
                            toggle.Click();
                            AppController.WaitWhileRunning(4d);
                        }
                        // Without an email, the contact is still paced with the full countdown
                        // before the no-email value is returned.
                        if (string.IsNullOrEmpty(email))
                        {
                            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934123) + contactName;
                            AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                            return StringTable.Lookup(-61980485);
                        }
                    }
                }
                // clicked records whether the toolbar button with the action text was clicked. It
                // decides between handling the dialog here and falling back to ClickActionButton.
                bool clicked = false;
                // OpenProfileFromList may navigate or switch windows, so the section is looked up
                // fresh afterwards.
                OpenProfileFromList();
                IWebElement section = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                List<IWebElement> buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), section);
                if (buttons != null)
                {
                    foreach (IWebElement button in buttons)
                    {
                        // A button whose attribute contains one fixed value and whose text equals
                        // another ends the method early with the countdown and the completion
                        // value, and nothing is sent.
                        if (button.GetAttribute(StringTable.Lookup(-61943001)) != null && button.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61934320)) && button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934304)))
                        {
                            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                            AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                            return StringTable.Lookup(-61979957);
                        }
                    }
                    // Otherwise the more-actions menu is opened. An option whose text contains
                    // either of two fixed values also ends the method early with the completion
                    // value.
                    section = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), section);
                    if (section != null)
                    {
                        section.Click();
                        AppController.WaitWhileRunning(10d);
                        section = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934874), section);
                        section = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), section);
                        List<IWebElement> menuItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), section);
                        foreach (IWebElement menuItem in menuItems)
                        {
                            IWebElement option = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), menuItem);
                            if (option != null && option.GetAttribute(StringTable.Lookup(-61943001)) != null)
                            {
                                if (option.Text.Contains(StringTable.Lookup(-61934914)) || option.Text.Contains(StringTable.Lookup(-61934944)))
                                {
                                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                    return StringTable.Lookup(-61979957);
                                }
                            }
                        }
                        // When no option matched, the more-actions element is looked up again
                        // inside the narrowed section and clicked, followed by a 5 second wait.
                        section = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), section);
                        section.Click();
                        AppController.WaitWhileRunning(5d);
                    }
                    // The toolbar button whose text equals the action value is clicked after
                    // popups are dismissed through BrowserAutomation.DismissPopups.
                    IWebElement toolbar = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), toolbar);
                    foreach (IWebElement button in buttons)
                    {
                        if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935016)))
                        {
                            BrowserAutomation.DismissPopups();
                            button.Click();
                            AppController.WaitWhileRunning(10d);
                            clicked = true;
                            break;
                        }
                    }
                }
                // Without a toolbar click, ClickActionButton runs its own chain. After a toolbar
                // click, the dialog and the confirm box are handled here the same way as in
                // ClickActionButton's dropdown stage.
                if (!clicked)
                {
                    section = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                    ClickActionButton(section);
                }
                else
                {
                    IWebElement dialog = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), dialog);
                    if (buttons != null)
                    {
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
                            {
                                button.Click();
                                AppController.WaitWhileRunning(5d);
                                break;
                            }
                        }
                    }
                    IWebElement confirmBox = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
                    if (confirmBox != null)
                    {
                        buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), confirmBox);
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text != null && button.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                            {
                                button.Click();
                                AppController.WaitWhileRunning(10d);
                                break;
                            }
                        }
                    }
                }
                profileSection = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                // The composer uses the same dialog class. A button with a fixed text inside it is
                // clicked once before typing, if it is present.
                IWebElement composer = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), composer);
                if (buttons != null)
                {
                    foreach (IWebElement button in buttons)
                    {
                        if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935093)))
                        {
                            button.Click();
                            AppController.WaitWhileRunning(5d);
                            break;
                        }
                    }
                }
                IWebElement messageBox = BrowserAutomation.FindElementById2(StringTable.Lookup(-61935046), null);
                if (messageBox != null)
                {
                    // The message is cut to its first 299 characters, so a 350 character message
                    // sends characters 0 to 298, and shorter messages are sent whole. Nothing is
                    // typed when the box is absent.
                    messageBox.SendKeys((message.Length > 299) ? message.Substring(0, 299) : message);
                    AppController.WaitWhileRunning(10d);
                }
                IWebElement emailBox = BrowserAutomation.FindElementById2(StringTable.Lookup(-61940777), null);
                // The email field gates sending: when the field exists but no email is known, the
                // no-email value is returned after the countdown and no send click happens.
                if (emailBox != null)
                {
                    if (string.IsNullOrEmpty(email))
                    {
                        AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                        AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                        return StringTable.Lookup(-61980485);
                    }
                    emailBox.SendKeys(email);
                    AppController.WaitWhileRunning(5d);
                }
                // The send click scans every button on the page and clicks the first whose trimmed
                // lowercase text equals any of three fixed values, after dismissing popups.
                buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
                if (buttons != null)
                {
                    foreach (IWebElement button in buttons)
                    {
                        if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934635)) || button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934641)) || button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934163)))
                        {
                            BrowserAutomation.DismissPopups();
                            button.Click();
                            AppController.WaitWhileRunning(10d);
                            break;
                        }
                    }
                }
                // Reached whenever the steps above raise no exception; the status and countdown
                // run and the completion value is set.
                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61934254) + contactName;
                AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                result = StringTable.Lookup(-61979957);
            }
            catch (Exception)
            {
                // Exceptions from the browser steps produce the failure value after the same
                // countdown.
                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979907) + contactName;
                AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                result = StringTable.Lookup(-61980009);
            }
            return result;
        }
        catch (Exception)
        {
            // Reached only from errors outside the inner try, such as reading the delay settings
            // or drawing the random delay.
            return StringTable.Lookup(-61979243);
        }
    }

    /// <summary>
    /// Builds a SalesNavSearchItem from one result row and handles two row layouts. If the row has
    /// the first layout's name element, the name, degree, industry and location are read from child
    /// element text, Past is set empty and the method returns without the final cleanup. Otherwise
    /// an attribute value is parsed with HtmlAgilityPack: the degree comes from the first node, the
    /// industry from the second, the location from index 3, Past from a separate element, and the
    /// name from the second layout's name element. Exceptions propagate to the caller.
    /// </summary>
    public static SalesNavSearchItem ParseSearchItem(IWebElement row)
    {
        SalesNavSearchItem item = new SalesNavSearchItem();
        IWebElement element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952128), row);
        if (element != null)
        {
            item.Name = element.Text.Trim();
            element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980498), row);
            // A fixed substring is removed from the degree text, which is then normalized with
            // AppController.NormalizeForSearch.
            item.Degree = AppController.NormalizeForSearch(element.Text.Trim().Replace(StringTable.Lookup(-61980598), string.Empty));
            element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952154), row);
            // Industry here comes from the same headline class that ScrapeSearchResults requires
            // to be non-empty.
            item.Industry = element.Text.Trim();
            element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980559), row);
            item.Location = element.Text.Trim();
            item.Past = string.Empty;
            return item;
        }

        IWebElement infoElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61978718), row);
        HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
        // The container's attribute value is loaded as an HTML fragment, so the XPath queries
        // below run on a static copy rather than on the live page.
        document.LoadHtml(infoElement.GetAttribute(StringTable.Lookup(-61938691)));
        HtmlNode node = document.DocumentNode.SelectSingleNode(StringTable.Lookup(-61980644));
        HtmlNodeCollection nodes = node.SelectNodes(StringTable.Lookup(-61980636));
        if (nodes != null)
        {
            if (nodes.Count >= 1)
            {
                // The degree becomes one of three fixed values: the first when the first node's
                // text contains it, else the second when that is contained, else a default. The
                // first value is the one ScrapeSearchResults refuses to insert.
                item.Degree = nodes[0].InnerText.Trim().Contains(StringTable.Lookup(-61978834)) ? StringTable.Lookup(-61978834) : (nodes[0].InnerText.Trim().Contains(StringTable.Lookup(-61980631)) ? StringTable.Lookup(-61980631) : StringTable.Lookup(-61980193));
                HtmlAgilityPack.HtmlDocument industryDocument = new HtmlAgilityPack.HtmlDocument();
                // The second node's outer HTML is parsed again into its own document, so the next
                // XPath is rooted at that node.
                industryDocument.LoadHtml(nodes.Count >= 2 ? nodes[1].OuterHtml : string.Empty);
                HtmlNode industryNode = industryDocument.DocumentNode.SelectSingleNode(StringTable.Lookup(-61980219));
                if (industryNode != null)
                {
                    HtmlNodeCollection industryNodes = industryNode.SelectNodes(StringTable.Lookup(-61980257));
                    if (industryNodes != null && industryNodes.Count > 0)
                    {
                        // The industry starts as the first part's text with a fixed substring
                        // removed, trimmed, plus a fixed suffix. Each part whose attribute
                        // contains a marker then appends its own nested text, cleaned the same
                        // way.
                        item.Industry = industryNodes[0].InnerText.Trim().Replace(StringTable.Lookup(-61980286), string.Empty).Trim() + StringTable.Lookup(-61980279);
                        foreach (HtmlNode industryPart in industryNodes)
                        {
                            if (industryPart.Attributes[StringTable.Lookup(-61943001)] != null && industryPart.Attributes[StringTable.Lookup(-61943001)].Value.Contains(StringTable.Lookup(-61980226)))
                            {
                                HtmlNode extraNode = industryPart.SelectSingleNode(StringTable.Lookup(-61980328));
                                HtmlAgilityPack.HtmlDocument extraDocument = new HtmlAgilityPack.HtmlDocument();
                                extraDocument.LoadHtml(extraNode.OuterHtml);
                                HtmlNodeCollection extraNodes = extraDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61980257));
                                item.Industry += extraNodes[0].InnerText.Trim().Replace(StringTable.Lookup(-61980286), string.Empty).Trim();
                            }
                        }
                    }
                }
                // A fixed substring is removed from the assembled industry; the final cleanup
                // removes it again. With no industry part the industry is empty.
                item.Industry = (item.Industry ?? string.Empty).Replace(StringTable.Lookup(-61933241), string.Empty);
            }
            if (nodes.Count >= 4)
            {
                // The location is the node at index 3, trimmed and normalized with
                // AppController.NormalizeForSearch.
                item.Location = AppController.NormalizeForSearch(nodes[3].InnerText.Trim());
            }
            // Past comes from a separate element when one is present; a missing element or a
            // missing node gives a fixed default.
            IWebElement pastElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980338), row);
            if (pastElement != null)
            {
                document = new HtmlAgilityPack.HtmlDocument();
                document.LoadHtml(pastElement.GetAttribute(StringTable.Lookup(-61938691)));
                // The same XPath selects the single node and then its matching nodes. The first
                // match's text, with a fixed substring removed and trimmed, becomes Past.
                node = document.DocumentNode.SelectSingleNode(StringTable.Lookup(-61980636));
                if (node != null)
                {
                    nodes = node.SelectNodes(StringTable.Lookup(-61980636));
                    if (nodes.Count >= 1)
                    {
                        item.Past = AppController.NormalizeForSearch(nodes[0].InnerText.Replace(StringTable.Lookup(-61980286), string.Empty).Trim());
                    }
                }
                else
                {
                    item.Past = StringTable.Lookup(-61947154);
                }
            }
            else
            {
                item.Past = StringTable.Lookup(-61947154);
            }
        }
        // Final cleanup for the second layout: the same fixed substring is stripped from every
        // field, and the name is taken from this element's text.
        IWebElement nameElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61978766), row);
        item.Industry = item.Industry.Replace(StringTable.Lookup(-61933241), string.Empty);
        item.Past = item.Past.Replace(StringTable.Lookup(-61933241), string.Empty);
        item.Location = item.Location.Replace(StringTable.Lookup(-61933241), string.Empty);
        item.Name = nameElement.Text.Replace(StringTable.Lookup(-61933241), string.Empty);
        item.Degree = item.Degree.Replace(StringTable.Lookup(-61933241), string.Empty);
        return item;
    }

    /// <summary>
    /// Clears login flags through FlagStore.ClearLoginFlags, then stores the messaging settings as
    /// XML. The key is a fixed prefix plus the SalesNavigatorMessaging feature name, the same key
    /// LoadMessagingState reads and SaveMessagingEmail also writes.
    /// </summary>
    public static void SaveMessagingState(int accountId, string name, string message, string profileUrl, string methodName, string sent, bool emailMode)
    {
        FlagStore.ClearLoginFlags();
        // MethodName is mapped in a fixed order. One fixed input value is replaced by another;
        // otherwise emailMode forces the value SaveMessagingEmail writes; otherwise methodName is
        // kept as given. The first check wins over emailMode.
        SalesNavMessaging messaging = new SalesNavMessaging
        {
            AccountID = accountId,
            Name = name,
            Message = message,
            ProfileURL = profileUrl,
            EmailMode = emailMode,
            Sent = sent,
            MethodName = methodName.Equals(StringTable.Lookup(-61979186)) ? StringTable.Lookup(-61980403) : (emailMode ? StringTable.Lookup(-61980295) : methodName)
        };
        // Serialized without an XML declaration and with a single empty namespace, so the stored
        // string holds only the element itself.
        XmlSerializer serializer = new XmlSerializer(typeof(SalesNavMessaging));
        string xml = string.Empty;
        using (StringWriter writer = new StringWriter())
        {
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            }))
            {
                serializer.Serialize(xmlWriter, messaging, new XmlSerializerNamespaces(new XmlQualifiedName[]
                {
                    XmlQualifiedName.Empty
                }));
                // The string is taken from the StringWriter after Serialize and written through
                // VariableStore.UpsertVariable under the shared key.
                xml = writer.ToString();
                VariableStore.UpsertVariable(StringTable.Lookup(-61947050) + APMFeatureNames.SalesNavigatorMessaging.ToString(), xml);
            }
        }
    }

    /// <summary>
    /// Reads the XML written by SaveMessagingState or SaveMessagingEmail and deserializes it. An
    /// empty value or any exception gives a new default SalesNavMessaging.
    /// </summary>
    public static SalesNavMessaging LoadMessagingState()
    {
        SalesNavMessaging result;
        try
        {
            // This key must match the one built by both save methods: the same prefix plus the
            // enum member name.
            string xml = VariableStore.GetVariableByName(StringTable.Lookup(-61947050) + APMFeatureNames.SalesNavigatorMessaging.ToString()).Value;
            if (!string.IsNullOrEmpty(xml))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SalesNavMessaging));
                // AppController.ToMemoryStream supplies the stream form of the stored string that
                // the serializer reads.
                result = serializer.Deserialize(AppController.ToMemoryStream(xml)) as SalesNavMessaging;
            }
            else
            {
                result = new SalesNavMessaging();
            }
        }
        catch (Exception)
        {
            result = new SalesNavMessaging();
        }
        return result;
    }

    /// <summary>
    /// Saves messaging settings with an email address, always using the fixed email method name,
    /// under the same key as SaveMessagingState, so whichever save runs last is what
    /// LoadMessagingState returns. Unlike SaveMessagingState, it does not clear login flags and
    /// does not set EmailMode.
    /// </summary>
    public static void SaveMessagingEmail(int accountId, string name, string message, string profileUrl, string methodName, string sent, string email)
    {
        SalesNavMessaging messaging = new SalesNavMessaging
        {
            AccountID = accountId,
            Name = name,
            Message = message,
            ProfileURL = profileUrl,
            Email = email,
            Sent = sent,
            MethodName = StringTable.Lookup(-61980295)
        };
        XmlSerializer serializer = new XmlSerializer(typeof(SalesNavMessaging));
        string xml = string.Empty;
        using (StringWriter writer = new StringWriter())
        {
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            }))
            {
                serializer.Serialize(xmlWriter, messaging, new XmlSerializerNamespaces(new XmlQualifiedName[]
                {
                    XmlQualifiedName.Empty
                }));
                xml = writer.ToString();
                VariableStore.UpsertVariable(StringTable.Lookup(-61947050) + APMFeatureNames.SalesNavigatorMessaging.ToString(), xml);
            }
        }
    }

    /// <summary>
    /// Opens the shared AccountData connection when it is closed, and leaves it open. It fills one
    /// local DataTable with a first query, then a second query, falling back to a third if the
    /// second throws. An AppDataContext is created on the connection and disposed when the block
    /// ends, and any exception's message is written to the console.
    /// </summary>
    public static void FillSqliteTable()
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }
            using (AppDataContext context = new AppDataContext(AccountData.Connection))
            {
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61980383), AccountData.Connection);
                DataTable table = new DataTable();
                dataAdapter.Fill(table);
                try
                {
                    dataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61976956), AccountData.Connection);
                    // Fill on the same DataTable adds the second query's rows after the first's,
                    // adding any columns the table does not have yet.
                    dataAdapter.Fill(table);
                }
                catch
                {
                    dataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61976996), AccountData.Connection);
                    dataAdapter.Fill(table);
                }
            }
        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }

    /// <summary>
    /// Moves the browser to a contact page using up to three strategies, each tried only when the
    /// earlier ones did not succeed. The first navigates to the href of a matching link. The second
    /// picks an entry from a toolbar menu. The third clicks page buttons and then a list item. When
    /// a click leaves a second window open, the first window is closed. Nothing is returned.
    /// </summary>
    public static void OpenProfileFromList()
    {
        bool opened = false;
        List<IWebElement> links = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), null);
        foreach (IWebElement link in links)
        {
            // A link qualifies when it has an href, an attribute containing one fixed value in
            // lowercase, and an href containing another value. Its href is navigated to directly
            // rather than clicked.
            if (link.GetAttribute(StringTable.Lookup(-61939648)) != null
                && link.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61977036))
                && link.GetAttribute(StringTable.Lookup(-61939648)).Contains(StringTable.Lookup(-61947714)))
            {
                // A failed navigation is ignored and the next qualifying link is tried.
                try
                {
                    string href = link.GetAttribute(StringTable.Lookup(-61939648));
                    BrowserAutomation.NavigateTo(href, 20, true);
                    AppController.WaitWhileRunning(10d);
                    opened = true;
                    break;
                }
                catch (Exception)
                {
                }
            }
        }

        if (!opened)
        {
            // The toolbar is found by class, or else by id.
            IWebElement toolbar = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
            if (toolbar == null)
            {
                toolbar = BrowserAutomation.FindElementById2(StringTable.Lookup(-61977031), null);
            }
            List<IWebElement> toolbarButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), toolbar);
            foreach (IWebElement toolbarButton in toolbarButtons)
            {
                if (opened)
                {
                    break;
                }
                if (toolbarButton.GetAttribute(StringTable.Lookup(-61938691)) != null && toolbarButton.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61976610)))
                {
                    BrowserAutomation.ScrollToElement(toolbarButton);
                    toolbarButton.Click();
                    // Panels are collected by id right after the toolbar button is clicked, with
                    // no wait in between.
                    List<IWebElement> panels = BrowserAutomation.FindElementsById2(StringTable.Lookup(-61976586), null);
                    foreach (IWebElement panel in panels)
                    {
                        List<IWebElement> options = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), panel);
                        foreach (IWebElement option in options)
                        {
                            if (opened)
                            {
                                break;
                            }
                            IWebElement optionList = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), option);
                            if (optionList != null)
                            {
                                List<IWebElement> entries = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), optionList);
                                foreach (IWebElement entry in entries)
                                {
                                    if (opened)
                                    {
                                        break;
                                    }
                                    // A list entry qualifies when it has both attributes and the
                                    // second one contains a fixed value in lowercase; after
                                    // clicking it, the method waits 15 seconds.
                                    if (entry.GetAttribute(StringTable.Lookup(-61943001)) != null
                                        && entry.GetAttribute(StringTable.Lookup(-61938691)) != null
                                        && entry.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61976596)))
                                    {
                                        BrowserAutomation.ScrollToElement(entry);
                                        entry.Click();
                                        AppController.WaitWhileRunning(15d);
                                        // Switches to the first handle, closes it, then switches
                                        // to whatever handle is now first, so one window stays
                                        // open and the driver is attached to it.
                                        if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
                                        {
                                            BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
                                            BrowserAutomation.FirefoxBrowser.Close();
                                            BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
                                        }
                                        opened = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        if (!opened)
        {
            // Third strategy: an optional first button is clicked, then a second button by class,
            // or else the first page button whose attribute contains a fixed value; attribute
            // errors in that scan are ignored.
            IWebElement button = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61976699), null);
            if (button != null)
            {
                BrowserAutomation.ScrollToElement(button);
                button.Click();
                AppController.WaitWhileRunning(3d);
            }
            button = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61980035), null);
            if (button != null)
            {
                BrowserAutomation.ScrollToElement(button);
                button.Click();
            }
            else
            {
                List<IWebElement> pageButtons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
                foreach (IWebElement pageButton in pageButtons)
                {
                    try
                    {
                        if (pageButton.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61976658)))
                        {
                            BrowserAutomation.ScrollToElement(pageButton);
                            pageButton.Click();
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            AppController.WaitWhileRunning(3d);
            // Scans every list item on the page, clicks the first one that has both attributes
            // with the second containing a fixed value, and closes the first window as above.
            List<IWebElement> listItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), null);
            foreach (IWebElement listItem in listItems)
            {
                if (listItem.GetAttribute(StringTable.Lookup(-61943001)) != null
                    && listItem.GetAttribute(StringTable.Lookup(-61938691)) != null
                    && listItem.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61976768)))
                {
                    BrowserAutomation.ScrollToElement(listItem);
                    listItem.Click();
                    AppController.WaitWhileRunning(15d);
                    if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
                    {
                        BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
                        BrowserAutomation.FirefoxBrowser.Close();
                        BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Clears login flags, then saves a profile search definition as declaration-free XML. The key
    /// is a fixed prefix plus the ProfileSearch feature name, which LoadProfileSearch reads.
    /// </summary>
    public static void SaveProfileSearch(int accountId, string name, string occupation, string location)
    {
        FlagStore.ClearLoginFlags();
        ProfileSearch search = new ProfileSearch
        {
            AccountID = accountId,
            Name = name,
            Occupation = occupation,
            Location = location
        };
        XmlSerializer serializer = new XmlSerializer(typeof(ProfileSearch));
        string xml = string.Empty;
        using (StringWriter writer = new StringWriter())
        {
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            }))
            {
                serializer.Serialize(xmlWriter, search, new XmlSerializerNamespaces(new XmlQualifiedName[]
                {
                    XmlQualifiedName.Empty
                }));
                xml = writer.ToString();
                VariableStore.UpsertVariable(StringTable.Lookup(-61976708) + APMFeatureNames.ProfileSearch.ToString(), xml);
            }
        }
    }

    /// <summary>
    /// Returns the stored ProfileSearch, or a new empty one when nothing is stored or
    /// deserialization throws.
    /// </summary>
    public static ProfileSearch LoadProfileSearch()
    {
        ProfileSearch result;
        try
        {
            string xml = VariableStore.GetVariableByName(StringTable.Lookup(-61976708) + APMFeatureNames.ProfileSearch.ToString()).Value;
            if (!string.IsNullOrEmpty(xml))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProfileSearch));
                result = serializer.Deserialize(AppController.ToMemoryStream(xml)) as ProfileSearch;
            }
            else
            {
                result = new ProfileSearch();
            }
        }
        catch (Exception)
        {
            result = new ProfileSearch();
        }
        return result;
    }

    /// <summary>
    /// Follows the same pattern as SaveProfileSearch for a search given by URL. It uses the same
    /// prefix but the ProfileSearchByURL feature name, so the two searches keep separate values.
    /// </summary>
    public static void SaveProfileSearchByUrl(int accountId, string name, string url)
    {
        FlagStore.ClearLoginFlags();
        ProfileSearchByURL search = new ProfileSearchByURL
        {
            AccountID = accountId,
            Name = name,
            URL = url
        };
        XmlSerializer serializer = new XmlSerializer(typeof(ProfileSearchByURL));
        string xml = string.Empty;
        using (StringWriter writer = new StringWriter())
        {
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            }))
            {
                serializer.Serialize(xmlWriter, search, new XmlSerializerNamespaces(new XmlQualifiedName[]
                {
                    XmlQualifiedName.Empty
                }));
                xml = writer.ToString();
                VariableStore.UpsertVariable(StringTable.Lookup(-61976708) + APMFeatureNames.ProfileSearchByURL.ToString(), xml);
            }
        }
    }

    /// <summary>
    /// Reads the value written by SaveProfileSearchByUrl; an empty value or a failing read yields a
    /// new default ProfileSearchByURL.
    /// </summary>
    public static ProfileSearchByURL LoadProfileSearchByUrl()
    {
        ProfileSearchByURL result;
        try
        {
            string xml = VariableStore.GetVariableByName(StringTable.Lookup(-61976708) + APMFeatureNames.ProfileSearchByURL.ToString()).Value;
            if (!string.IsNullOrEmpty(xml))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProfileSearchByURL));
                result = serializer.Deserialize(AppController.ToMemoryStream(xml)) as ProfileSearchByURL;
            }
            else
            {
                result = new ProfileSearchByURL();
            }
        }
        catch (Exception)
        {
            result = new ProfileSearchByURL();
        }
        return result;
    }
}
