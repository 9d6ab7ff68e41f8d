/*
 * Keeps a local SQLite table of proposal-linked profiles and drives a browser through the
 * networking site to collect connections, endorse them, send templated messages and scrape contact
 * details. Each table method opens the shared AppController.Database connection if it is closed,
 * wraps it in a fresh AppDataContext and closes it in finally. RunConnectionBatch and
 * ScrapeProfileDetails are each gated by a timestamp in VariableStore and by a license check. Each
 * collects connections when nothing is pending, handles at most 15 profiles per run and pushes
 * rows to the spreadsheet when a credential is set. ScrollUntilCount grows a lazily loaded list
 * before it is read.
 */
using DbLinq.Data.Linq;
using HtmlAgilityPack;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Every member is static. The only state this class holds is LastRunTime; connection, browser,
/// variable and sheet state live in the static helpers it calls, so two of these methods running at
/// once would share them.
/// </summary>
sealed class ProfileAutomation
{
    /// <summary>
    /// Set at the end of both batch runs together with the persisted stamp, whether or not the
    /// license check let the run do any work.
    /// </summary>
    public static DateTime LastRunTime;

    /// <summary>
    /// Inserts one proposal-linked row unless a row with the same ProfileURL already exists, so the
    /// website argument is the deduplication key. An existing row is left untouched: calling twice
    /// with changed details keeps the first values. New rows start with both flags false, which
    /// puts them in GetTodaysPendingProfiles until MarkProcessed and then in
    /// GetProcessedNotUploaded until MarkUploaded.
    /// </summary>
    public static void SaveProfile(string Title, string job_Type, string first_name, string last_name, string website, string profile_location, int proposal_profile_id, string proposal_profile_url, string proposal_profile_date, string proposal_profile_time)
    {
        try
        {
            // Open connection if not open
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            // The context is built over the shared connection object, not a connection string, so
            // the open check above must run first.
            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                // Check if data exist
                SheetProfileRecord obj = db.Table1.Where(x => x.ProfileURL == website).FirstOrDefault();

                // FirstOrDefault gives null when no row has this URL; only then is a row built and
                // queued.
                if (obj == null)
                {
                    obj = new SheetProfileRecord();

                    obj.Title = Title;
                    obj.JobType = job_Type;
                    obj.FirstName = first_name;
                    obj.LastName = last_name;
                    obj.ProfileURL = website;
                    obj.ProfileLocation = profile_location;
                    obj.ProposalID = proposal_profile_id;
                    obj.ProposalURL = proposal_profile_url;
                    obj.ProposalDate = proposal_profile_date;
                    obj.ProposalTime = proposal_profile_time;
                    // Both flags false marks the row as new work for the processing stage and,
                    // later, the upload stage.
                    obj.IsProcessed = false;
                    obj.IsUploaded = false;

                    db.Table1.InsertOnSubmit(obj);
                }

                // SubmitChanges runs on both paths; when the row already existed there is nothing
                // queued to write.
                db.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            // Failures are logged and swallowed, so the caller gets no signal that the insert did
            // not happen.
            new ErrorLogger(ex, String.Empty);
        }
        finally
        {
            // Closing in finally leaves the shared connection closed after every call, even for a
            // caller that had opened it beforehand.
            AppController.Database.Close();
        }
    }
    /// <summary>
    /// Returns every stored row ordered by ProfileID, or an empty list when anything fails.
    /// </summary>
    public static List<SheetProfileRecord> GetAllProfiles()
    {
        try
        {
            // Open connection if not open
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                // ToList runs the query inside the using block, before the finally closes the
                // connection, so the returned list no longer needs the connection.
                return db.Table1.OrderBy(x => x.ProfileID).ToList();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        // Reached only after the catch has run, so callers cannot tell a failure from an empty
        // table.
        return new List<SheetProfileRecord>();
    }
    /// <summary>
    /// Returns unprocessed rows in ProfileID order. For the one account user name given by a
    /// looked-up string it keeps only rows whose ProposalDate equals today; every other account
    /// gets all unprocessed rows.
    /// </summary>
    public static List<SheetProfileRecord> GetTodaysPendingProfiles()
    {
        try
        {
            // The date is compared as text, so this format must match exactly the form in which
            // ProposalDate strings were saved. Any other format gives no matches rather than an
            // error.
            string nowDate = DateTime.Now.ToString(StringTable.Lookup(-61942811));

            // Open connection if not open
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                // The account is found by AppController.Counter, so this branch follows whichever
                // account the controller currently points to.
                if (AccountData.FindAccountById(AppController.Counter).UserName.Equals(StringTable.Lookup(-61936571)))
                {
                    return db.Table1.Where(x => x.IsProcessed == false && x.ProposalDate == nowDate).OrderBy(x => x.ProfileID).ToList();
                }
                else
                {
                    return db.Table1.Where(x => x.IsProcessed == false).OrderBy(x => x.ProfileID).ToList();
                }
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<SheetProfileRecord>();
    }
    /// <summary>
    /// Processed rows not yet sent to the sheet, in ProfileID order. A row's flags move from both
    /// false, to processed only, to both true.
    /// </summary>
    public static List<SheetProfileRecord> GetProcessedNotUploaded()
    {
        try
        {
            // Open connection if not open
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                return db.Table1.Where(x => x.IsUploaded == false && x.IsProcessed == true).OrderBy(x => x.ProfileID).ToList();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<SheetProfileRecord>();
    }
    /// <summary>
    /// Sets IsProcessed on the row with the given ID; an ID with no row changes nothing.
    /// </summary>
    public static bool MarkProcessed(int ProfileID)
    {
        bool isUpdated = false;
        try
        {
            // Open connection if not open
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                SheetProfileRecord obj = db.Table1.Where(x => x.ProfileID == ProfileID).FirstOrDefault();

                if (obj != null)
                {
                    obj.IsProcessed = true;
                }

                // The flag is set once the lookup has run, whether or not a row matched.
                isUpdated = true;
                db.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return isUpdated;
    }
    /// <summary>
    /// Same pattern as MarkProcessed, applied to the IsUploaded flag that drops a row out of
    /// GetProcessedNotUploaded.
    /// </summary>
    public static bool MarkUploaded(int ProfileID)
    {
        bool isUpdated = false;
        try
        {
            // Open connection if not open
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                SheetProfileRecord obj = db.Table1.Where(x => x.ProfileID == ProfileID).FirstOrDefault();

                if (obj != null)
                {
                    obj.IsUploaded = true;
                }

                isUpdated = true;
                db.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return isUpdated;
    }

    /// <summary>
    /// Loads account data and stores a variable. Unlike the table methods it rethrows after
    /// logging, so a failure here reaches its caller.
    /// </summary>
    public static void RunStartup()
    {
        try
        {
            AccountData.LoadDataTable(StringTable.Lookup(-61936538), StringTable.Lookup(-61936609));
            VariableStore.UpsertVariable(StringTable.Lookup(-61936378), StringTable.Lookup(-61947190));
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
            throw ex;
        }
    }
    /// <summary>
    /// Tests the database by filling a throwaway DataTable from a looked-up query. On failure only
    /// the exception message is written to the console.
    /// </summary>
    public static void TestDatabaseConnection()
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
                AppController.Database.Open();

            using (AppDataContext db = new AppDataContext((System.Data.IDbConnection)AppController.Database))
            {
                SQLiteDataAdapter da = new SQLiteDataAdapter(StringTable.Lookup(-61936339), AppController.Database);
                da.Fill(new System.Data.DataTable());

                // Reached only if Fill did not throw, so this variable records a successful check.
                VariableStore.UpsertVariable(StringTable.Lookup(-61937006), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }
    public static void RunEmptyStep(int ProfileID)
    {
    }

    /// <summary>
    /// Scrolls the last found item into view, waits, and clicks a load-more button when the list is
    /// still short, until the container holds more than minimumCount items or a pass adds none.
    /// Example: with minimumCount 70 the loop goes on while 70 or fewer items are found, so at
    /// least 71 are needed to return unless the list stops growing.
    /// </summary>
    public static void ScrollUntilCount(IWebElement container, int minimumCount)
    {
        // Any exception, including indexing the last item of an empty list, ends the scroll
        // silently and the caller reads whatever has loaded.
        try
        {
            List<IWebElement> items = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), container).ToList();
            // The condition tests the list from the previous read, so each pass reads the items
            // again before scrolling.
            int lastCount = -1;
            while (items.Count <= minimumCount)
            {
                items = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), container).ToList();
                if (items.Count == lastCount)
                    break;
                lastCount = items.Count;
                ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61936977), items[items.Count - 1]);
                // The ten-second wait gives the page time to append items after the scroll before
                // they are counted again.
                AppController.WaitWhileRunning(10d);

                // Only when scrolling did not add enough items is a button click tried.
                if (items.Count <= minimumCount)
                {
                    // Load more entries when the list did not grow far enough
                    List<IWebElement> buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), container);
                    // Only the first button whose looked-up attribute contains the looked-up text
                    // is clicked. The items are then read again so the while condition sees the
                    // new count.
                    foreach (IWebElement button in buttons)
                    {
                        if (button.GetAttribute(StringTable.Lookup(-61935996)).Contains(StringTable.Lookup(-61937078)))
                        {
                            BrowserAutomation.ClickElement(button);
                            AppController.WaitWhileRunning(10d);
                            items = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), container).ToList();
                            break;
                        }
                    }
                }
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Fills the template for profileName, removes several looked-up substrings, opens the message
    /// dialog from the profile card, types the text line by line, clicks send and records the
    /// message through ProfileRepository3. Returns true only after a send click. A missing message
    /// button, a missing input box or a send button failing the attribute check all give false.
    /// </summary>
    public static bool SendMessageToProfile(string messageText, string profileName, string profileId, IWebElement profileCard)
    {
        try
        {
            ActivityLog.AddStatus(StringTable.Lookup(-61938736) + profileName);
            // Token replacement runs before the removals below, so substrings that the template
            // inserts are removed as well.
            messageText = AppController.ReplaceTemplateTokens(profileName, messageText);
            messageText = messageText.Replace(StringTable.Lookup(-61937054), String.Empty).Replace(StringTable.Lookup(-61937135), String.Empty);
            messageText = messageText.Replace(StringTable.Lookup(-61937152), String.Empty).Replace(StringTable.Lookup(-61937089), String.Empty);
            messageText = messageText.Replace(StringTable.Lookup(-61942273), String.Empty).Replace(StringTable.Lookup(-61942369), String.Empty);
            messageText = messageText.Replace(StringTable.Lookup(-61942289), String.Empty).Replace(StringTable.Lookup(-61942385), String.Empty);

            // The page element is the search root for dialogs and the close control, so those
            // lookups are not limited to the profile card.
            IWebElement page = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            IWebElement messageButton = null;
            List<IWebElement> buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), profileCard);
            foreach (IWebElement button in buttons)
            {
                if (button.GetAttribute(StringTable.Lookup(-61937106)).Contains(StringTable.Lookup(-61936675)))
                {
                    messageButton = button;
                    break;
                }
            }

            // With no message button on the card, nothing is opened and the method returns before
            // touching any dialog.
            if (messageButton == null)
                return false;

            List<IWebElement> dialogs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), page);
            // More than one dialog means something else is open on top; it is cleared first so the
            // click below reaches the button.
            if (dialogs.Count > 1)
                BrowserAutomation.DismissPopups();

            BrowserAutomation.ClickElement(messageButton);
            dialogs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), page);
            ActivityLog.AddStatus(StringTable.Lookup(-61936696) + profileName);

            // The first dialog found after the click is taken as the message window. If there is
            // none, inputs stays empty, messageBox is null and the method falls through to return
            // false.
            List<IWebElement> inputs = dialogs.Count > 0 ? BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61936672), dialogs[0]) : new List<IWebElement>();
            IWebElement messageBox = inputs.Count > 0 ? inputs[0] : null;

            if (messageBox != null)
            {
                IWebElement sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), dialogs[0]);

                int retry = 0;
                // Clearing may fail while the dialog is still loading. Up to five tries are made
                // two seconds apart, and setting retry to 5 after a success ends the loop early.
                while (retry < 5)
                {
                    try
                    {
                        messageBox.Clear();
                        AppController.WaitWhileRunning(2d);
                        retry = 5;
                    }
                    catch (Exception)
                    {
                        AppController.WaitWhileRunning(2d);
                        retry++;
                    }
                }
                AppController.WaitWhileRunning(2d);

                bool isTyped = false;
                // The outer loop repeats the whole typing pass whenever a pass had to reopen the
                // dialog, so the text is always typed from its first line into a freshly cleared
                // box.
                while (!isTyped)
                {
                    bool isReopened = false;
                    // Lines are split at carriage returns first and at line feeds only if that
                    // gave a single piece. Text with carriage-return line-feed breaks therefore
                    // splits at each carriage return, and each line feed stays at the start of the
                    // following piece.
                    string[] lines = messageText.Split(new char[] { '\r' });
                    if (lines.Length <= 1)
                    {
                        lines = messageText.Split(new char[] { '\n' });
                    }
                    foreach (string line in lines)
                    {
                        if (!isReopened)
                        {
                            ConnectionAutomation.TypeIntoElement(messageBox, line);
                            dialogs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), null);
                            // An extra dialog after typing a line means typing was interrupted. It
                            // is dismissed, the message window is reopened, and its box and send
                            // button are found again, with a second class tried for the button.
                            // The pass then stops so the outer loop restarts from the first line.
                            if (dialogs.Count > 1)
                            {
                                // Another dialog popped up: reopen the message window and start over
                                BrowserAutomation.DismissPopups();
                                BrowserAutomation.ClickElement(messageButton);
                                AppController.WaitWhileRunning(5d);
                                dialogs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), null);
                                inputs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61936672), dialogs[0]);
                                messageBox = inputs.Count > 0 ? inputs[0] : null;
                                sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), dialogs[0]);
                                if (sendButton == null)
                                    sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), dialogs[0]);
                                isReopened = true;
                                messageBox.Clear();
                                AppController.WaitWhileRunning(3d);
                                break;
                            }
                            // A one-second pause between lines gives the box time to take each
                            // piece.
                            AppController.WaitWhileRunning(1d);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Only a pass that finished without reopening ends the typing loop.
                    if (!isReopened)
                        isTyped = true;
                }

                // If neither class lookup found a send button, the dialog's buttons are scanned
                // for one whose looked-up attribute contains a looked-up value.
                if (sendButton == null)
                {
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), dialogs[0]);
                    foreach (IWebElement button in buttons)
                    {
                        if (button.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61936805)))
                        {
                            sendButton = button;
                            break;
                        }
                    }
                }

                // The send button is clicked only when its looked-up attribute lacks a looked-up
                // value. Otherwise popups are dismissed and the method returns false.
                if (!sendButton.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936822)))
                {
                    BrowserAutomation.ClickElement(sendButton);
                    AppController.WaitWhileRunning(5d);
                    IWebElement closeButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936773), page);
                    // After sending, the close control is clicked and looked up again as long as
                    // one exists and the send button's attribute contains a looked-up value.
                    while (closeButton != null)
                    {
                        if (sendButton.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936895)))
                        {
                            BrowserAutomation.ClickElement(closeButton);
                            AppController.WaitWhileRunning(5d);
                            closeButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936773), page);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The send is recorded under the profileId argument, not the display name.
                    ProfileRepository3.MarkMessageSent(profileId);
                    ActivityLog.AddStatus(StringTable.Lookup(-61936843));
                    return true;
                }
                BrowserAutomation.DismissPopups();
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged and leads to false, even if the message was already sent.
            new ErrorLogger(ex, String.Empty);
        }
        return false;
    }

    /// <summary>
    /// Runs at most about once a day. It collects connections when no unendorsed profiles remain,
    /// then works through up to 15 unendorsed profiles: clicks a matching button on each, marks it
    /// endorsed and optionally logs it to the sheet. Finally it uploads rows still pending.
    /// accountId only tags newly saved profiles.
    /// </summary>
    public static void RunConnectionBatch(int accountId)
    {
        try
        {
            if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61937452)).Value))
            {
                DateTime lastRun = DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup(-61937452)).Value);
                // Hours are rounded up before comparing. Example: 23.2 hours since the last run
                // rounds to 24, which is not below 24, so the batch runs; 22.9 hours rounds to 23
                // and the method returns.
                if (Math.Ceiling((DateTime.Now - lastRun).TotalHours) < 24)
                {
                    return;
                }
            }

            if (LicenseValidator.ValidateLicense(StringTable.Lookup(-61937423)))
            {
                ActivityLog.AddStatus(StringTable.Lookup(-61937505));
                AppController.WaitWhileRunning(3d);
                // The browser starts only after the license passes, so a gated or unlicensed call
                // never opens it.
                BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);

                // Collection happens only when nothing unendorsed is left, so a run first finishes
                // profiles collected earlier before gathering more.
                List<EndorsedProfile> profiles = ProfileRepository.LoadUnendorsedProfiles();
                if (profiles.Count <= 0)
                {
                    // Collect the connections list
                    BrowserAutomation.NavigateTo(StringTable.Lookup(-61937487), 20, true);
                    List<IWebElement> lists = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61937540), null);
                    // Each connections list is scrolled until it holds more than this many items
                    // before it is read.
                    int limit = 70;
                    // All stored profiles, endorsed or not, form the duplicate check, so a known
                    // connection is not saved again.
                    profiles = ProfileRepository.LoadProfiles();
                    foreach (IWebElement list in lists)
                    {
                        ScrollUntilCount(list, limit);
                        List<IWebElement> items = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), list).ToList();
                        ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61936977), items[0]);
                        AppController.WaitWhileRunning(2d);

                        // The snapshot of items is walked once, since a repeated walk would find
                        // no new profiles. count rises by the number of items with a name element
                        // in the walk. Example: 80 named items pass 70 in one
                        // walk, and that walk completes before the list ends.
                        bool isCollecting = true;
                        int count = 0;
                        while (isCollecting)
                        {
                            if (count < limit)
                            {
                                foreach (IWebElement item in items)
                                {
                                    IWebElement link = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), item);
                                    IWebElement nameElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937633), item);
                                    // Items without a name element are skipped and do not add to
                                    // count.
                                    if (nameElement != null)
                                    {
                                        string name = nameElement.GetAttribute(StringTable.Lookup(-61935996)).Trim();
                                        IWebElement titleElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937616), item);
                                        string title = titleElement != null ? titleElement.GetAttribute(StringTable.Lookup(-61935996)).Trim() : string.Empty;
                                        // The ID is the link attribute with two looked-up
                                        // substrings removed; the first of these is put back as a
                                        // prefix when the profile is opened below.
                                        string profileId = link.GetAttribute(StringTable.Lookup(-61939648)).Replace(StringTable.Lookup(-61947714), string.Empty).Replace(StringTable.Lookup(-61947788), string.Empty);
                                        if (profiles.Where(x => x.ProfileID == profileId).FirstOrDefault() == null)
                                        {
                                            ActivityLog.AddStatus(StringTable.Lookup(-61937189) + name);
                                            ProfileRepository.SaveProfile(accountId, profileId, name, title);
                                            AppController.WaitWhileRunning(1d);
                                            // A stub holding only the ID joins the in-memory list,
                                            // so the same connection seen in a later walk or
                                            // another list is not saved twice.
                                            profiles.Add(new EndorsedProfile() { ProfileID = profileId });
                                        }
                                        count++;
                                    }
                                }
                                isCollecting = false;
                            }
                            else
                            {
                                isCollecting = false;
                            }
                        }
                    }
                    // Reloaded from the store because the in-memory list now contains nameless
                    // stubs and profiles that were already endorsed.
                    profiles = ProfileRepository.LoadUnendorsedProfiles();
                }

                if (profiles.Count > 0)
                {
                    if (SheetsWriter.ActivityCredential != null)
                    {
                        // The sheet name takes the first account's user name in place of a
                        // placeholder, not the user name of accountId.
                        SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.LogSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                    }

                    // index rises only inside the try, after a profile completes, so a profile
                    // that throws does not use up one of the 15 places.
                    int maxProfiles = 15;
                    int index = 1;
                    foreach (EndorsedProfile profile in profiles)
                    {
                        try
                        {
                            if (index <= maxProfiles)
                            {
                                ActivityLog.AddStatus(StringTable.Lookup(-61937204) + profile.Name);
                                BrowserAutomation.NavigateTo(StringTable.Lookup(-61947714) + profile.ProfileID + StringTable.Lookup(-61937158), 20, true);
                                IWebElement section = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937540), null);
                                List<IWebElement> buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), section);
                                // attempts is one budget shared by all passes. Each button
                                // examined costs one, and the fifth decrement stops the scan, so
                                // at most four buttons are checked in total. Example: three
                                // non-matching buttons use three on the first pass and one on the
                                // second, after which the loop ends.
                                int attempts = 5;
                                while (attempts > 0 && buttons.Count > 0)
                                {
                                    section = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937540), null);
                                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), section);
                                    if (buttons.Count > 0)
                                    {
                                        foreach (IWebElement button in buttons)
                                        {
                                            attempts--;
                                            if (attempts > 0)
                                            {
                                                try
                                                {
                                                    // A button qualifies when its looked-up attribute
                                                    // contains a looked-up value and its text is not a
                                                    // looked-up label.
                                                    if (button.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61937261)) &&
                                                        !button.Text.Equals(StringTable.Lookup(-61937275)))
                                                    {
                                                        BrowserAutomation.ClickElement(button);
                                                        AppController.WaitWhileRunning(5d);
                                                        // After a click the foreach stops and the outer loop
                                                        // reads the section again, because the click can
                                                        // change the buttons.
                                                        break;
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A fresh read that finds no buttons ends the loop at
                                        // once.
                                        attempts = 0;
                                    }
                                }

                                // The profile is marked endorsed whether or not any button was
                                // clicked, so it leaves the unendorsed list either way.
                                ProfileRepository.EndorseProfile(profile.ProfileID);
                                if (SheetsWriter.ActivityCredential != null)
                                {
                                    SheetsWriter.AppendContactRow(profile);
                                }
                                ActivityLog.WriteProgress(index.ToString());
                                index++;
                                // A 90-second countdown separates profiles. It is shown on the
                                // embedded form's label when that form exists, otherwise on the
                                // processing form's label.
                                AppController.ShowCountdownSeconds(90, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is logged per profile and the loop moves on to the next
                            // one.
                            new ErrorLogger(ex, String.Empty);
                        }
                    }
                }

                if (SheetsWriter.ActivityCredential != null)
                {
                    // Rows the store still reports as pending upload are appended one per second
                    // once the batch is done.
                    List<EndorsedProfile> pendingUploads = ProfileRepository.LoadPendingUploads();
                    foreach (EndorsedProfile pending in pendingUploads)
                    {
                        SheetsWriter.AppendContactRow(pending);
                        AppController.WaitWhileRunning(1d);
                    }
                }
            }

            // The stamp is written even when the license check failed, so the next call is also
            // held back by the 24-hour gate.
            LastRunTime = DateTime.Now;
            VariableStore.UpsertVariable(StringTable.Lookup(-61937452), LastRunTime.ToString());
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
    }

    /// <summary>
    /// Runs at most about every twelve hours. It uploads ready profiles and, when none are pending,
    /// collects connections that match one of the 50 most recent submitted proposals. Up to 15
    /// pending profiles are then opened, their location, headline and contact dialog are read, and
    /// each result is stored as XML. Ready rows are uploaded again at the end.
    /// </summary>
    public static void ScrapeProfileDetails(int accountId)
    {
        try
        {
            if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61937226)).Value))
            {
                DateTime lastRun = DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup(-61937226)).Value);
                // Same rounding as the daily batch, with a 12-hour threshold. Example: 11.1 hours
                // rounds to 12 and the run goes ahead; 10.5 hours rounds to 11 and it returns.
                if (Math.Ceiling((DateTime.Now - lastRun).TotalHours) < 12)
                {
                    return;
                }
            }

            if (LicenseValidator.ValidateLicense(StringTable.Lookup(-61937327)))
            {
                if (SheetsWriter.ProfileCredential != null)
                {
                    // Profiles left ready by an earlier run are sent before the browser starts.
                    List<Profile2> readyProfiles = ProfileStore.GetReadyToUpload();
                    foreach (Profile2 ready in readyProfiles)
                    {
                        SheetsWriter.AppendProfileRow(ready);
                        AppController.WaitWhileRunning(1d);
                    }
                }

                ActivityLog.AddStatus(StringTable.Lookup(-61937296));
                AppController.WaitWhileRunning(3d);
                BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);

                // Proposals are read once and serve as the filter for every connection collected
                // below.
                List<ProposalRecord> proposals = ConnectionAutomation.GetRecentSubmittedProposals(50);
                List<Profile2> profiles = ProfileStore.GetPendingProfiles();
                if (profiles.Count <= 0)
                {
                    // Collect connections that belong to a submitted proposal
                    profiles = ProfileStore.GetAllProfiles();
                    BrowserAutomation.NavigateTo(StringTable.Lookup(-61937487), 20, true);
                    List<IWebElement> lists = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61937540), null);
                    // Each list is scrolled past 70 items before it is read, as in the connection
                    // batch.
                    int limit = 70;
                    foreach (IWebElement list in lists)
                    {
                        ScrollUntilCount(list, limit);
                        List<IWebElement> items = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), list).ToList();
                        ((IJavaScriptExecutor)BrowserAutomation.FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61936977), items[0]);
                        AppController.WaitWhileRunning(2d);

                        bool isCollecting = true;
                        int count = 0;
                        while (isCollecting)
                        {
                            if (count < limit)
                            {
                                foreach (IWebElement item in items)
                                {
                                    IWebElement link = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), item);
                                    IWebElement nameElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937633), item);
                                    if (nameElement != null)
                                    {
                                        string name = nameElement.GetAttribute(StringTable.Lookup(-61935996)).Trim();
                                        IWebElement titleElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937616), item);
                                        string title = titleElement != null ? titleElement.GetAttribute(StringTable.Lookup(-61935996)).Trim() : string.Empty;
                                        string profileId = link.GetAttribute(StringTable.Lookup(-61939648)).Replace(StringTable.Lookup(-61947714), string.Empty).Replace(StringTable.Lookup(-61947788), string.Empty);
                                        // Only connections whose ID equals a proposal's
                                        // ClientProfileID are saved. count still rises for every
                                        // named item, so it counts connections read, not
                                        // matches.
                                        if (proposals.Where(x => x.ClientProfileID == profileId).FirstOrDefault() != null)
                                        {
                                            if (profiles.Where(x => x.ProfileID == profileId).FirstOrDefault() == null)
                                            {
                                                ActivityLog.AddStatus(StringTable.Lookup(-61937189) + name);
                                                ProfileStore.GetOrCreateProfile(accountId, profileId, name, title);
                                                AppController.WaitWhileRunning(1d);
                                                // A stub with only the ID keeps a repeated
                                                // connection from being saved twice in this run.
                                                profiles.Add(new Profile2() { ProfileID = profileId });
                                            }
                                        }
                                        count++;
                                    }
                                }
                                isCollecting = false;
                            }
                            else
                            {
                                isCollecting = false;
                            }
                        }
                    }
                    // Reloaded so the loop below works on stored rows with names rather than
                    // stubs.
                    profiles = ProfileStore.GetPendingProfiles();
                }

                if (profiles.Count > 0)
                {
                    if (SheetsWriter.ProfileCredential != null)
                    {
                        // As in the connection batch, the sheet name takes the first account's
                        // user name.
                        SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ProfileSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                    }

                    int maxProfiles = 15;
                    int index = 1;
                    // No countdown separates profiles here. index still rises only for profiles
                    // that finish without an exception.
                    foreach (Profile2 profile in profiles)
                    {
                        try
                        {
                            if (index <= maxProfiles)
                            {
                                ActivityLog.AddStatus(StringTable.Lookup(-61937377) + profile.Name);
                                // The profile URL is the looked-up prefix plus the ID, with no
                                // suffix.
                                BrowserAutomation.NavigateTo(StringTable.Lookup(-61947714) + profile.ProfileID, 20, true);
                                IWebElement mainSection = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                                // These links are searched later for the one that opens the
                                // contact dialog.
                                List<IWebElement> links = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), mainSection);
                                string location = string.Empty;
                                string headline = string.Empty;

                                // Read location and headline from the profile summary
                                IWebElement summary = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937373), mainSection);
                                HtmlDocument doc = new HtmlDocument();
                                // The summary's looked-up attribute is parsed as HTML with
                                // HtmlAgilityPack so that XPath selectors can run on it.
                                // SelectNodes returns null, not an empty collection, when nothing
                                // matches, which is why every result is checked for null.
                                doc.LoadHtml(summary.GetAttribute(StringTable.Lookup(-61938691)));
                                HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61937367));
                                // Two layouts are handled. If the first selector matches, location
                                // comes from an inner selector inside the first match. Otherwise
                                // two other selectors on the full summary supply location and
                                // headline.
                                if (nodes != null)
                                {
                                    if (nodes.Count > 0)
                                    {
                                        // The first match is loaded into its own document so that
                                        // the inner selector runs only within that fragment.
                                        doc = new HtmlDocument();
                                        doc.LoadHtml(nodes[0].OuterHtml);
                                        HtmlNodeCollection innerNodes = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61933931));
                                        if (innerNodes != null && innerNodes.Count > 0)
                                        {
                                            location = innerNodes[0].InnerText.Trim();
                                        }
                                    }
                                    // doc now holds only the fragment, so the full summary is
                                    // parsed again before the headline selector runs.
                                    doc = new HtmlDocument();
                                    doc.LoadHtml(summary.GetAttribute(StringTable.Lookup(-61938691)));
                                    nodes = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61933926));
                                    if (nodes != null && nodes.Count > 0)
                                    {
                                        headline = nodes[0].InnerText.Trim();
                                    }
                                }
                                else
                                {
                                    nodes = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61933985));
                                    if (nodes != null && nodes.Count > 0)
                                    {
                                        location = nodes[0].InnerText.Trim();
                                    }
                                    nodes = doc.DocumentNode.SelectNodes(StringTable.Lookup(-61934074));
                                    if (nodes != null && nodes.Count > 0)
                                    {
                                        headline = nodes[0].InnerText.Trim();
                                    }
                                }

                                // Open the contact info dialog
                                bool isOpened = false;
                                // The contact dialog opens from the first link in the main section
                                // whose looked-up attribute is present and contains a looked-up
                                // value.
                                foreach (IWebElement link in links)
                                {
                                    if (link.GetAttribute(StringTable.Lookup(-61938691)) != null &&
                                        link.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61933613)))
                                    {
                                        BrowserAutomation.ClickElement(link);
                                        isOpened = true;
                                        break;
                                    }
                                }

                                // Without that link nothing is stored for the profile, but it
                                // still counts toward progress and the limit of 15.
                                if (isOpened)
                                {
                                    // The location read from the summary goes into Area. Headline
                                    // is stored separately by UpdateProfile and is not part of the
                                    // XML.
                                    ProfileDetails details = new ProfileDetails();
                                    details.Area = location;

                                    IWebElement dialog = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61933632), null);
                                    IWebElement dialogContent = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61933597), dialog);
                                    List<IWebElement> sections = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61933684), dialogContent);
                                    // Each section is matched by its exact trimmed heading text.
                                    // Sections without a heading element are skipped, and an
                                    // unrecognized heading leaves details unchanged.
                                    foreach (IWebElement sectionNode in sections)
                                    {
                                        IWebElement headingNode = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61933656), sectionNode);
                                        if (headingNode == null)
                                            continue;

                                        string headingText = headingNode.Text.Trim();

                                        if (headingText == StringTable.Lookup(-61933750))
                                        {
                                            // The address comes from one tag, or from the first
                                            // link when that tag is absent.
                                            IWebElement addressNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933766), sectionNode);
                                            if (addressNode != null)
                                            {
                                                details.Address = addressNode.Text.Trim();
                                            }
                                            else
                                            {
                                                addressNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), sectionNode);
                                                if (addressNode != null)
                                                {
                                                    details.Address = addressNode.Text.Trim();
                                                }
                                            }
                                        }
                                        else if (headingText == StringTable.Lookup(-61933700))
                                        {
                                            IWebElement websitesNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), sectionNode);
                                            if (websitesNode != null)
                                            {
                                                List<IWebElement> websiteItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), websitesNode);
                                                foreach (IWebElement websiteItem in websiteItems)
                                                {
                                                    IWebElement websiteNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), websiteItem);
                                                    if (websiteNode != null)
                                                    {
                                                        List<IWebElement> typeNodes = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61933766), websiteItem);
                                                        // A website entry needs a link. Its type is the
                                                        // first node of another tag with two substrings
                                                        // removed, or a default value when there is no such
                                                        // node.
                                                        details.ProfileWebsites.Add(
                                                            new ProfileWebsite()
                                                            {
                                                                Website = websiteNode.Text.Trim(),
                                                                Type = (typeNodes.Count > 0) ? typeNodes[0].Text.Trim().Replace(StringTable.Lookup(-61934376), String.Empty).Replace(StringTable.Lookup(-61937710), String.Empty) : StringTable.Lookup(-61934378)
                                                            });
                                                    }
                                                }
                                            }
                                        }
                                        else if (headingText == StringTable.Lookup(-61945252))
                                        {
                                            // Only the first link in the section is taken, as a
                                            // single email with a fixed type.
                                            IWebElement emailNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), sectionNode);
                                            if (emailNode != null)
                                            {
                                                details.ProfileEmails.Add(
                                                    new ProfileEmail()
                                                    {
                                                        Email = emailNode.Text.Trim(),
                                                        Type = StringTable.Lookup(-61934400)
                                                    });
                                            }
                                        }
                                        else if (headingText == StringTable.Lookup(-61933714))
                                        {
                                            IWebElement phoneNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), sectionNode);
                                            if (phoneNode != null)
                                            {
                                                List<IWebElement> phoneItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), phoneNode);
                                                foreach (IWebElement phoneItem in phoneItems)
                                                {
                                                    List<IWebElement> phoneNumberTypeNodes = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61933766), phoneItem);
                                                    // In a phone item the first node is the number and
                                                    // the second, when present, the type. Items with no
                                                    // such node are skipped.
                                                    if (phoneNumberTypeNodes.Count > 0)
                                                    {
                                                        details.ProfilePhones.Add(
                                                            new ProfilePhone()
                                                            {
                                                                Phone = phoneNumberTypeNodes[0].Text.Trim(),
                                                                Type = (phoneNumberTypeNodes.Count > 1) ?
                                                                    phoneNumberTypeNodes[1].Text.Trim().Replace(StringTable.Lookup(-61934376), String.Empty).Replace(StringTable.Lookup(-61937710), String.Empty) : StringTable.Lookup(-61934400)
                                                            });
                                                    }
                                                }
                                            }
                                        }
                                        else if (headingText == StringTable.Lookup(-61933806))
                                        {
                                            IWebElement IMNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), sectionNode);
                                            if (IMNode != null)
                                            {
                                                List<IWebElement> IMItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), IMNode);
                                                foreach (IWebElement IMItem in IMItems)
                                                {
                                                    List<IWebElement> IMTypeNodes = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61933766), IMItem);
                                                    // Instant-message items follow the phone pattern:
                                                    // first node is the value, the second node or a
                                                    // default is the type.
                                                    if (IMTypeNodes.Count > 0)
                                                    {
                                                        details.ProfileIMs.Add(
                                                            new ProfileIM()
                                                            {
                                                                IM = IMTypeNodes[0].Text.Trim(),
                                                                Type = (IMTypeNodes.Count > 1) ?
                                                                    IMTypeNodes[1].Text.Trim().Replace(StringTable.Lookup(-61934376), String.Empty).Replace(StringTable.Lookup(-61937710), String.Empty) : StringTable.Lookup(-61934400)
                                                            });
                                                    }
                                                }
                                            }
                                        }
                                        else if (headingText == StringTable.Lookup(-61933799))
                                        {
                                            // Birthday and connected values are single text nodes
                                            // and overwrite any earlier value if a heading
                                            // repeats.
                                            IWebElement birthdayNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933766), sectionNode);
                                            if (birthdayNode != null)
                                            {
                                                details.Birthday = birthdayNode.Text.Trim();
                                            }
                                        }
                                        else if (headingText == StringTable.Lookup(-61933814))
                                        {
                                            IWebElement connectedNode = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933766), sectionNode);
                                            if (connectedNode != null)
                                            {
                                                details.Connected = connectedNode.Text.Trim();
                                            }
                                        }
                                    }

                                    // The XML declaration is omitted, and an empty namespace entry
                                    // suppresses the default namespace declarations, so the stored
                                    // string begins directly with the ProfileDetails element.
                                    XmlSerializer serializer = new XmlSerializer(typeof(ProfileDetails));
                                    ProfileDetails profileData = details;

                                    string xml = string.Empty;

                                    using (StringWriter sw = new StringWriter())
                                    {
                                        using (XmlWriter writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                                        {
                                            XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
                                            serializer.Serialize(writer, profileData, ns);
                                            xml = sw.ToString();

                                            // The first email found, or an empty string, is stored
                                            // alongside the headline and the XML.
                                            ProfileStore.UpdateProfile(profile.ProfileID, profile.Name, headline, details.ProfileEmails.Count > 0 ? details.ProfileEmails[0].Email : string.Empty, xml);

                                            if (SheetsWriter.ProfileCredential != null)
                                            {
                                                // Details is set on the in-memory profile so the
                                                // sheet row carries the XML just built.
                                                profile.Details = xml;
                                                SheetsWriter.AppendProfileRow(profile);
                                            }
                                        }
                                    }
                                }

                                ActivityLog.WriteProgress(index.ToString());
                                index++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one profile is logged and the loop continues with the
                            // next.
                            new ErrorLogger(ex, String.Empty);
                        }
                    }
                }

                if (SheetsWriter.ProfileCredential != null)
                {
                    // A second upload picks up profiles that became ready during this run.
                    profiles = ProfileStore.GetReadyToUpload();
                    foreach (Profile2 ready in profiles)
                    {
                        SheetsWriter.AppendProfileRow(ready);
                        AppController.WaitWhileRunning(1d);
                    }
                }
            }

            // As in the connection batch, the stamp is written even when the license check failed.
            LastRunTime = DateTime.Now;
            VariableStore.UpsertVariable(StringTable.Lookup(-61937226), LastRunTime.ToString());
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, String.Empty);
        }
    }
}
