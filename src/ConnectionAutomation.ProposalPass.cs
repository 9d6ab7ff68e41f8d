/*
 * Runs one complete pass for the account in `a`, in two phases that share static state. The first
 * phase runs only for certain accounts with a validated license feature. It reads recent proposals
 * from the local SQLite database and messages each client through the browser. The second phase
 * opens the listing page and walks every item in its sidebar. Each item passes include keywords,
 * screening-question rules, excluded words and a location check before the proposal form is filled
 * and sent. Exceptions in either phase are logged and swallowed. When the second phase runs to its
 * end, `UploadPendingProposals` runs and `IsBusy` is cleared, and the returned list holds the
 * profiles of proposals submitted in this pass.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using System.Globalization;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;

internal sealed partial class ConnectionAutomation
{
    /// <summary>
    /// Returns the `Profile3` objects gathered for proposals submitted through the normal submit
    /// path in this pass. The list is empty when the quiet window or the page check returns early.
    /// Besides its result, the method updates static fields such as `PageStartIndex`, `PageSize`,
    /// `RetryCount`, `CandidateNames`, `failedQueue`, `pendingQueue`, `IsBusy` and
    /// `currentProject`, so consecutive calls depend on each other.
    /// </summary>
    public static List<Profile3> ProcessProposals(ProposalsProcessing a)
    {
        // This try covers only the follow-up phase. Any exception raised here is logged at the
        // matching catch, and the method still goes on to the listing phase below.
        try
        {
            // Both refresh calls run first on every pass, before any account, template or variable
            // lookup made later in this method.
            SyncSheetsToFiles();
            TagRepository.ImportFromSheets();

            // `CandidateNames` is seeded at most once, and only while it is empty and the marker
            // file exists in `AppDirectory`. Once it holds the user name, the checks against
            // `CandidateNames` further down take their alternate branches. For that account,
            // listings are saved without being submitted, and the question filters no longer skip
            // them.
            if (CandidateNames.Count <= 0 && File.Exists(AppDirectory + StringTable.Lookup(-61942829)))
            {
                CandidateNames.Add(AccountData.FindAccountById(a.AccountID).UserName);
            }

            // The check uses the account found by `AppController.Counter`, not by `a.AccountID`,
            // so the two ids can point at different accounts. A match only logs a warning and
            // pauses; the pass continues.
            if (CandidateNames.Contains(AccountData.FindAccountById(AppController.Counter).UserName))
            {
                ActivityLog.LogWarning(AccountData.FindAccountById(AppController.Counter).UserName + StringTable.Lookup(-61955446));
                AppController.WaitWhileRunning(2);
            }

            // `PageStartIndex` is a static that starts at -1 and means "not resolved yet". Once it
            // becomes 0 or a column index, this whole block is skipped on every later pass in the
            // process.
            if (PageStartIndex == -1)
            {
                // Only two account names, compared against looked-up values, read the column
                // positions from the sheet. Every other account takes the else branch and gets 0
                // at once.
                if (AccountData.FindAccountById(a.AccountID).UserName.Equals(StringTable.Lookup(-61936571)) || AccountData.FindAccountById(a.AccountID).UserName.Equals(StringTable.Lookup(-61955424)))
                {
                    // Without `ContactCredential` nothing is assigned, so `PageStartIndex` stays
                    // -1 and this block is attempted again on the next pass.
                    if (SheetsWriter.ContactCredential != null)
                    {
                        // The sheet name is `ProfileSheetName` with a looked-up token replaced by
                        // the first stored account's user name. The token uses the first account,
                        // not the account being processed. `CurrentSheetInfo` is shared static
                        // state that later calls read.
                        SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ProfileSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                        // Builds a Sheets API client from the stored credential and reads one
                        // looked-up range synchronously. A network or permission error throws out
                        // of this block, and the outer catch then skips the rest of the follow-up
                        // phase.
                        BaseClientService.Initializer baseClientServiceInitializer = new BaseClientService.Initializer();
                        baseClientServiceInitializer.HttpClientInitializer = SheetsWriter.ContactCredential;
                        SheetsService service = new SheetsService(baseClientServiceInitializer);
                        var request = service.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, StringTable.Lookup(-61955520));
                        var response = request.Execute();

                        var values = response.Values;
                        // Every cell of every returned row is scanned, and each match overwrites
                        // the previous one, so the last matching cell wins. Only the column index
                        // `j` is kept; the row index is dropped. For example, if row 0 matches the
                        // first text at column 2 and row 3 matches it at column 5,
                        // `PageStartIndex` ends at 5.
                        for (int i = 0; i < values.Count; i++)
                        {
                            for (int j = 0; j < values[i].Count; j++)
                            {
                                // The first text takes precedence. A cell containing both
                                // looked-up texts sets only `PageStartIndex`. `PageSize` receives
                                // a column index found the same way, not a count of items.
                                if (values[i][j].ToString().Contains(StringTable.Lookup(-61955485)))
                                {
                                    PageStartIndex = j;
                                }
                                else if (values[i][j].ToString().Contains(StringTable.Lookup(-61955554)))
                                {
                                    PageSize = j;
                                }

                            }
                        }

                        // When no cell matched, 0 is stored. This keeps the sheet from being read
                        // again on later passes. `PageSize` keeps whatever value it already had.
                        if (PageStartIndex == -1)
                        {
                            PageStartIndex = 0;
                        }
                    }
                }
                else
                {
                    PageStartIndex = 0;
                }
            }

            // The notification box is hidden at the start of every pass. It is shown again only
            // when a pending item is reported in the submit flow.
            if (AppController.EmbedProcessingForm != null)
            {
                AppController.EmbedProcessingForm.messageNotificationBox.Visible = false;
            }

            // The follow-up phase runs only when the first stored account's user name equals a
            // looked-up value and `LicenseValidator` accepts a looked-up feature name. Otherwise
            // the method goes straight to the quiet-window check.
            if (((AccountData.GetAllAccounts()[0].UserName.Equals(StringTable.Lookup(-61955574)) || AccountData.GetAllAccounts()[0].UserName.Equals(StringTable.Lookup(-61955574))) && LicenseValidator.ValidateLicense(StringTable.Lookup(-61938488))))
            {
                // `CurrentSheetInfo` is replaced with the sheet resolved from `ErrorSheetName`,
                // again with the first account's user name substituted. This is the value in place
                // when `AppendTemplateLogRow` runs later in this phase.
                if (SheetsWriter.TemplateCredential != null)
                {
                    SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ErrorSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                }

                // The query is three parts joined together: a looked-up prefix, the time exactly
                // one day before now, and a looked-up suffix. The time is formatted with the
                // format string held in `AppController.DatabaseFileName`, so the text stored in
                // the database must use that same format for the comparison to select rows.
                string sql = StringTable.Lookup(-61955115) + DateTime.Now.AddDays(-1).ToString(AppController.DatabaseFileName) + StringTable.Lookup(-61955198);
                // `SQLiteDataAdapter.Fill` opens the connection when it is closed and restores its
                // state afterwards. The whole result set is loaded into memory before any browser
                // work starts.
                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, AppController.Database);
                DataTable ds = new DataTable();
                da.Fill(ds);

                // The first template of kind `Proposals` for the `AppController.Counter` account
                // drives every row. If there is no such template, the `[0]` index throws, and the
                // outer catch skips the whole follow-up phase.
                AutoFollowUpTemplate pt = TemplateRepository.ListByType(AppController.Counter, (int)Convert.ToInt16(AppController.ProposalKind.Proposals))[0];

                // Counts rows that passed the age check. It is tested against 25 before being
                // incremented, so at most 26 rows are messaged per pass. Rows beyond that are
                // still iterated but do nothing.
                int nProposalIndex = 0;
                foreach (DataRow row in ds.Rows)
                {

                    // The per-row try lets one bad row, such as an unknown proposal id or a parse
                    // error, be logged without stopping the rows after it.
                    try
                    {
                        if (nProposalIndex <= 25)
                        {
                            // `Random.Next(10, 20)` yields 10 to 19 inclusive. This value is the
                            // length of the countdown shown after the row is handled.
                            int thread_sleep = new Random().Next(10, 20);

                            // The id column is read by a looked-up name and parsed with
                            // `Convert.ToInt32`. A non-numeric value, or a proposal that cannot be
                            // found, throws inside the per-row try. `GetOrCreateProfile` may
                            // return null, which is handled below.
                            ProposalRecord proposal = FindProposalById(Convert.ToInt32(row[StringTable.Lookup(-61939173)].ToString()));
                            Profile3 profile = GetOrCreateProfile(proposal.ClientProfileID);

                            // `ProposalDate` is parsed with the current culture. Proposals one
                            // hour old or younger are skipped and are not counted toward the
                            // 26-row limit. For example, 40 minutes gives `TotalHours` 0.67 and is
                            // skipped, while 90 minutes gives 1.5 and is processed.
                            DateTime dt = DateTime.Parse(proposal.ProposalDate);
                            if ((DateTime.Now - dt).TotalHours <= 1)
                            {
                                continue;
                            }
                            nProposalIndex++;

                            // When no profile exists, a minimal `Profile3` is built that carries
                            // only the client profile id and an empty name. The log lines and the
                            // sheet row written below then always have an object to read.
                            if (profile == null)
                            {
                                profile = new Profile3();
                                profile.Name = string.Empty;
                                profile.ProfileID = proposal.ClientProfileID;
                            }

                            ActivityLog.AddStatus(StringTable.Lookup(-61938736) + profile.Name);

                            // Opens the client's profile page with the timeout and flag passed
                            // straight through. Popups are then dismissed so they cannot cover the
                            // elements searched for next.
                            BrowserAutomation.NavigateTo(proposal.ProfileURL, 10, true);
                            BrowserAutomation.DismissPopups();

                            // The row is classified by the looked-up attribute of this element. If
                            // the element is missing, nothing else happens for the row: no
                            // tracking and no countdown.
                            var profile_status = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                            if (profile_status != null)
                            {
                                string style_value = string.Empty;

                                // Three checks run on the looked-up attribute of `profile_status`.
                                // First, a marker present means the client is already handled: the
                                // follow-up is recorded with `true` and the row ends. Otherwise
                                // the template's `ClientType` chooses a further skip rule. A row
                                // not skipped by any rule goes on to look for the message tab.
                                if (profile_status.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61938707)))
                                {

                                    ActivityLog.AddStatus(StringTable.Lookup(-61938809) + profile.Name);
                                    AppController.WaitWhileRunning(1);
                                    // `RecordSentMessage` with `true` records the profile as handled
                                    // without sending a message. This is the same flag value used
                                    // for the Submitted skip below.
                                    ActivityTracker.RecordSentMessage(proposal.ClientProfileID, pt.PersonalMessageTemplateID, true);

                                    // The countdown appears only when an embedded processing form
                                    // exists. Without one, the loop moves on to the next row with
                                    // no delay between rows.
                                    if (AppController.EmbedProcessingForm != null)
                                    {
                                        AppController.ShowCountdownSeconds(thread_sleep, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                    }
                                    continue;
                                }
                                else if (pt.ClientType == Convert.ToInt32(AppController.ClientFilter.Submitted))
                                {
                                    if (profile_status.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61938753)))
                                    {
                                        style_value = StringTable.Lookup(-61938776);
                                        ActivityLog.AddStatus(StringTable.Lookup(-61938879) + profile.Name);
                                        AppController.WaitWhileRunning(1);
                                        ActivityTracker.RecordSentMessage(proposal.ClientProfileID, pt.PersonalMessageTemplateID, true);

                                        if (AppController.EmbedProcessingForm != null)
                                        {
                                            AppController.ShowCountdownSeconds(thread_sleep, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                        }

                                        continue;
                                    }
                                }
                                else if (pt.ClientType == Convert.ToInt32(AppController.ClientFilter.Responded))
                                {

                                    if (!profile_status.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61938844)))
                                    {
                                        style_value = StringTable.Lookup(-61938543);
                                        ActivityLog.AddStatus(StringTable.Lookup(-61938917) + profile.Name);
                                        AppController.WaitWhileRunning(1);

                                        if (AppController.EmbedProcessingForm != null)
                                        {
                                            AppController.ShowCountdownSeconds(thread_sleep, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                        }

                                        continue;
                                    }
                                }

                                // Looks for the message tab only among descendants of
                                // `profile_status`, matching a tag. The first element whose
                                // looked-up attribute contains the marker is taken, and the loop
                                // stops.
                                var tab_update_message = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), profile_status);
                                IWebElement messageTab = null;
                                foreach (var element in tab_update_message)
                                {
                                    if (element.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61938886)))
                                    {
                                        messageTab = element;
                                        break;
                                    }
                                }

                                if (messageTab != null)
                                {
                                    BrowserAutomation.DismissPopups();

                                    // Sends the template's message through the found tab and
                                    // reports whether it succeeded. The follow-up kind passed is
                                    // `AutoFollowups`, and the template id ties the send to `pt`.
                                    bool success = SendMessageToProfile(pt.Message, proposal.ClientName, proposal.ProfileID, proposal.ProfileURL, proposal.JobType, pt.PersonalMessageTemplateID, Convert.ToInt32(AppController.FollowupKind.AutoFollowups), messageTab);

                                    if (success)
                                    {
                                        // `!success` is always `false` on this branch. A sent
                                        // message is therefore tracked with `false`, while the
                                        // skips above pass `true`. The returned lead id must be
                                        // positive before a sheet row is written.
                                        int nNewLeadID = ActivityTracker.RecordSentMessage(proposal.ClientProfileID, pt.PersonalMessageTemplateID, !success);

                                        // A row is appended to the template log only when
                                        // `TemplateCredential` is set and tracking produced a lead
                                        // id greater than 0.
                                        if (SheetsWriter.TemplateCredential != null && nNewLeadID > 0)
                                        {
                                            if (proposal != null)
                                            {
                                                GetOrCreateProfile(proposal.ClientProfileID);
                                                // `style_value` reaches this call as an empty
                                                // string. Every branch that assigns it ends the row
                                                // with `continue` first.
                                                SheetsWriter.AppendTemplateLogRow(nNewLeadID, profile, proposal, pt, style_value, StringTable.Lookup(-61938552));
                                            }
                                        }

                                        // `AutoFollowupsProfilesCount` counts only messages that
                                        // were actually sent. Skipped rows and failed sends leave
                                        // it unchanged.
                                        AppController.Notification.AutoFollowupsProfilesCount++;
                                        ActivityLog.AddStatus(StringTable.Lookup(-61939240) + profile.Name);
                                    }
                                    else
                                    {
                                        // A failed send and a missing message tab log the same
                                        // looked-up text. Neither case tracks the follow-up.
                                        ActivityLog.AddStatus(StringTable.Lookup(-61939201) + profile.Name);
                                    }

                                    AppController.WaitWhileRunning(1);
                                }
                                else
                                {
                                    ActivityLog.AddStatus(StringTable.Lookup(-61939201) + profile.Name);
                                    AppController.WaitWhileRunning(1);
                                }

                                if (AppController.EmbedProcessingForm != null)
                                {
                                    AppController.ShowCountdownSeconds(thread_sleep, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                }
                            }
                        }
                    }
                    catch (System.Exception rowException)
                    {
                        // `ErrorLogger` is created only for the side effect of its constructor. No
                        // reference to it is kept.
                        new ErrorLogger(rowException, string.Empty);
                    }
                }
            }
        }
        catch (System.Exception followUpException)
        {
            // This catch ends the follow-up phase. Anything thrown before the first row, such as
            // the sheet read, the SQL fill or the template lookup, skips all remaining rows but
            // not the listing phase.
            new ErrorLogger(followUpException, string.Empty);
        }

        // `currentProject` is cleared between the two phases, so the listing phase never sees a
        // value left from an earlier pass.
        currentProject = null;

        // The quiet-window check runs only while its marker file exists in `AppDirectory`.
        if (File.Exists(AppDirectory + StringTable.Lookup(-61958230)))
        {
            DateTime time_now = DateTime.Now;
            // The current time is round-tripped through the same format as the two bounds.
            // `current` therefore keeps only the precision that format keeps. Both bounds are
            // built from today's date text followed by a looked-up suffix, then parsed with
            // `InvariantCulture`.
            DateTime current = DateTime.ParseExact(time_now.ToString(StringTable.Lookup(-61937856)), StringTable.Lookup(-61937856), CultureInfo.InvariantCulture);
            DateTime before = DateTime.ParseExact(time_now.ToString(StringTable.Lookup(-61944894)) + StringTable.Lookup(-61937818), StringTable.Lookup(-61937856), CultureInfo.InvariantCulture);
            DateTime after = DateTime.ParseExact(time_now.ToString(StringTable.Lookup(-61944894)) + StringTable.Lookup(-61958311), StringTable.Lookup(-61937856), CultureInfo.InvariantCulture);
            TimeSpan beforeTime = before.TimeOfDay;
            TimeSpan afterTime = after.TimeOfDay;
            var time = current.TimeOfDay;
            // The comparison is strict, so a time exactly equal to either bound counts as outside.
            // The window works only when the start bound is earlier in the day than the end bound.
            bool isBetween = time > beforeTime && time < afterTime;

            // Inside the window, the listing phase is skipped entirely. The method returns an
            // empty list without setting `IsBusy` and without calling `UploadPendingProposals`.
            if (isBetween)
            {
                ActivityLog.AddStatus(StringTable.Lookup(-61937914));
                AppController.WaitWhileRunning(2);

                return new List<Profile3>();
            }
        }

        ActivityLog.WriteHeader(StringTable.Lookup(-61955218));
        AppController.WaitWhileRunning(2);
        List<Profile3> profiles = new List<Profile3>();
        // `IsBusy` stays set for the whole listing phase. It is cleared only at the end of the
        // method, after `UploadPendingProposals`.
        IsBusy = true;
        // The delay range comes from settings. `Random.Next(from, to)` excludes `to`, so 5 and 10
        // give waits of 5 to 9. If `from` is greater than `to`, `Next` throws
        // `ArgumentOutOfRangeException`, and the per-item catch logs it.
        int thread_sleep_from = AppController.Settings.BidsDelayFrom;
        int thread_sleep_to = AppController.Settings.BidsDelayTo;

        try
        {
            // Each flag is read from a per-account variable named prefix + account id + suffix. An
            // empty value keeps the default `true`. Any other value goes through
            // `Convert.ToBoolean`, which accepts `True` or `False` in any case and throws
            // otherwise. An invalid value ends the listing phase at the outer catch.
            bool sidebar_auto_followups_is_active = true;

            if (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61960656)).Value))
            {
                sidebar_auto_followups_is_active = (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61960656)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61960656)).Value));
            }

            bool sidebar_tab_update_is_active = true;

            // `sidebar_tab_update_is_active` decides whether the client message goes through the
            // regex replacement before it is typed. The matched template can overwrite it later.
            if (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955298)).Value))
            {
                sidebar_tab_update_is_active = (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955298)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955298)).Value));
            }

            bool ProhibitionSettingIsActive = true;

            // `ProhibitionSettingIsActive` is used only at the very end. When it is false and the
            // license feature is on, prospects saved during this pass are processed once more.
            if (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955280)).Value))
            {
                ProhibitionSettingIsActive = (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955280)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955280)).Value));
            }

            // Unlike the three flags above, this one defaults to `false`. Only when it is enabled
            // does the location check consult `GetProfileTitle`.
            bool autoOpenConnectInmail = false;

            if (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955286)).Value))
            {
                autoOpenConnectInmail = (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955286)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955286)).Value));
            }

            // The include list is split on commas and then on spaces, so phrases become single
            // words and empty pieces are kept. For example, "react, node js" becomes "react", "",
            // "node" and "js". The include loop skips the empty entries.
            var BudgetToInclude = VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955890)).Value;
            List<string> list_budgets_include = BudgetToInclude.Length > 0 ? BudgetToInclude.Split(new[] { ',' }).SelectMany(s => s.Split(new[] { ' ' })).ToList() : new List<string>();

            var allowedLocations = VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61938190)).Value;
            // There is no length guard here. An empty setting splits into a single empty string,
            // so `list_allowed_locations.Count` is 1, and the location check still runs with that
            // one empty term.
            List<string> list_allowed_locations = allowedLocations.Split(new[] { ',' }).SelectMany(s => s.Split(new[] { ' ' })).ToList();

            ActivityLog.AddStatus(StringTable.Lookup(-61955846));
            // `user` supplies the user name for both name fields of the pending-item payload sent
            // from the submit flow.
            AccountRecord2 user = AccountData.FindAccountById(a.AccountID);

            // Leaves only the first browser window open. Chrome is handled only when
            // `BrowserExePath` differs from a looked-up value. After closing the second handle,
            // the driver must be switched back explicitly, because it would otherwise still point
            // at the closed window.
            if (!AppController.BrowserExePath.Equals(StringTable.Lookup(-61945707)))
            {
                if (BrowserAutomation.ChromeBrowser != null)
                {
                    if (BrowserAutomation.ChromeBrowser.WindowHandles.Count > 1)
                    {
                        BrowserAutomation.ChromeBrowser.SwitchTo().Window(BrowserAutomation.ChromeBrowser.WindowHandles[1]);
                        BrowserAutomation.ChromeBrowser.Close();
                        BrowserAutomation.ChromeBrowser.SwitchTo().Window(BrowserAutomation.ChromeBrowser.WindowHandles[0]);
                    }
                }
            }

            if (BrowserAutomation.FirefoxBrowser != null)
            {
                if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
                {
                    BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
                    BrowserAutomation.FirefoxBrowser.Close();
                    BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
                }
            }

            // The excluded-word text is split first on newlines and then on spaces.
            // "crypto\ngambling site" gives "crypto", "gambling" and "site". With CRLF line
            // endings each word keeps a trailing CR, which the `Trim()` in the answer check
            // removes.
            string allowedBudgets = ProposalStore.GetExcludedWords(a.AccountID);

            // A single newline-free line yields just one entry. The comma-based split below
            // produces a list only when the text is not empty.
            List<string> accounts_allowed_budgets = allowedBudgets.Length > 0 ? allowedBudgets.Split(new[] { '\n' }).SelectMany(s => s.Split(new[] { ' ' })).ToList() : new List<string>();

            if (accounts_allowed_budgets.Count <= 0)
            {
                accounts_allowed_budgets = allowedBudgets.Length > 0 ? allowedBudgets.Split(new[] { ',' }).SelectMany(s => s.Split(new[] { ' ' })).ToList() : new List<string>();
            }

            // The whole listing phase runs only while `AppController.IsTracking` is true. This
            // method clears that flag when the browser does not land on the expected page.
            if (AppController.IsTracking)
            {
                AppController.SendUsageReport();

                // `templates4d` holds every stored keyword. It is handed to each prospect,
                // connection and matching call below, so all of them see the same snapshot for the
                // pass.
                var templates4d = KeywordRepository.GetAllKeywords();

                var sidebar_auto_commenting_is_active = false;
                if (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955939)).Value))
                {
                    sidebar_auto_commenting_is_active = (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955939)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61955939)).Value));
                }

                // `IsEnabledAutoSMS` is checked once per pass. It gates the prospect loops at the
                // start and end of this phase and is passed through to every `SaveProposal` call.
                bool IsEnabledAutoSMS = LicenseValidator.ValidateLicense(StringTable.Lookup(-61955907));

                if (IsEnabledAutoSMS)
                {
                    // `RetryCount` holds the latest proposal id from the previous pass. This list
                    // therefore contains proposals saved since then, and only those not yet marked
                    // `IsMessageSent` are processed.
                    List<ProposalRecord> phonenumbers = GetProposalsAfter(a.AccountID, RetryCount);
                    // `SMSTemplate` selects one of three modes. If it equals the default looked-up
                    // value, nothing more happens. If it equals a second looked-up value, every
                    // row of a fixed query is used. Any other value supplies a number of minutes
                    // or hours as an age limit.
                    string SMSTemplate = StringTable.Lookup(-61956007);

                    if (!String.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61956024)).Value))
                    {
                        SMSTemplate = VariableStore.GetVariableByName(StringTable.Lookup(-61956024)).Value;
                    }

                    foreach (ProposalRecord phonenumber in phonenumbers)
                    {
                        if (!phonenumber.IsMessageSent)
                        {
                            ProcessProspect(phonenumber, a, templates4d);
                        }
                    }

                    if (!SMSTemplate.Equals(StringTable.Lookup(-61956007)))
                    {
                        if (!SMSTemplate.Equals(StringTable.Lookup(-61956076)))
                        {
                            // The number is taken from the digits in the setting. A looked-up
                            // marker in the text means minutes; otherwise the number counts hours.
                            // For a value with 3 as its digits, the cutoff is 3 minutes or 3 hours
                            // before now.
                            int time_number = Convert.ToInt32(AppController.ExtractDigits(SMSTemplate));
                            DateTime dt = SMSTemplate.Contains(StringTable.Lookup(-61956092)) == false ? DateTime.Now.AddHours(-time_number) : DateTime.Now.AddMinutes(-time_number);
                            string date_checked = dt.ToString(AppController.DatabaseFileName);
                            // The formatted cutoff appears twice in the query, between looked-up
                            // fragments. It uses the same `DatabaseFileName` format as the
                            // follow-up query.
                            string sqlWithLastHours = StringTable.Lookup(-61956086) + date_checked + StringTable.Lookup(-61939005) + date_checked + StringTable.Lookup(-61955689);
                            SQLiteDataAdapter daWDWLH = new SQLiteDataAdapter(sqlWithLastHours, AppController.Database);
                            DataTable dsWDWLH = new DataTable();
                            daWDWLH.Fill(dsWDWLH);

                            // Nothing is logged or sent when the query returns no rows.
                            if (dsWDWLH.Rows.Count > 0)
                            {
                                // The status line shows the number of rows returned by the query.
                                // Proposals filtered out by the age check below are still part of
                                // that count.
                                string csDWLH = StringTable.Lookup(-61955737) + dsWDWLH.Rows.Count;
                                ActivityLog.AddStatus(csDWLH);
                                AppController.WaitWhileRunning(2);

                                int pbDWLH = 1;
                                List<ProposalRecord> proposalsWDWLH = new List<ProposalRecord>();
                                // Rows are first turned into proposals in a separate loop. A bad
                                // row is logged and dropped without affecting the sends, which
                                // start only after every row has been read.
                                foreach (DataRow hisMess in dsWDWLH.Rows)
                                {
                                    try
                                    {
                                        ProposalRecord pdr = FindProposalById(Convert.ToInt32(hisMess[StringTable.Lookup(-61939173)].ToString()));

                                        // Minute mode skips a proposal younger than `time_number`
                                        // minutes. Hour mode uses a different looked-up marker. If
                                        // the setting contains neither marker, proposals are kept
                                        // as the query returned them.
                                        if (SMSTemplate.Contains(StringTable.Lookup(-61956092)))
                                        {
                                            // Example: with `time_number` 30 in minute mode, a
                                            // proposal from 20 minutes ago is skipped and one from
                                            // 45 minutes ago is kept.
                                            DateTime dtWDWLH = DateTime.Parse(pdr.ProposalDate);
                                            if ((DateTime.Now - dtWDWLH).TotalMinutes < time_number)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (SMSTemplate.Contains(StringTable.Lookup(-61959021)))
                                        {
                                            DateTime dtWDWLH = DateTime.Parse(pdr.ProposalDate);
                                            if ((DateTime.Now - dtWDWLH).TotalHours < time_number)
                                            {
                                                continue;
                                            }
                                        }

                                        proposalsWDWLH.Add(pdr);
                                    }
                                    catch (System.Exception readException)
                                    {
                                        new ErrorLogger(readException, string.Empty);
                                    }
                                }

                                foreach (ProposalRecord pdr in proposalsWDWLH)
                                {
                                    try
                                    {
                                        // The progress text is the running counter followed by the
                                        // total number of query rows, joined by a looked-up
                                        // separator.
                                        string csDWLH2 = pbDWLH.ToString() + StringTable.Lookup(-61939157) + dsWDWLH.Rows.Count;
                                        ActivityLog.WriteProgress(csDWLH2);
                                        pbDWLH++;
                                        // Each send has its own try, so one failing connection
                                        // request is logged and the rest still run.
                                        SendConnectionRequest(pdr, a, templates4d);
                                        pbDWLH++;
                                    }
                                    catch (System.Exception sendException)
                                    {
                                        new ErrorLogger(sendException, string.Empty);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the second mode, the fixed looked-up query supplies rows with no
                            // time cutoff, and no per-proposal age check is applied.
                            SQLiteDataAdapter daWDWLH = new SQLiteDataAdapter(StringTable.Lookup(-61955813), AppController.Database);
                            DataTable dsWDWLH = new DataTable();
                            daWDWLH.Fill(dsWDWLH);

                            if (dsWDWLH.Rows.Count > 0)
                            {
                                string csDWLH = StringTable.Lookup(-61955737) + dsWDWLH.Rows.Count;
                                ActivityLog.AddStatus(csDWLH);
                                AppController.WaitWhileRunning(2);

                                int pbDWLH = 1;
                                List<ProposalRecord> proposalsWDWLH = new List<ProposalRecord>();
                                foreach (DataRow hisMess in dsWDWLH.Rows)
                                {
                                    try
                                    {
                                        ProposalRecord pdr = FindProposalById(Convert.ToInt32(hisMess[StringTable.Lookup(-61939173)].ToString()));
                                        proposalsWDWLH.Add(pdr);
                                    }
                                    catch (System.Exception readException)
                                    {
                                        new ErrorLogger(readException, string.Empty);
                                    }
                                }

                                foreach (ProposalRecord pdr in proposalsWDWLH)
                                {
                                    try
                                    {
                                        string csDWLH2 = pbDWLH.ToString() + StringTable.Lookup(-61939157) + dsWDWLH.Rows.Count;
                                        ActivityLog.WriteProgress(csDWLH2);
                                        pbDWLH++;
                                        SendConnectionRequest(pdr, a, templates4d);
                                        pbDWLH++;
                                    }
                                    catch (System.Exception sendException)
                                    {
                                        new ErrorLogger(sendException, string.Empty);
                                    }
                                }
                            }
                        }
                    }
                }

                // `RetryCount` is moved to the newest proposal id before the listing loop. The
                // prospect pass at the end of this method therefore sees exactly the proposals
                // saved during this listing run.
                RetryCount = FindLatestProposalId(a.AccountID);

                // This is a separate overload of `ProcessProposals` that takes the keyword
                // snapshot. It runs only when both the license feature and the per-account
                // auto-commenting flag are on.
                if (IsEnabledAutoSMS && sidebar_auto_commenting_is_active)
                {
                    ProcessProposals(a, templates4d);
                }

                ActivityLog.WriteHeader(StringTable.Lookup(-61955218));
                ActivityLog.AddStatus(string.Empty);

                // Navigates to the listing page, then checks the URL. If it lacks a looked-up
                // fragment, `IsTracking` is cleared and an empty list is returned. Later passes
                // skip the listing phase until something sets `IsTracking` again. This return
                // leaves `IsBusy` set and skips `UploadPendingProposals`.
                BrowserAutomation.NavigateTo(StringTable.Lookup(-61952346), 5, true);

                // Firefox is checked first. When both drivers exist, only Firefox's URL is
                // examined.
                if (BrowserAutomation.FirefoxBrowser != null)
                {
                    if (BrowserAutomation.FirefoxBrowser.Url.ToString().Contains(StringTable.Lookup(-61952416)) == false)
                    {
                        AppController.IsTracking = false;
                        return new List<Profile3>();
                    }
                }
                else if (BrowserAutomation.ChromeBrowser != null)
                {
                    if (BrowserAutomation.ChromeBrowser.Url.ToString().Contains(StringTable.Lookup(-61952416)) == false)
                    {
                        AppController.IsTracking = false;
                        return new List<Profile3>();
                    }
                }

                BrowserAutomation.DismissPopups();

                BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);

                // Clicks every tab-like element whose looked-up attribute, lowercased and trimmed,
                // equals or contains a looked-up value, for three rounds in total. After each
                // round the elements are found again, because clicks can re-render the page and
                // leave the old references stale.
                var submitProposalsPages = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);

                int pageAttempt = 0;
                while (pageAttempt < 3)
                {
                    foreach (var element in submitProposalsPages)
                    {
                        // Selenium's `GetAttribute` returns null for a missing attribute. The null
                        // check keeps `ToLower` from throwing on such elements.
                        if (element.GetAttribute(StringTable.Lookup(-61935996)) != null)
                        {
                            if (element.GetAttribute(StringTable.Lookup(-61935996)).ToLower().Trim().Equals(StringTable.Lookup(-61952488)) || element.GetAttribute(StringTable.Lookup(-61935996)).ToLower().Trim().Contains(StringTable.Lookup(-61952501)))
                            {
                                BrowserAutomation.ClickElement(element);
                                AppController.WaitWhileRunning(5);
                            }

                        }
                    }
                    pageAttempt++;
                    submitProposalsPages = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
                }

                BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);

                // Listing containers are found by one looked-up class, or by a second class when
                // the first finds none. Each container is passed to `ScrollThroughElements` before
                // the items are read.
                var proposalDivs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61937540), null);
                if (proposalDivs.Count <= 0)
                {
                    proposalDivs = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61952453), null);
                }

                foreach (var div in proposalDivs)
                {
                    IWebElement proposalFromDiv = div;
                    ScrollThroughElements(proposalFromDiv);
                }

                // The items are read again with the second class only, after scrolling. This list
                // drives everything below.
                var sidebar_all_submit_proposals = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61952453), null);

                if (sidebar_all_submit_proposals != null)
                {
                    foreach (var sidebar_single_submit_proposal in sidebar_all_submit_proposals)
                    {
                        // The container-level try logs a failure in finding items and moves on to
                        // the next container.
                        try
                        {
                            // Each element found by the looked-up tag inside a container is one
                            // listing to evaluate. `ToList` copies the elements before the loop
                            // starts.
                            var proposal_prospect_status = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), sidebar_single_submit_proposal);
                            if (proposal_prospect_status.Count > 0)
                            {
                                foreach (var ppstat in proposal_prospect_status.ToList<IWebElement>())
                                {
                                    // The per-item try isolates a single listing. Missing
                                    // elements, null texts and index mismatches are logged, and
                                    // the next listing is taken.
                                    try
                                    {
                                        // `consultation` starts from the account's setting and is
                                        // overwritten when a template is chosen. Its final value
                                        // decides whether the form's toggle is flipped before
                                        // submitting.
                                        bool consultation = a.Consultation;
                                        // `skipped` is set only by the excluded-word check, and it
                                        // also blocks the location and submit steps. `added`
                                        // records whether an include keyword matched.
                                        bool skipped = false;
                                        bool added = false;

                                        // Formats the looked-up script with 0 and the element's
                                        // vertical position less 150, then runs it in whichever
                                        // driver exists, Firefox first. For an element at Y 900,
                                        // the script receives 750. The same pattern appears before
                                        // each later click.
                                        string script = string.Format(StringTable.Lookup(-61934465), 0, ppstat.Location.Y - 150);
                                        if (BrowserAutomation.FirefoxBrowser != null)
                                        {
                                            BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                        }
                                        else
                                        {
                                            BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                        }

                                        AppController.WaitWhileRunning(2);

                                        // The native click is tried first. Any exception falls
                                        // back to `BrowserAutomation.ClickElement` rather than
                                        // ending the item.
                                        try
                                        {
                                            ppstat.Click();
                                        }
                                        catch (System.Exception)
                                        {
                                            BrowserAutomation.ClickElement(ppstat);
                                        }

                                        AppController.WaitWhileRunning(3);

                                        // The detail panel is found by a looked-up id. When it is
                                        // absent the item is left without any delay.
                                        IWebElement proposal_details = BrowserAutomation.FindElementById2(StringTable.Lookup(-61952472), null);

                                        if (proposal_details != null)
                                        {
                                            ProposalHolder holder = new ProposalHolder();

                                            // An item with no detail link is skipped at once, with
                                            // no delay and no record.
                                            var details_link = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952027), proposal_details);
                                            if (details_link == null)
                                            {
                                                continue;
                                            }

                                            // The job type is read by descending from a looked-up
                                            // class through two levels of a looked-up tag. If any
                                            // level is missing, reading `Text` throws, and the
                                            // per-item catch logs it.
                                            var tu_name = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952128), details_link);

                                            tu_name = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933766), tu_name);
                                            tu_name = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933766), tu_name);

                                            // `fp.ProposalURL` starts empty. It is filled only
                                            // after a form input yields an id, either in a dismiss
                                            // sequence or in the submit step.
                                            FoundProposal fp = new FoundProposal();
                                            fp.ProposalURL = string.Empty;
                                            fp.JobType = tu_name.Text.Trim();
                                            holder.Proposal = fp;
                                            SalesNavSearchItem searchItem = new SalesNavSearchItem();

                                            // Among elements of one looked-up class, the one whose
                                            // attribute contains a marker gives the client name.
                                            // The last such element wins. Text from the first
                                            // looked-up separator onward is cut, so "A<sep>B"
                                            // keeps only "A".
                                            var tu_name_el = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61952128), proposal_details);
                                            foreach (var el in tu_name_el)
                                            {
                                                if (el.GetAttribute(StringTable.Lookup(-61938691)) != null)
                                                {
                                                    if (el.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61952083)))
                                                    {
                                                        searchItem.Name = el.Text.Trim();

                                                        if (searchItem.Name.IndexOf(StringTable.Lookup(-61946391)) >= 0)
                                                        {
                                                            searchItem.Name = searchItem.Name.Substring(0, searchItem.Name.IndexOf(StringTable.Lookup(-61946391)));
                                                        }
                                                    }
                                                }
                                            }

                                            // A second looked-up class yields both title and
                                            // location, told apart by attribute markers and cut at
                                            // the same separator as the name.
                                            tu_name_el = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61952154), proposal_details);

                                            foreach (var el in tu_name_el)
                                            {
                                                if (el.GetAttribute(StringTable.Lookup(-61938691)) != null)
                                                {
                                                    if (el.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61952256)))
                                                    {
                                                        fp.Title = el.Text.Trim();
                                                        if (fp.Title.IndexOf(StringTable.Lookup(-61946391)) >= 0)
                                                        {
                                                            fp.Title = fp.Title.Substring(0, fp.Title.IndexOf(StringTable.Lookup(-61946391)));
                                                        }
                                                    }
                                                    else if (el.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61952826)))
                                                    {
                                                        searchItem.Location = el.Text.Trim();
                                                        if (searchItem.Location.IndexOf(StringTable.Lookup(-61946391)) >= 0)
                                                        {
                                                            searchItem.Location = searchItem.Location.Substring(0, searchItem.Location.IndexOf(StringTable.Lookup(-61946391)));
                                                        }
                                                    }
                                                }
                                            }

                                            // The profile id comes from the first link whose
                                            // attribute contains a marker, with a looked-up prefix
                                            // removed. The report payload below adds that prefix
                                            // back.
                                            var tu_name_el_link_profile = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), proposal_details);
                                            foreach (var el in tu_name_el_link_profile)
                                            {
                                                if (el.GetAttribute(StringTable.Lookup(-61938691)) != null)
                                                {
                                                    if (el.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61952876)))
                                                    {
                                                        searchItem.ProfileID = el.GetAttribute(StringTable.Lookup(-61939648)).Replace(StringTable.Lookup(-61947714), string.Empty);
                                                        break;
                                                    }
                                                }
                                            }

                                            // A listing without a profile id is skipped with no
                                            // delay and no record, before any keyword or question
                                            // filter runs.
                                            if (string.IsNullOrEmpty(searchItem.ProfileID))
                                            {
                                                continue;
                                            }

                                            // The include check is case-insensitive substring
                                            // matching of each non-empty word against the title.
                                            // The first hit sets `added`. For example, the word
                                            // "node" matches the title "Senior Node developer".
                                            foreach (var item in list_budgets_include)
                                            {
                                                string budget = item;

                                                if (!string.IsNullOrEmpty(budget))
                                                {
                                                    if (fp.Title.ToLower().Contains(budget.Trim().ToLower().Trim()))
                                                    {
                                                        added = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            // When no title hit occurs, `MatchesProfileKeywords`
                                            // gets a second chance to set `added` from the
                                            // listing's profile fields.
                                            if (list_budgets_include.Count > 0 && !added)
                                            {
                                                added = MatchesProfileKeywords(searchItem, list_budgets_include);
                                            }

                                            // The include filter applies only when the include
                                            // setting is non-empty. With no include words every
                                            // listing passes. Otherwise an unmatched listing is
                                            // dismissed, or only logged and delayed, depending on
                                            // `a.DontInterested`.
                                            if (!string.IsNullOrEmpty(BudgetToInclude))
                                            {
                                                if (!added)
                                                {
                                                    if (a.DontInterested)
                                                    {
                                                        ActivityLog.AddStatus(StringTable.Lookup(-61952856) + fp.Title);
                                                        AppController.WaitWhileRunning(2);
                                                        // Dismiss sequence, reused below. It first clicks
                                                        // the looked-up action element so the form input
                                                        // appears, and derives an id from that input. It
                                                        // then clicks the dismiss button, runs the position
                                                        // script, and picks the reason whose text equals a
                                                        // looked-up value.
                                                        var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                        if (btnDontIterested != null)
                                                        {
                                                            var dontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952995), proposal_details);
                                                            if (dontIterested != null)
                                                            {
                                                                BrowserAutomation.DismissPopups();
                                                                BrowserAutomation.ClickElement(dontIterested);
                                                                AppController.WaitWhileRunning(5);

                                                                var proposal_input = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);
                                                                if (proposal_input != null)
                                                                {
                                                                    // `GetAttribute` returns null for a missing
                                                                    // attribute, which is mapped to empty. An empty id
                                                                    // gives `ProposalURL` a fixed looked-up value
                                                                    // instead of the prefix, id and suffix form.
                                                                    string proposal_id = proposal_input.GetAttribute(StringTable.Lookup(-61952961)) != null ? proposal_input.GetAttribute(StringTable.Lookup(-61952961)) : string.Empty;
                                                                    if (!string.IsNullOrEmpty(proposal_id))
                                                                    {
                                                                        // The id is the attribute value with a looked-up
                                                                        // fragment removed and then passed through
                                                                        // `ExtractDigits`. The URL is a looked-up prefix,
                                                                        // that id and a looked-up suffix.
                                                                        proposal_id = proposal_id.Replace(StringTable.Lookup(-61952986), string.Empty);
                                                                        proposal_id = AppController.ExtractDigits(proposal_id);
                                                                        fp.ID = proposal_id;
                                                                        fp.ProposalURL = StringTable.Lookup(-61936391) + proposal_id + StringTable.Lookup(-61947788);
                                                                    }
                                                                    else
                                                                    {
                                                                        fp.ProposalURL = StringTable.Lookup(-61952590);
                                                                    }
                                                                }
                                                            }

                                                            BrowserAutomation.DismissPopups();
                                                            BrowserAutomation.ClickElement(btnDontIterested);
                                                            AppController.WaitWhileRunning(2);

                                                            script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                            if (BrowserAutomation.FirefoxBrowser != null)
                                                            {
                                                                BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                            }
                                                            else
                                                            {
                                                                BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                            }

                                                            AppController.WaitWhileRunning(2);

                                                            // Every element with the looked-up tag on the page
                                                            // is checked. The first one whose lowercased text
                                                            // equals the looked-up reason is clicked. If none
                                                            // matches, no reason is chosen and the item still
                                                            // ends.
                                                            foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                            {
                                                                if (reason.Text != null)
                                                                {
                                                                    if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                    {
                                                                        BrowserAutomation.ClickElement(reason);
                                                                        AppController.WaitWhileRunning(5);
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            // Each skipped listing waits a random time from the
                                                            // settings range, but only when the embedded form
                                                            // exists to show the countdown.
                                                            int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                            if (AppController.EmbedProcessingForm != null)
                                                            {
                                                                AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                            }

                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ActivityLog.AddStatus(StringTable.Lookup(-61952856) + fp.Title);
                                                        AppController.WaitWhileRunning(2);

                                                        int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                        if (AppController.EmbedProcessingForm != null)
                                                        {
                                                            AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                        }

                                                        continue;
                                                    }
                                                }
                                            }

                                            // Reaching this point means the listing passed the
                                            // include filter, or there was no include list.
                                            ActivityLog.AddStatus(StringTable.Lookup(-61952645) + fp.Title);
                                            AppController.WaitWhileRunning(1);

                                            // `tabUpdateFolderName` starts as a looked-up default.
                                            // It is replaced by the seniority answer or by the
                                            // joined option names when a template is matched that
                                            // way. Every `SaveProposal` call receives it.
                                            string tabUpdateFolderName = StringTable.Lookup(-61947154);
                                            string message = a.Template;
                                            string client_message = a.ClientMessage;
                                            // `ProcessOtherProposal` returns the templates that fit
                                            // this listing. When it returns none, the account's
                                            // own template is used. If that is empty too, the
                                            // listing is reported to the service and left without
                                            // a proposal.
                                            var auto_follow_who_declined = ProcessOtherProposal(a, templates4d, fp);

                                            if (auto_follow_who_declined.Count <= 0)
                                            {
                                                if (string.IsNullOrEmpty(message))
                                                {
                                                    try
                                                    {
                                                        // The report is posted only when `failedQueue` does
                                                        // not already hold this URL. The URL is added only
                                                        // after a completed upload and parse. If the post
                                                        // throws, nothing is queued and a later pass tries
                                                        // again.
                                                        if (!failedQueue.Contains(fp.ProposalURL))
                                                        {
                                                            WebClient wc = new WebClient();

                                                            NameValueCollection json_string = new NameValueCollection();
                                                            // The form fields carry the encoded stored key, the
                                                            // title, the URL, the job type, an empty field, the
                                                            // client name, the location, and the profile link
                                                            // rebuilt from its prefix. `UploadValues` posts them
                                                            // as URL-encoded form data.
                                                            json_string.Add(StringTable.Lookup(-61947780), CryptoHelper.Encrypt(AppController.ReadStoredKey()));
                                                            json_string.Add(StringTable.Lookup(-61956739), fp.Title);
                                                            json_string.Add(StringTable.Lookup(-61956767), fp.ProposalURL);
                                                            json_string.Add(StringTable.Lookup(-61958824), fp.JobType);
                                                            json_string.Add(StringTable.Lookup(-61939093), string.Empty);
                                                            json_string.Add(StringTable.Lookup(-61956833), searchItem.Name);
                                                            json_string.Add(StringTable.Lookup(-61956850), searchItem.Location);
                                                            json_string.Add(StringTable.Lookup(-61956807), StringTable.Lookup(-61947714) + searchItem.ProfileID);
                                                            // `SecurityProtocol` and `Expect100Continue` are
                                                            // process-wide `ServicePointManager` settings.
                                                            // Setting them here affects every later `WebClient`
                                                            // request in the process.
                                                            ServicePointManager.Expect100Continue = true;
                                                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                                                            AppController.ServiceUrl = LicenseFacade.GetToken();
                                                            // The endpoint is rebuilt on every report from
                                                            // `LicenseFacade.GetToken()` and a looked-up path.
                                                            // Both shared statics are overwritten each time.
                                                            LicenseFacade.sharedToken = AppController.ServiceUrl + StringTable.Lookup(-61957422);

                                                            string responseText = Encoding.UTF8.GetString(wc.UploadValues(LicenseFacade.sharedToken, json_string));
                                                            using (MemoryStream responseStream = new MemoryStream(Encoding.UTF8.GetBytes(responseText)))
                                                            {
                                                                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ValidationResponse));
                                                                ValidationResponse validation = (ValidationResponse)serializer.ReadObject(responseStream);
                                                                // The reply is parsed into `ValidationResponse` with
                                                                // `DataContractJsonSerializer`. When `IsValidated`
                                                                // is false, the raw reply text is logged as an
                                                                // exception message. A reply that cannot be parsed
                                                                // throws into the catch below.
                                                                if (!validation.IsValidated)
                                                                {
                                                                    new ErrorLogger(new Exception(responseText), string.Empty);
                                                                }
                                                            }

                                                            failedQueue.Add(fp.ProposalURL);
                                                        }
                                                    }
                                                    catch (System.Exception uploadException)
                                                    {
                                                        new ErrorLogger(uploadException, string.Empty);
                                                    }

                                                    ActivityLog.AddStatus(StringTable.Lookup(-61952737) + fp.Title + StringTable.Lookup(-61946652) + fp.JobType);
                                                    AppController.WaitWhileRunning(2);

                                                    // With `DontInterested` on and the dismiss button
                                                    // present, the listing is dismissed with the reason
                                                    // and saved as neither submitted nor mailed. With
                                                    // `DontInterested` off, nothing is saved.
                                                    if (a.DontInterested)
                                                    {
                                                        var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                        if (btnDontIterested != null)
                                                        {
                                                            BrowserAutomation.DismissPopups();
                                                            BrowserAutomation.ClickElement(btnDontIterested);
                                                            AppController.WaitWhileRunning(5);

                                                            script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                            if (BrowserAutomation.FirefoxBrowser != null)
                                                            {
                                                                BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                            }
                                                            else
                                                            {
                                                                BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                            }

                                                            AppController.WaitWhileRunning(2);

                                                            foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                            {
                                                                if (reason.Text != null)
                                                                {
                                                                    if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                    {
                                                                        BrowserAutomation.ClickElement(reason);
                                                                        AppController.WaitWhileRunning(5);
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            SaveProposal(a.AccountID, fp.Title, fp.JobType, fp.ProposalURL, message, searchItem, a.Consultation, false, false, tabUpdateFolderName, IsEnabledAutoSMS);
                                                        }
                                                    }

                                                    int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                    if (AppController.EmbedProcessingForm != null)
                                                    {
                                                        AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                    }

                                                    continue;
                                                }

                                                // When the account has its own template, it is
                                                // wrapped as the only candidate. The seniority and
                                                // question logic below then treats it like a matched
                                                // template.
                                                ClientMessageInfo pm = new ClientMessageInfo();
                                                pm.Message = message;
                                                pm.ClientMessage = a.ClientMessage;
                                                // Seniority comes from a per-account variable. When
                                                // that is empty, it becomes every option name joined
                                                // with a looked-up separator, which lets the
                                                // candidate accept any seniority answer.
                                                pm.Seniority = VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + a.AccountID.ToString() + StringTable.Lookup(-61952731)).Value;

                                                if (string.IsNullOrEmpty(pm.Seniority))
                                                {
                                                    pm.Seniority = string.Join(StringTable.Lookup(-61945477), KeywordRepository.GetOptionNames().ToList().Select(s => s).ToArray());
                                                }

                                                // These flags copy the current per-account settings.
                                                // A candidate chosen below writes its own values
                                                // back into the same locals.
                                                pm.ReplaceTemplateBreak = sidebar_auto_followups_is_active;
                                                pm.ReplaceMessageBreak = sidebar_tab_update_is_active;
                                                pm.Consultation = consultation;

                                                auto_follow_who_declined.Add(pm);
                                            }

                                            // Screening questions and answers are collected into
                                            // parallel lists by attribute markers. The code then
                                            // assumes `questions[i]` and `answers[i]` belong
                                            // together, and an index past the end of `answers`
                                            // throws.
                                            List<IWebElement> questions = new List<IWebElement>();
                                            List<IWebElement> answers = new List<IWebElement>();
                                            List<IWebElement> ppqs;

                                            if (proposal_details != null)
                                            {
                                                ppqs = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61953324), proposal_details);
                                            }
                                            else
                                            {
                                                ppqs = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61953324), null);
                                            }

                                            foreach (var et in ppqs)
                                            {
                                                if (et.GetAttribute(StringTable.Lookup(-61938691)) != null)
                                                {
                                                    if (et.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61953316)) || et.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61953379)))
                                                    {
                                                        questions.Add(et);
                                                    }
                                                    else if (et.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61953442)))
                                                    {
                                                        answers.Add(et);
                                                    }
                                                    else if (et.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61953518)))
                                                    {
                                                        answers.Add(et);
                                                    }
                                                }
                                            }

                                            // If the detail panel holds no questions, every
                                            // element of another looked-up tag on the whole page
                                            // is taken as a question. The same page-wide fallback
                                            // is applied to answers.
                                            if (questions.Count <= 0)
                                            {
                                                ppqs = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61953504), null);

                                                foreach (var et in ppqs)
                                                {
                                                    if (et.GetAttribute(StringTable.Lookup(-61938691)) != null)
                                                    {
                                                        questions.Add(et);
                                                    }
                                                }
                                            }

                                            if (answers.Count <= 0)
                                            {
                                                ppqs = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61953065), null);

                                                foreach (var et in ppqs)
                                                {
                                                    if (et.GetAttribute(StringTable.Lookup(-61938691)) != null)
                                                    {
                                                        answers.Add(et);
                                                    }
                                                }
                                            }

                                            // Template selection walks the candidates in order and
                                            // stops at the first one chosen, because
                                            // `found_answer` breaks the outer loop.
                                            if (auto_follow_who_declined.Count > 0)
                                            {
                                                bool matchedQuestion = false;
                                                bool found_answer = false;

                                                foreach (ClientMessageInfo p in auto_follow_who_declined)
                                                {
                                                    if (found_answer == true) break;

                                                    if (!string.IsNullOrEmpty(p.Seniority))
                                                    {
                                                        // The candidate's seniority list is split on commas
                                                        // and spaces, keeping empty pieces. For example, "A,
                                                        // B, C" becomes "A", "", "B", "", "C", which is 5
                                                        // entries.
                                                        List<string> list_p_seniority = p.Seniority.Split(new[] { ',' }).SelectMany(s => s.Split(new[] { ' ' })).ToList();

                                                        try
                                                        {
                                                            // Records on `searchItem` the answer paired with the
                                                            // last question containing the looked-up seniority
                                                            // text. An index error is logged, and selection
                                                            // still continues.
                                                            for (int i6 = 0; i6 < questions.Count; i6++)
                                                            {
                                                                if (questions[i6].Text.Trim().Contains(StringTable.Lookup(-61953058)))
                                                                {
                                                                    searchItem.Seniority = answers[i6].Text.Trim();
                                                                }
                                                            }
                                                        }
                                                        catch (System.Exception seniorityException)
                                                        {
                                                            new ErrorLogger(seniorityException, string.Empty);
                                                        }

                                                        // Seniority matching is attempted only when the
                                                        // candidate's list has fewer than 6 entries, empty
                                                        // pieces included. "A, B, C" (5 entries) qualifies,
                                                        // while "A, B, C, D" (7 entries) does not and falls
                                                        // through to the later rules.
                                                        if (list_p_seniority.Count < 6)
                                                        {
                                                            for (int i2w = 0; i2w < questions.Count; i2w++)
                                                            {
                                                                if (found_answer) break;

                                                                if (questions[i2w].Text.Trim().Contains(StringTable.Lookup(-61953058)))
                                                                {
                                                                    // A seniority question was found, so
                                                                    // `matchedQuestion` is set. The answer is normalized
                                                                    // the same way as the seniority lists: split on
                                                                    // commas and spaces, then joined with the looked-up
                                                                    // separator. `MatchesTrimmedSeniority` then picks
                                                                    // the first candidate whose seniority fits that
                                                                    // normalized answer.
                                                                    var matcher = new SeniorityMatcher();

                                                                    matchedQuestion = true;
                                                                    matcher.Seniority = answers[i2w].Text.Trim();

                                                                    if (!string.IsNullOrEmpty(matcher.Seniority))
                                                                    {
                                                                        // The raw answer text, before normalization, becomes
                                                                        // the folder name passed to `SaveProposal`.
                                                                        tabUpdateFolderName = matcher.Seniority;
                                                                    }

                                                                    string[] senrarray = matcher.Seniority.Split(new[] { ',' });
                                                                    List<string> sen_array = senrarray.SelectMany(s => s.Split(new[] { ' ' })).ToList();
                                                                    matcher.Seniority = string.Join(StringTable.Lookup(-61945477), sen_array.ToList().Select(s => s).ToArray());
                                                                    ClientMessageInfo pm = auto_follow_who_declined.Where(matcher.MatchesTrimmedSeniority).FirstOrDefault();

                                                                    if (pm == null)
                                                                    {
                                                                        // When no candidate fits the whole answer, the
                                                                        // current candidate `p` is chosen as soon as any
                                                                        // single answer word appears in its seniority list.
                                                                        // The message, client message (only if non-empty)
                                                                        // and three flags are then copied from `p`.
                                                                        if (!p.DeclineExcluded)
                                                                        {
                                                                            foreach (string answerWord in sen_array)
                                                                            {
                                                                                if (!found_answer)
                                                                                {
                                                                                    if (list_p_seniority.Contains(answerWord.Trim()))
                                                                                    {
                                                                                        message = p.Message;

                                                                                        if (!string.IsNullOrEmpty(p.ClientMessage))
                                                                                        {
                                                                                            client_message = p.ClientMessage;
                                                                                        }

                                                                                        sidebar_auto_followups_is_active = p.ReplaceTemplateBreak;
                                                                                        sidebar_tab_update_is_active = p.ReplaceMessageBreak;
                                                                                        consultation = p.Consultation;

                                                                                        found_answer = true;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // With `DeclineExcluded` set, the option names
                                                                            // missing from `p`'s list are treated as forbidden.
                                                                            // For example, with options A, B, C and `p` listing
                                                                            // A, B, C is forbidden. An answer "A, C" rejects
                                                                            // `p`, while "A" accepts it through the same word
                                                                            // check.
                                                                            List<string> list_hold = KeywordRepository.GetOptionNames();
                                                                            List<string> list_none = new List<string>();

                                                                            foreach (string list_item in list_hold)
                                                                            {
                                                                                if (!list_p_seniority.Contains(list_item))
                                                                                {
                                                                                    list_none.Add(list_item);
                                                                                }
                                                                            }

                                                                            bool exists_answer = false;
                                                                            foreach (string list_item in list_none)
                                                                            {
                                                                                if (sen_array.Contains(list_item.Trim()))
                                                                                {
                                                                                    exists_answer = true;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            if (!exists_answer)
                                                                            {
                                                                                foreach (string answerWord in sen_array)
                                                                                {
                                                                                    if (!found_answer)
                                                                                    {
                                                                                        if (list_p_seniority.Contains(answerWord.Trim()))
                                                                                        {
                                                                                            message = p.Message;

                                                                                            if (!string.IsNullOrEmpty(p.ClientMessage))
                                                                                            {
                                                                                                client_message = p.ClientMessage;
                                                                                            }

                                                                                            sidebar_auto_followups_is_active = p.ReplaceTemplateBreak;
                                                                                            sidebar_tab_update_is_active = p.ReplaceMessageBreak;
                                                                                            consultation = p.Consultation;

                                                                                            found_answer = true;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A candidate matched by the predicate is used only
                                                                        // when its seniority equals the normalized answer
                                                                        // exactly. The message is then taken from that
                                                                        // match. The client message and the three flags are
                                                                        // still taken from the loop's current candidate `p`.
                                                                        if (matcher.Seniority.Equals(pm.Seniority))
                                                                        {
                                                                            message = pm.Message;

                                                                            if (!string.IsNullOrEmpty(p.ClientMessage))
                                                                            {
                                                                                client_message = p.ClientMessage;
                                                                            }

                                                                            sidebar_auto_followups_is_active = p.ReplaceTemplateBreak;
                                                                            sidebar_tab_update_is_active = p.ReplaceMessageBreak;
                                                                            consultation = p.Consultation;

                                                                            found_answer = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // When no template was chosen through seniority,
                                                // `KeywordMatcher` is tried with every option name
                                                // joined together. The first candidate it accepts
                                                // supplies the message, settings and folder name.
                                                if (!found_answer)
                                                {
                                                    var keywordMatcher = new KeywordMatcher();

                                                    keywordMatcher.Seniority = string.Join(StringTable.Lookup(-61945477), KeywordRepository.GetOptionNames().Select(s => s).ToArray()).Trim();
                                                    ClientMessageInfo pm5 = auto_follow_who_declined.Where(keywordMatcher.MatchesSeniority).FirstOrDefault();

                                                    if (pm5 != null)
                                                    {
                                                        message = pm5.Message;

                                                        if (!string.IsNullOrEmpty(pm5.ClientMessage))
                                                        {
                                                            client_message = pm5.ClientMessage;
                                                        }

                                                        sidebar_auto_followups_is_active = pm5.ReplaceTemplateBreak;
                                                        sidebar_tab_update_is_active = pm5.ReplaceMessageBreak;
                                                        consultation = pm5.Consultation;
                                                        tabUpdateFolderName = keywordMatcher.Seniority;

                                                        found_answer = true;
                                                    }
                                                }

                                                // Question filters run only when no seniority
                                                // question was found. For each candidate, the stored
                                                // filters of its `KeywordID` are compared with the
                                                // listing's questions by case-insensitive, trimmed
                                                // equality. Here `matchedQuestion` means the listing
                                                // failed a filter.
                                                if (!matchedQuestion)
                                                {
                                                    bool hasQAnswer = false;
                                                    foreach (ClientMessageInfo fpc in auto_follow_who_declined)
                                                    {
                                                        if (!matchedQuestion)
                                                        {
                                                            List<ProjectDetailFilter> ptf = QuestionRepository.GetQuestionsByTemplate(fpc.KeywordID);
                                                            foreach (ProjectDetailFilter qa in ptf)
                                                            {
                                                                if (!matchedQuestion)
                                                                {
                                                                    for (int i7 = 0; i7 < questions.Count; i7++)
                                                                    {
                                                                        if (!matchedQuestion)
                                                                        {
                                                                            if (questions[i7].Text.Trim().ToLower().Equals(qa.Question.Trim().ToLower()))
                                                                            {
                                                                                hasQAnswer = true;
                                                                                string[] qarray = qa.Answer.Split(new[] { ',' });
                                                                                var list_answers = qarray.SelectMany(s => s.Split(new[] { ' ' })).ToList();

                                                                                string pAnswer = answers[i7].Text.Trim().ToLower();
                                                                                foreach (string expected in list_answers)
                                                                                {
                                                                                    if (qa.FilterTypeID == 2)
                                                                                    {
                                                                                        if (pAnswer.Contains(expected.ToLower().Trim()))
                                                                                        {
                                                                                            matchedQuestion = true;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (pAnswer.Length > qa.Answer.Trim().Length)
                                                                                        {
                                                                                            if (pAnswer.Contains(qa.Answer.ToLower().Trim()) == false)
                                                                                            {
                                                                                                matchedQuestion = true;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (!qa.Answer.ToLower().Trim().Contains(pAnswer))
                                                                                            {
                                                                                                matchedQuestion = true;
                                                                                                break;
                                                                                            }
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
                                                                else
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    // When a filter question was present and failed, the
                                                    // listing is always skipped, unless the `Counter`
                                                    // account is in `CandidateNames`. It is dismissed
                                                    // and saved only when `DontInterested` is on and the
                                                    // dismiss button exists; otherwise it is only
                                                    // delayed.
                                                    if (hasQAnswer)
                                                    {
                                                        if (matchedQuestion && !CandidateNames.Contains(AccountData.FindAccountById(AppController.Counter).UserName))
                                                        {
                                                            if (a.DontInterested)
                                                            {
                                                                var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                                if (btnDontIterested != null)
                                                                {
                                                                    var dontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952995), proposal_details);
                                                                    if (dontIterested != null)
                                                                    {
                                                                        BrowserAutomation.DismissPopups();
                                                                        BrowserAutomation.ClickElement(dontIterested);
                                                                        AppController.WaitWhileRunning(5);

                                                                        var proposal_input = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);
                                                                        if (proposal_input != null)
                                                                        {
                                                                            string proposal_id = proposal_input.GetAttribute(StringTable.Lookup(-61952961)) != null ? proposal_input.GetAttribute(StringTable.Lookup(-61952961)) : string.Empty;
                                                                            if (!string.IsNullOrEmpty(proposal_id))
                                                                            {
                                                                                proposal_id = proposal_id.Replace(StringTable.Lookup(-61952986), string.Empty);
                                                                                proposal_id = AppController.ExtractDigits(proposal_id);
                                                                                fp.ID = proposal_id;
                                                                                fp.ProposalURL = StringTable.Lookup(-61936391) + proposal_id + StringTable.Lookup(-61947788);
                                                                            }
                                                                            else
                                                                            {
                                                                                fp.ProposalURL = StringTable.Lookup(-61952590);
                                                                            }
                                                                        }
                                                                    }

                                                                    BrowserAutomation.DismissPopups();
                                                                    // This sequence uses the native `Click()` with no
                                                                    // fallback. A click exception goes to the per-item
                                                                    // catch instead of being retried.
                                                                    btnDontIterested.Click();
                                                                    AppController.WaitWhileRunning(5);

                                                                    script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                    if (BrowserAutomation.FirefoxBrowser != null)
                                                                    {
                                                                        BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                    }
                                                                    else
                                                                    {
                                                                        BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                    }

                                                                    AppController.WaitWhileRunning(2);

                                                                    foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                    {
                                                                        if (reason.Text != null)
                                                                        {
                                                                            if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                            {
                                                                                reason.Click();
                                                                                AppController.WaitWhileRunning(5);
                                                                                break;
                                                                            }
                                                                        }
                                                                    }

                                                                    // Saved as neither submitted nor mailed. `message`
                                                                    // is stored before its template tokens are replaced,
                                                                    // because token replacement happens only further
                                                                    // down.
                                                                    SaveProposal(a.AccountID, fp.Title, fp.JobType, fp.ProposalURL, message, searchItem, consultation, false, false, tabUpdateFolderName, IsEnabledAutoSMS);

                                                                    if (AppController.EmbedProcessingForm != null)
                                                                    {
                                                                        // This path writes its status straight to the
                                                                        // embedded form's `StatusText` instead of through
                                                                        // `ActivityLog`.
                                                                        AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                    }
                                                                    AppController.WaitWhileRunning(2);

                                                                    int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                    if (AppController.EmbedProcessingForm != null)
                                                                    {
                                                                        AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                    }

                                                                    continue;
                                                                }

                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                }
                                                                AppController.WaitWhileRunning(2);

                                                                int skipDelay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.ShowCountdownSeconds(skipDelay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                }

                                                                continue;
                                                            }

                                                            if (AppController.EmbedProcessingForm != null)
                                                            {
                                                                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                            }
                                                            AppController.WaitWhileRunning(2);

                                                            int waitDelay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                            if (AppController.EmbedProcessingForm != null)
                                                            {
                                                                AppController.ShowCountdownSeconds(waitDelay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                            }

                                                            continue;
                                                        }
                                                    }
                                                }

                                                // A seniority question was found, but no template
                                                // fit its answer. The listing is skipped the same
                                                // way a failed filter question is skipped. Accounts
                                                // in `CandidateNames` bypass this and continue with
                                                // no template.
                                                if (matchedQuestion && !CandidateNames.Contains(AccountData.FindAccountById(AppController.Counter).UserName))
                                                {
                                                    if (!found_answer)
                                                    {
                                                        if (a.DontInterested)
                                                        {
                                                            var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                            if (btnDontIterested != null)
                                                            {
                                                                var dontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952995), proposal_details);
                                                                if (dontIterested != null)
                                                                {
                                                                    BrowserAutomation.DismissPopups();
                                                                    BrowserAutomation.ClickElement(dontIterested);
                                                                    AppController.WaitWhileRunning(5);

                                                                    var proposal_input = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);
                                                                    if (proposal_input != null)
                                                                    {
                                                                        string proposal_id = proposal_input.GetAttribute(StringTable.Lookup(-61952961)) != null ? proposal_input.GetAttribute(StringTable.Lookup(-61952961)) : string.Empty;
                                                                        if (!string.IsNullOrEmpty(proposal_id))
                                                                        {
                                                                            proposal_id = proposal_id.Replace(StringTable.Lookup(-61952986), string.Empty);
                                                                            proposal_id = AppController.ExtractDigits(proposal_id);
                                                                            fp.ID = proposal_id;
                                                                            fp.ProposalURL = StringTable.Lookup(-61936391) + proposal_id + StringTable.Lookup(-61947788);
                                                                        }
                                                                        else
                                                                        {
                                                                            fp.ProposalURL = StringTable.Lookup(-61952590);
                                                                        }
                                                                    }
                                                                }

                                                                BrowserAutomation.DismissPopups();
                                                                BrowserAutomation.ClickElement(btnDontIterested);
                                                                AppController.WaitWhileRunning(5);

                                                                script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                if (BrowserAutomation.FirefoxBrowser != null)
                                                                {
                                                                    BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                }
                                                                else
                                                                {
                                                                    BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                }

                                                                AppController.WaitWhileRunning(2);

                                                                foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                {
                                                                    if (reason.Text != null)
                                                                    {
                                                                        if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                        {
                                                                            BrowserAutomation.ClickElement(reason);
                                                                            AppController.WaitWhileRunning(5);
                                                                            break;
                                                                        }
                                                                    }
                                                                }

                                                                SaveProposal(a.AccountID, fp.Title, fp.JobType, fp.ProposalURL, message, searchItem, consultation, false, false, tabUpdateFolderName, IsEnabledAutoSMS);

                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                }
                                                                AppController.WaitWhileRunning(2);

                                                                int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                }

                                                                continue;
                                                            }

                                                            if (AppController.EmbedProcessingForm != null)
                                                            {
                                                                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                            }
                                                            AppController.WaitWhileRunning(2);

                                                            int skipDelay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                            if (AppController.EmbedProcessingForm != null)
                                                            {
                                                                AppController.ShowCountdownSeconds(skipDelay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                            }

                                                            continue;
                                                        }

                                                        if (AppController.EmbedProcessingForm != null)
                                                        {
                                                            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                        }
                                                        AppController.WaitWhileRunning(2);

                                                        int waitDelay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                        if (AppController.EmbedProcessingForm != null)
                                                        {
                                                            AppController.ShowCountdownSeconds(waitDelay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                        }

                                                        continue;
                                                    }
                                                }
                                            }

                                            // `isEmpty` becomes true when any question contains
                                            // the looked-up seniority text. Only listings without
                                            // such a question may fall back to keyword matching.
                                            bool isEmpty = false;
                                            for (int i8 = 0; i8 < questions.Count; i8++)
                                            {
                                                if (questions[i8].Text.Trim().Contains(StringTable.Lookup(-61953058)))
                                                {
                                                    isEmpty = true;
                                                    break;
                                                }
                                            }

                                            if (string.IsNullOrEmpty(message) && auto_follow_who_declined.Count > 0 && !isEmpty)
                                            {
                                                // `holder.MatchesKeywords` sees the listing through
                                                // `holder.Proposal`. Unlike the other branches, the
                                                // chosen client message replaces the current one
                                                // even when it is empty.
                                                ClientMessageInfo pm = auto_follow_who_declined.Where(holder.MatchesKeywords).FirstOrDefault();
                                                if (pm != null)
                                                {
                                                    message = pm.Message;
                                                    client_message = pm.ClientMessage;
                                                    consultation = pm.Consultation;
                                                }
                                            }

                                            if (searchItem != null)
                                            {
                                                // Template tokens are filled using the client name.
                                                // The loop below then removes every leading
                                                // occurrence of a looked-up character, one at a
                                                // time.
                                                message = AppController.ReplaceTemplateTokens(searchItem.Name, message);
                                            }
                                            else
                                            {
                                                message = AppController.ReplaceTemplateTokens(string.Empty, message);
                                            }

                                            while (message.StartsWith(StringTable.Lookup(-61942334)))
                                            {
                                                message = message.Substring(1);
                                            }

                                            // Each answer is searched for every excluded word,
                                            // case-insensitively, after the word is trimmed and a
                                            // looked-up fragment is removed. For example, "crypto"
                                            // excludes "We pay in Crypto". The first hit sets
                                            // `skipped`, which ends both loops and blocks the
                                            // steps below.
                                            if (accounts_allowed_budgets.Count > 0)
                                            {
                                                if (answers != null)
                                                {
                                                    foreach (IWebElement para in answers)
                                                    {
                                                        if (!skipped)
                                                        {
                                                            foreach (string word in accounts_allowed_budgets)
                                                            {
                                                                if (!string.IsNullOrEmpty(word))
                                                                {
                                                                    if (para.Text.ToLower().Trim().Contains(word.Trim().Replace(StringTable.Lookup(-61946391), string.Empty).ToLower().Trim()))
                                                                    {
                                                                        if (a.DontInterested)
                                                                        {
                                                                            var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                                            if (btnDontIterested != null)
                                                                            {
                                                                                var dontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952995), proposal_details);
                                                                                if (dontIterested != null)
                                                                                {
                                                                                    BrowserAutomation.DismissPopups();
                                                                                    BrowserAutomation.ClickElement(dontIterested);
                                                                                    AppController.WaitWhileRunning(5);

                                                                                    var proposal_input = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);
                                                                                    if (proposal_input != null)
                                                                                    {
                                                                                        string proposal_id = proposal_input.GetAttribute(StringTable.Lookup(-61952961)) != null ? proposal_input.GetAttribute(StringTable.Lookup(-61952961)) : string.Empty;
                                                                                        if (!string.IsNullOrEmpty(proposal_id))
                                                                                        {
                                                                                            proposal_id = proposal_id.Replace(StringTable.Lookup(-61952986), string.Empty);
                                                                                            proposal_id = AppController.ExtractDigits(proposal_id);
                                                                                            fp.ID = proposal_id;
                                                                                            fp.ProposalURL = StringTable.Lookup(-61936391) + proposal_id + StringTable.Lookup(-61947788);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            fp.ProposalURL = StringTable.Lookup(-61952590);
                                                                                        }
                                                                                    }
                                                                                }

                                                                                BrowserAutomation.DismissPopups();

                                                                                // In this sequence the position script runs before
                                                                                // the dismiss button is clicked, while the others
                                                                                // run it after. The status also goes through
                                                                                // `ActivityLog` here.
                                                                                script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                                if (BrowserAutomation.FirefoxBrowser != null)
                                                                                {
                                                                                    BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                                }
                                                                                else
                                                                                {
                                                                                    BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                                }

                                                                                AppController.WaitWhileRunning(2);

                                                                                ActivityLog.AddStatus(StringTable.Lookup(-61953029) + fp.Title);

                                                                                BrowserAutomation.ClickElement(btnDontIterested);
                                                                                AppController.WaitWhileRunning(2);

                                                                                foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                                {
                                                                                    if (reason.Text != null)
                                                                                    {
                                                                                        if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                                        {
                                                                                            BrowserAutomation.ClickElement(reason);
                                                                                            AppController.WaitWhileRunning(5);
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // The excluded-word path saves the listing as
                                                                                // neither submitted nor mailed, then sets `skipped`
                                                                                // instead of using `continue`. The `!skipped` guard
                                                                                // below keeps the location and submit steps from
                                                                                // running.
                                                                                SaveProposal(a.AccountID, fp.Title, fp.JobType, fp.ProposalURL, message, searchItem, consultation, false, false, tabUpdateFolderName, IsEnabledAutoSMS);

                                                                                int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                                if (AppController.EmbedProcessingForm != null)
                                                                                {
                                                                                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                                }

                                                                                skipped = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Without `DontInterested`, an excluded listing is
                                                                            // only delayed and marked skipped. Nothing is saved
                                                                            // and nothing is clicked.
                                                                            if (AppController.EmbedProcessingForm != null)
                                                                            {
                                                                                ActivityLog.AddStatus(StringTable.Lookup(-61953029) + fp.Title);
                                                                            }

                                                                            AppController.WaitWhileRunning(2);

                                                                            int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                            if (AppController.EmbedProcessingForm != null)
                                                                            {
                                                                                AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                            }

                                                                            skipped = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (!skipped)
                                            {
                                                // The location check runs only when the listing has
                                                // a location. A listing without one goes straight to
                                                // the submit step.
                                                if (!string.IsNullOrEmpty(searchItem.Location))
                                                {
                                                    if (list_allowed_locations.Count > 0)
                                                    {
                                                        // `IsKeywordsMatching` compares the location with the
                                                        // allowed terms. A mismatch shows the location, then
                                                        // dismisses the listing or only delays it, depending
                                                        // on `DontInterested`.
                                                        if (!IsKeywordsMatching(list_allowed_locations, searchItem.Location))
                                                        {
                                                            if (AppController.EmbedProcessingForm != null)
                                                            {
                                                                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61939189) + searchItem.Location;
                                                                AppController.WaitWhileRunning(2);
                                                            }

                                                            if (a.DontInterested)
                                                            {
                                                                var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                                if (btnDontIterested != null)
                                                                {
                                                                    BrowserAutomation.DismissPopups();
                                                                    BrowserAutomation.ClickElement(btnDontIterested);
                                                                    AppController.WaitWhileRunning(5);

                                                                    script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                    if (BrowserAutomation.FirefoxBrowser != null)
                                                                    {
                                                                        BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                    }
                                                                    else
                                                                    {
                                                                        BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                    }

                                                                    AppController.WaitWhileRunning(2);

                                                                    foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                    {
                                                                        if (reason.Text != null)
                                                                        {
                                                                            if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                            {
                                                                                BrowserAutomation.ClickElement(reason);
                                                                                AppController.WaitWhileRunning(5);
                                                                                break;
                                                                            }
                                                                        }
                                                                    }

                                                                    if (AppController.EmbedProcessingForm != null)
                                                                    {
                                                                        AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                        AppController.WaitWhileRunning(2);
                                                                    }

                                                                    int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                    if (AppController.EmbedProcessingForm != null)
                                                                    {
                                                                        AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                    }

                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                    AppController.WaitWhileRunning(2);
                                                                }

                                                                int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                }

                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // When the listed location matches,
                                                            // `autoOpenConnectInmail` is on, and the allowed
                                                            // list lacks a looked-up term, a second location
                                                            // from `GetProfileTitle` must match as well. A match
                                                            // replaces `searchItem.Location` with that second
                                                            // location.
                                                            if (autoOpenConnectInmail && !list_allowed_locations.Contains(StringTable.Lookup(-61953135)))
                                                            {
                                                                var locationFromMessage = GetProfileTitle(searchItem);

                                                                if (!string.IsNullOrEmpty(locationFromMessage))
                                                                {
                                                                    if (!IsKeywordsMatching(list_allowed_locations, locationFromMessage))
                                                                    {
                                                                        if (AppController.EmbedProcessingForm != null)
                                                                        {
                                                                            AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61939189) + locationFromMessage;
                                                                            AppController.WaitWhileRunning(2);
                                                                        }

                                                                        if (a.DontInterested)
                                                                        {
                                                                            var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);

                                                                            if (btnDontIterested != null)
                                                                            {
                                                                                BrowserAutomation.DismissPopups();
                                                                                BrowserAutomation.ClickElement(btnDontIterested);
                                                                                AppController.WaitWhileRunning(5);

                                                                                script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                                if (BrowserAutomation.FirefoxBrowser != null)
                                                                                {
                                                                                    BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                                }
                                                                                else
                                                                                {
                                                                                    BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                                }

                                                                                AppController.WaitWhileRunning(2);

                                                                                foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                                {
                                                                                    if (reason.Text != null)
                                                                                    {
                                                                                        if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                                        {
                                                                                            BrowserAutomation.ClickElement(reason);
                                                                                            AppController.WaitWhileRunning(5);
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                if (AppController.EmbedProcessingForm != null)
                                                                                {
                                                                                    AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                                    AppController.WaitWhileRunning(2);
                                                                                }

                                                                                int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                                if (AppController.EmbedProcessingForm != null)
                                                                                {
                                                                                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                                }

                                                                                continue;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (AppController.EmbedProcessingForm != null)
                                                                            {
                                                                                AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61953029) + fp.Title;
                                                                                AppController.WaitWhileRunning(2);
                                                                            }

                                                                            int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                            if (AppController.EmbedProcessingForm != null)
                                                                            {
                                                                                AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                            }

                                                                            continue;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        searchItem.Location = locationFromMessage;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // The same looked-up class that opens the form in
                                                // the dismiss sequences is the proposal action
                                                // button here. Its absence ends the item with no log
                                                // line and no delay.
                                                var submit_proposal_btn = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952995), proposal_details);

                                                if (submit_proposal_btn != null)
                                                {
                                                    BrowserAutomation.DismissPopups();
                                                    BrowserAutomation.ClickElement(submit_proposal_btn);
                                                    AppController.WaitWhileRunning(5);

                                                    // The first input of the looked-up tag on the page
                                                    // serves both as the message box and as the source
                                                    // of the proposal id.
                                                    var message_box = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);

                                                    if (message_box != null)
                                                    {
                                                        try
                                                        {
                                                            string proposal_id = message_box.GetAttribute(StringTable.Lookup(-61952961)) != null ? message_box.GetAttribute(StringTable.Lookup(-61952961)) : string.Empty;
                                                            if (!string.IsNullOrEmpty(proposal_id))
                                                            {
                                                                proposal_id = proposal_id.Replace(StringTable.Lookup(-61952986), string.Empty);
                                                                proposal_id = AppController.ExtractDigits(proposal_id);
                                                                fp.ID = proposal_id;
                                                                fp.ProposalURL = StringTable.Lookup(-61936391) + proposal_id + StringTable.Lookup(-61947788);
                                                            }
                                                            else
                                                            {
                                                                fp.ProposalURL = StringTable.Lookup(-61952590);
                                                            }

                                                            // Accounts in `CandidateNames` never submit. A URL
                                                            // not yet stored is saved as submitted, the row
                                                            // counter is raised, and the listing is then
                                                            // dismissed. If the URL already exists, it is only
                                                            // logged and dismissed when `DontInterested` is on.
                                                            if (CandidateNames.Contains(AccountData.FindAccountById(AppController.Counter).UserName))
                                                            {
                                                                ProposalRecord existing = FindProposalByUrl(AppController.Counter, fp.ProposalURL);

                                                                if (existing == null)
                                                                {
                                                                    ActivityLog.AddStatus(StringTable.Lookup(-61934254) + fp.Title);
                                                                    AppController.WaitWhileRunning(2);

                                                                    int new_proposal_id = SaveProposal(a.AccountID, fp.Title, fp.JobType, fp.ProposalURL, message, searchItem, consultation, true, a.SendMail, tabUpdateFolderName, IsEnabledAutoSMS);

                                                                    // With no message text, the saved record is marked
                                                                    // notified and uploaded at once. Later notification
                                                                    // and upload passes then leave it alone.
                                                                    if (string.IsNullOrEmpty(message))
                                                                    {
                                                                        SetProfileNotified(new_proposal_id);
                                                                        MarkUploaded(new_proposal_id);
                                                                    }

                                                                    // The row counter is kept as a string variable, so
                                                                    // it is read, increased by one and written back. For
                                                                    // example, "41" becomes "42". The value is read once
                                                                    // more to show progress.
                                                                    int last_row = (Convert.ToInt32(VariableStore.GetVariableByName(StringTable.Lookup(-61953147)).Value) + 1);

                                                                    VariableStore.UpsertVariable(StringTable.Lookup(-61953147), last_row.ToString());

                                                                    ActivityLog.WriteProgress(VariableStore.GetVariableByName(StringTable.Lookup(-61953147)).Value);

                                                                    // In this branch the dismiss step runs whether or
                                                                    // not `DontInterested` is set.
                                                                    var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                                    if (btnDontIterested != null)
                                                                    {
                                                                        BrowserAutomation.DismissPopups();
                                                                        btnDontIterested.Click();
                                                                        AppController.WaitWhileRunning(5);

                                                                        script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                        if (BrowserAutomation.FirefoxBrowser != null)
                                                                        {
                                                                            BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                        }
                                                                        else
                                                                        {
                                                                            BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                        }

                                                                        AppController.WaitWhileRunning(2);

                                                                        foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                        {
                                                                            if (reason.Text != null)
                                                                            {
                                                                                if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                                {
                                                                                    BrowserAutomation.ClickElement(reason);
                                                                                    AppController.WaitWhileRunning(5);
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ActivityLog.AddStatus(StringTable.Lookup(-61953089) + fp.Title);
                                                                    AppController.WaitWhileRunning(2);

                                                                    if (a.DontInterested)
                                                                    {
                                                                        var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                                        if (btnDontIterested != null)
                                                                        {
                                                                            BrowserAutomation.DismissPopups();
                                                                            btnDontIterested.Click();
                                                                            AppController.WaitWhileRunning(5);

                                                                            script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                            if (BrowserAutomation.FirefoxBrowser != null)
                                                                            {
                                                                                BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                            }
                                                                            else
                                                                            {
                                                                                BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                            }

                                                                            AppController.WaitWhileRunning(2);

                                                                            foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                            {
                                                                                if (reason.Text != null)
                                                                                {
                                                                                    if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                                    {
                                                                                        BrowserAutomation.ClickElement(reason);
                                                                                        AppController.WaitWhileRunning(5);
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                BrowserAutomation.DismissPopups();
                                                                continue;
                                                            }

                                                            // A URL that was reported for lacking a template in
                                                            // an earlier pass is never submitted. It is logged
                                                            // and dismissed on every later pass, whether or not
                                                            // `DontInterested` is set.
                                                            if (failedQueue.Contains(fp.ProposalURL))
                                                            {
                                                                BrowserAutomation.DismissPopups();

                                                                ActivityLog.AddStatus(StringTable.Lookup(-61953112) + fp.Title);
                                                                AppController.WaitWhileRunning(2);

                                                                var btnDontIterested = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952899), proposal_details);
                                                                if (btnDontIterested != null)
                                                                {
                                                                    BrowserAutomation.DismissPopups();
                                                                    BrowserAutomation.ClickElement(btnDontIterested);
                                                                    AppController.WaitWhileRunning(5);

                                                                    script = string.Format(StringTable.Lookup(-61934465), 0, btnDontIterested.Location.Y - 150);
                                                                    if (BrowserAutomation.FirefoxBrowser != null)
                                                                    {
                                                                        BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                                    }
                                                                    else
                                                                    {
                                                                        BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                                    }

                                                                    AppController.WaitWhileRunning(2);

                                                                    foreach (var reason in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                    {
                                                                        if (reason.Text != null)
                                                                        {
                                                                            if (reason.Text.ToLower().Equals(StringTable.Lookup(-61952695)))
                                                                            {
                                                                                BrowserAutomation.ClickElement(reason);
                                                                                AppController.WaitWhileRunning(5);
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                continue;
                                                            }

                                                            script = string.Format(StringTable.Lookup(-61934465), 0, message_box.Location.Y - 150);
                                                            if (BrowserAutomation.FirefoxBrowser != null)
                                                            {
                                                                BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                            }
                                                            else
                                                            {
                                                                BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                            }
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }

                                                        // With the template flag on, every CR becomes LF, so
                                                        // a CRLF pair becomes two LFs. A looked-up text is
                                                        // then replaced with another before typing.
                                                        if (sidebar_auto_followups_is_active)
                                                        {
                                                            message = message.Replace('\r', '\n');
                                                            message = message.Replace(StringTable.Lookup(-61934511), StringTable.Lookup(-61945501));
                                                        }

                                                        try
                                                        {
                                                            // If typing fails, the text is passed through
                                                            // `AppController.NormalizeText` and sent again. A
                                                            // second failure reaches the per-item catch.
                                                            message_box.SendKeys(message);
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                            message = AppController.NormalizeText(message);
                                                            message_box.SendKeys(message);
                                                        }

                                                        AppController.WaitWhileRunning(5);

                                                        // The confirm element inside the form marks an item
                                                        // that cannot be sent directly. Each `fp.ID` is
                                                        // reported to the service only once per process
                                                        // through `pendingQueue`, and the item is then left.
                                                        // An id already in the queue falls through to the
                                                        // normal submit below.
                                                        var comment_form = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                                                        var confirm_btn2 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61953203), comment_form);

                                                        if (confirm_btn2 != null)
                                                        {
                                                            if (pendingQueue.Contains(fp.ID) == false)
                                                            {
                                                                pendingQueue.Add(fp.ID);
                                                                // The payload is a list of key and value pairs
                                                                // serialized with Json.NET. It holds the job type,
                                                                // the current time in a looked-up format, the
                                                                // confirm element's looked-up attribute text cut at
                                                                // the separator, the user name twice, and the
                                                                // proposal URL.
                                                                List<TemplateData> proposalData = new List<TemplateData>();

                                                                TemplateData jdr = new TemplateData();
                                                                jdr.Key = StringTable.Lookup(-61953176);
                                                                jdr.Value = fp.JobType;
                                                                proposalData.Add(jdr);
                                                                jdr = new TemplateData();
                                                                jdr.Key = StringTable.Lookup(-61953273);
                                                                jdr.Value = DateTime.Now.ToString(StringTable.Lookup(-61953270));
                                                                proposalData.Add(jdr);
                                                                if (confirm_btn2.GetAttribute(StringTable.Lookup(-61935996)).IndexOf(StringTable.Lookup(-61946391)) >= 0)
                                                                {
                                                                    jdr = new TemplateData();
                                                                    jdr.Key = StringTable.Lookup(-61953233);
                                                                    jdr.Value = confirm_btn2.GetAttribute(StringTable.Lookup(-61935996)).Substring(0, confirm_btn2.GetAttribute(StringTable.Lookup(-61935996)).IndexOf(StringTable.Lookup(-61946391)));
                                                                    proposalData.Add(jdr);
                                                                }
                                                                else
                                                                {
                                                                    jdr = new TemplateData();
                                                                    jdr.Key = StringTable.Lookup(-61953233);
                                                                    jdr.Value = confirm_btn2.GetAttribute(StringTable.Lookup(-61935996));
                                                                    proposalData.Add(jdr);
                                                                }
                                                                jdr = new TemplateData();
                                                                jdr.Key = StringTable.Lookup(-61953839);
                                                                jdr.Value = user.UserName.ToString();
                                                                proposalData.Add(jdr);
                                                                jdr = new TemplateData();
                                                                jdr.Key = StringTable.Lookup(-61953855);
                                                                jdr.Value = user.UserName;
                                                                proposalData.Add(jdr);
                                                                jdr = new TemplateData();
                                                                jdr.Key = StringTable.Lookup(-61953800);
                                                                jdr.Value = fp.ProposalURL;
                                                                proposalData.Add(jdr);
                                                                string api_key = AppController.ReadStoredKey();
                                                                WebClient wc = new WebClient();
                                                                wc.Headers.Clear();
                                                                wc.Encoding = Encoding.UTF8;
                                                                string pjs = JsonConvert.SerializeObject(proposalData);
                                                                NameValueCollection json_string = new NameValueCollection();
                                                                json_string.Add(StringTable.Lookup(-61947780), CryptoHelper.Encrypt(api_key));
                                                                json_string.Add(StringTable.Lookup(-61953902), pjs);
                                                                // The notification target is the configured
                                                                // notification setting. When that is empty, the
                                                                // first stored account's user name is used.
                                                                json_string.Add(StringTable.Lookup(-61945252), !string.IsNullOrEmpty(AppController.Settings.Notifications) ? AppController.Settings.Notifications : AccountData.GetAllAccounts()[0].UserName);
                                                                json_string.Add(StringTable.Lookup(-61953913), StringTable.Lookup(-61953868));
                                                                ServicePointManager.Expect100Continue = true;
                                                                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                                                                AppController.ServiceUrl = LicenseFacade.GetToken();
                                                                LicenseFacade.sharedToken = AppController.ServiceUrl + StringTable.Lookup(-61953959);

                                                                // The reply is not read; only a thrown exception
                                                                // would stop this path, through the per-item catch.
                                                                // The notification box is made visible again here
                                                                // and shows the job type and the confirm text.
                                                                wc.UploadValues(LicenseFacade.sharedToken, json_string);
                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.EmbedProcessingForm.messageNotificationBox.Visible = true;
                                                                    AppController.EmbedProcessingForm.messageNotificationBox.ShowMessage(fp.JobType + StringTable.Lookup(-61936547) + confirm_btn2.GetAttribute(StringTable.Lookup(-61935996)), MonoFlat.MonoFlat_NotificationBox.Type.Error);
                                                                }

                                                                BrowserAutomation.DismissPopups();
                                                                continue;
                                                            }

                                                            BrowserAutomation.DismissPopups();
                                                        }

                                                        // The submit button is looked up inside the form. If
                                                        // it is missing, reading `Location` throws, and the
                                                        // listing ends in the per-item catch.
                                                        var form_submit_btn = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61952995), comment_form);

                                                        script = string.Format(StringTable.Lookup(-61934465), 0, form_submit_btn.Location.Y - 150);

                                                        if (BrowserAutomation.FirefoxBrowser != null)
                                                        {
                                                            BrowserAutomation.FirefoxBrowser.ExecuteScript(script, new object[] { });
                                                        }
                                                        else
                                                        {
                                                            BrowserAutomation.ChromeBrowser.ExecuteScript(script, new object[] { });
                                                        }

                                                        AppController.WaitWhileRunning(2);

                                                        // The toggle's looked-up attribute is compared with
                                                        // a looked-up value; a null attribute counts as off.
                                                        // When that state differs from `consultation`, a
                                                        // looked-up script runs on the element so the two
                                                        // agree before submitting.
                                                        var form_text_gpt_textarea = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61953940), comment_form);

                                                        if (form_text_gpt_textarea != null)
                                                        {
                                                            bool check_form_text_gpt = form_text_gpt_textarea.GetAttribute(StringTable.Lookup(-61954036)) != null ? form_text_gpt_textarea.GetAttribute(StringTable.Lookup(-61954036)).ToString().Equals(StringTable.Lookup(-61953986)) ? true : false : false;

                                                            if (check_form_text_gpt != consultation)
                                                            {
                                                                if (BrowserAutomation.FirefoxBrowser != null)
                                                                {
                                                                    BrowserAutomation.FirefoxBrowser.ExecuteScript(StringTable.Lookup(-61947687), new object[] { form_text_gpt_textarea });
                                                                }
                                                                else
                                                                {
                                                                    BrowserAutomation.ChromeBrowser.ExecuteScript(StringTable.Lookup(-61947687), new object[] { form_text_gpt_textarea });
                                                                }

                                                                AppController.WaitWhileRunning(2);
                                                            }
                                                        }

                                                        // Clicking submit may open a second step. That step
                                                        // is handled below before the outcome is checked.
                                                        BrowserAutomation.ClickElement(form_submit_btn);
                                                        AppController.WaitWhileRunning(5);

                                                        BrowserAutomation.FindElementByClass(StringTable.Lookup(-61954013), null);

                                                        // Second step: the first element in the form whose
                                                        // looked-up attribute contains a marker gets the
                                                        // client message typed into the page's first input.
                                                        // A looked-up script then runs on the element. Every
                                                        // failure here is swallowed.
                                                        try
                                                        {
                                                            comment_form = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                                                            var fee_items = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), comment_form);

                                                            if (fee_items.Count > 0)
                                                            {
                                                                foreach (IWebElement fee in fee_items)
                                                                {
                                                                    if (fee.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61953593)))
                                                                    {
                                                                        var feeInput = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);
                                                                        if (feeInput != null)
                                                                        {
                                                                            // The client message falls back to the account's own
                                                                            // value when template selection left it empty. With
                                                                            // neither set, the input is left untouched, but the
                                                                            // script still runs.
                                                                            if (string.IsNullOrEmpty(client_message))
                                                                            {
                                                                                if (!string.IsNullOrEmpty(a.ClientMessage))
                                                                                {
                                                                                    client_message = a.ClientMessage;
                                                                                }
                                                                            }

                                                                            if (!string.IsNullOrEmpty(client_message))
                                                                            {
                                                                                feeInput.Clear();
                                                                                AppController.WaitWhileRunning(2);
                                                                                // Template tokens are filled using the client name.
                                                                                // Then eight looked-up substrings are removed in
                                                                                // pairs before the text is typed.
                                                                                client_message = AppController.ReplaceTemplateTokens(searchItem.Name, client_message);

                                                                                client_message = client_message.Replace(StringTable.Lookup(-61937054), string.Empty).Replace(StringTable.Lookup(-61937135), string.Empty);
                                                                                client_message = client_message.Replace(StringTable.Lookup(-61937152), string.Empty).Replace(StringTable.Lookup(-61937089), string.Empty);
                                                                                client_message = client_message.Replace(StringTable.Lookup(-61942273), string.Empty).Replace(StringTable.Lookup(-61942369), string.Empty);
                                                                                client_message = client_message.Replace(StringTable.Lookup(-61942289), string.Empty).Replace(StringTable.Lookup(-61942385), string.Empty);

                                                                                if (sidebar_tab_update_is_active)
                                                                                {
                                                                                    // With the message flag on, every match of a
                                                                                    // looked-up regex pattern is replaced by a looked-up
                                                                                    // text before typing. Otherwise the text is typed as
                                                                                    // it is.
                                                                                    string sendKeys = Regex.Replace(client_message, StringTable.Lookup(-61953590), StringTable.Lookup(-61934511));
                                                                                    feeInput.SendKeys(sendKeys);
                                                                                }
                                                                                else
                                                                                {
                                                                                    feeInput.SendKeys(client_message);
                                                                                }
                                                                                AppController.WaitWhileRunning(2);
                                                                            }
                                                                        }

                                                                        if (BrowserAutomation.FirefoxBrowser != null)
                                                                        {
                                                                            BrowserAutomation.FirefoxBrowser.ExecuteScript(StringTable.Lookup(-61947687), new object[] { fee });
                                                                        }
                                                                        else
                                                                        {
                                                                            BrowserAutomation.ChromeBrowser.ExecuteScript(StringTable.Lookup(-61947687), new object[] { fee });
                                                                        }

                                                                        AppController.WaitWhileRunning(5);
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }

                                                        // The outcome is read from a looked-up element.
                                                        // Success means its attribute holds one marker, or
                                                        // the form's lowercased attribute holds another. A
                                                        // missing element, or a form that cannot be found,
                                                        // counts as failure or throws into the per-item
                                                        // catch.
                                                        var btnadsmltApplyToMe = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61954013), null);

                                                        if (btnadsmltApplyToMe != null)
                                                        {
                                                            comment_form = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                                                            bool condition = btnadsmltApplyToMe.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61936428)) || comment_form.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61953543));
                                                            if (condition)
                                                            {
                                                                ActivityLog.AddStatus(StringTable.Lookup(-61934254) + fp.Title);
                                                                AppController.WaitWhileRunning(2);

                                                                // Only this path counts a real submission. The
                                                                // proposal is saved as submitted with the account's
                                                                // `SendMail` flag, `SubmittedProposalsCount` is
                                                                // raised, and the client's profile is added to the
                                                                // returned list when one is found.
                                                                SaveProposal(a.AccountID, fp.Title, fp.JobType, fp.ProposalURL, message, searchItem, consultation, true, a.SendMail, tabUpdateFolderName, IsEnabledAutoSMS);

                                                                if (AppController.Notification != null)
                                                                {
                                                                    AppController.Notification.SubmittedProposalsCount++;
                                                                }

                                                                Profile3 submittedProfile = GetOrCreateProfile(searchItem.ProfileID);

                                                                if (submittedProfile != null)
                                                                {
                                                                    profiles.Add(submittedProfile);
                                                                }

                                                                int last_row = (Convert.ToInt32(VariableStore.GetVariableByName(StringTable.Lookup(-61953147)).Value) + 1);

                                                                VariableStore.UpsertVariable(StringTable.Lookup(-61953147), last_row.ToString());

                                                                ActivityLog.WriteProgress(VariableStore.GetVariableByName(StringTable.Lookup(-61953147)).Value);
                                                                BrowserAutomation.DismissPopups();

                                                                int delay = new Random().Next(thread_sleep_from, thread_sleep_to);
                                                                if (AppController.EmbedProcessingForm != null)
                                                                {
                                                                    AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // On failure nothing is saved and no delay follows.
                                                                // The form is closed, and every button whose
                                                                // looked-up attribute and text contain looked-up
                                                                // markers is clicked to leave the form.
                                                                ActivityLog.AddStatus(StringTable.Lookup(-61934123) + fp.Title);
                                                                AppController.WaitWhileRunning(2);

                                                                var closeButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962662), null);

                                                                if (closeButton != null)
                                                                {
                                                                    BrowserAutomation.ClickElement(closeButton);
                                                                    AppController.WaitWhileRunning(3);

                                                                    foreach (var el in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                    {
                                                                        if (el.GetAttribute(StringTable.Lookup(-61943001)) != null)
                                                                        {
                                                                            if (el.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61940877)))
                                                                            {
                                                                                if (el.Text.Contains(StringTable.Lookup(-61940965)))
                                                                                {
                                                                                    BrowserAutomation.ClickElement(el);
                                                                                    AppController.WaitWhileRunning(2);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ActivityLog.AddStatus(StringTable.Lookup(-61934123) + fp.Title);
                                                            AppController.WaitWhileRunning(2);

                                                            var closeButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61962662), null);

                                                            if (closeButton != null)
                                                            {
                                                                BrowserAutomation.ClickElement(closeButton);
                                                                AppController.WaitWhileRunning(3);

                                                                foreach (var el in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null))
                                                                {
                                                                    if (el.GetAttribute(StringTable.Lookup(-61943001)) != null)
                                                                    {
                                                                        if (el.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61940877)))
                                                                        {
                                                                            if (el.Text.Contains(StringTable.Lookup(-61940965)))
                                                                            {
                                                                                BrowserAutomation.ClickElement(el);
                                                                                AppController.WaitWhileRunning(2);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (System.Exception itemException)
                                    {
                                        // A failure in any one listing is logged here, and the
                                        // loop moves on to the next listing in the same container.
                                        new ErrorLogger(itemException, string.Empty);
                                    }
                                }
                            }
                        }
                        catch (System.Exception listException)
                        {
                            new ErrorLogger(listException, string.Empty);
                        }
                    }
                }

                // After the listing loop, prospects saved during this pass are processed once
                // more, when the license feature is on and the prohibition setting is off. This
                // works because `RetryCount` was set just before the loop.
                if (IsEnabledAutoSMS && !ProhibitionSettingIsActive)
                {
                    var pendingProspects = GetProposalsAfter(a.AccountID, RetryCount);
                    foreach (ProposalRecord prospect in pendingProspects)
                    {
                        if (!prospect.IsMessageSent)
                        {
                            ProcessProspect(prospect, a, templates4d);
                        }
                    }
                }

                // `RetryCount` now moves past everything saved in this pass, so the next pass
                // starts with newer proposals only.
                RetryCount = FindLatestProposalId(a.AccountID);
            }
        }
        catch (System.Exception processingException)
        {
            new ErrorLogger(processingException, string.Empty);
        }

        // Runs after the listing phase, even when it ended in an exception. It is not reached on
        // the quiet-window or page-check returns.
        UploadPendingProposals();
        IsBusy = false;

        // Proposals saved through the `CandidateNames` branch never reach this list. It holds only
        // the profiles from confirmed submissions.
        return profiles;
    }
}
