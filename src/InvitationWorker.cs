/*
 * Queues client profiles in the local SQLite table of sheet profile records, visits each profile
 * in the automated browser to send a connection invitation or a message, and mirrors the results
 * to Google Sheets and a remote service. RunInvitationCycle drives the work: it reads per-account
 * settings from VariableStore, imports work through AddProfile, walks pending rows through
 * SendInvitation, and records each outcome with the small Mark and Set helpers. RunMessagingCycle
 * later scans the connections list to stamp accepted profiles and sends templated follow-ups once
 * their delay has passed. Every database helper opens the shared AppController.Database connection
 * and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;

/// <summary>
/// All members are static, so the class works as a module. Its four static fields are shared by
/// every caller in the process and keep their values between cycles.
/// </summary>
internal sealed class InvitationWorker
{
    /// <summary>
    /// Only assigned here, to false, at the start of the sheet import in RunInvitationCycle;
    /// nothing in this class sets it to true.
    /// </summary>
    public static bool isPaused;
    /// <summary>
    /// Shared by both cycles: each stores DateTime.Now here when it completes, so the value
    /// reflects whichever cycle finished last. Each cycle's three-hour throttle reads its own
    /// stored variable, not this field.
    /// </summary>
    public static DateTime lastRunTime;
    /// <summary>
    /// Set when the page shows the invitation-limit marker after a send, or when today's sheet
    /// count is already past the daily limit. Once true, every later RunInvitationCycle call on
    /// the same day returns at once; the first call on a later day clears it.
    /// </summary>
    private static bool limitReached = false;
    /// <summary>
    /// The day limitReached was last set.
    /// </summary>
    private static DateTime limitReachedDay;
    /// <summary>
    /// Usernames that skip the three-hour throttle and the non-exempt early return, and whose
    /// pending queue is narrowed to recent proposal dates. Filled on the first RunInvitationCycle
    /// call; until then it is empty, so GetPendingInvitations treats every account as non-exempt.
    /// </summary>
    private static List<string> exemptUsers = new List<string>();

    /// <summary>
    /// Inserts a row as Pending, unprocessed, not uploaded and with zero tries, unless a row with
    /// the same ProfileURL already exists. Duplicates are ignored without updating any field, so
    /// importing a profile again never resets its status. Errors are logged rather than thrown, so
    /// a caller cannot tell a failed insert from a duplicate.
    /// </summary>
    public static void AddProfile(string source, string title, string jobType, string firstName, string lastName, string profileUrl, string profileLocation, int proposalId, string proposalUrl, string proposalDate, string proposalTime)
    {
        try
        {
            try
            {
                // Opened only when closed, yet the finally below always closes it, so a caller
                // that held the shared connection open finds it closed after this call. Every
                // database helper in this class repeats this pattern.
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    // The URL is the uniqueness key and is compared as exact text, so the same
                    // profile stored with a different URL form becomes a second row.
                    SheetProfileRecord record = dataContext.SheetProfileRecords().Where(p => p.ProfileURL == profileUrl).FirstOrDefault();
                    if (record == null)
                    {
                        record = new SheetProfileRecord()
                        {
                            Source = source,
                            Title = title,
                            JobType = jobType,
                            FirstName = firstName,
                            LastName = lastName,
                            ProfileURL = profileUrl,
                            ProfileLocation = profileLocation,
                            ProposalID = proposalId,
                            ProposalURL = proposalUrl,
                            ProposalDate = proposalDate,
                            ProposalTime = proposalTime,
                            IsProcessed = false,
                            IsUploaded = false,
                            IsServerNotified = false,
                            TriesCount = 0,
                            InvitationStatusID = Convert.ToInt16(AppController.SendStatus.Pending)
                        };
                        // InsertOnSubmit only queues the row; nothing reaches the database until
                        // SubmitChanges below.
                        dataContext.SheetProfileRecords().InsertOnSubmit(record);
                    }
                    // Runs on the duplicate path as well, where no change is queued and nothing is
                    // written.
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                // ErrorLogger is constructed only for its logging side effect; the exception does
                // not reach the caller.
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            // Runs even after a logged exception, so the shared connection is left closed on every
            // path.
            AppController.Database.Close();
        }
    }

    /// <summary>
    /// Returns every stored row in ProfileID order, or an empty list when the query fails.
    /// RunInvitationCycle uses it to notify and re-upload rows whatever their status.
    /// </summary>
    public static List<SheetProfileRecord> GetAllProfiles()
    {
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    // ToList runs the query while the context and connection are still open. A
                    // deferred query returned instead would run only after the finally had closed
                    // the connection.
                    return dataContext.SheetProfileRecords().OrderBy(p => p.ProfileID).ToList();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        // Reached only after an exception, because the success path returns from inside the using
        // block.
        return new List<SheetProfileRecord>();
    }

    /// <summary>
    /// Returns unprocessed rows still in Pending status, in ProfileID order, which is the order
    /// sends are attempted. With includeWithoutProposal false, only proposal rows (ProposalID &gt;
    /// 0) are returned. With true, rows of any source are returned, except that an exempt user's
    /// list is limited to proposals dated within the last three calendar days.
    /// </summary>
    public static List<SheetProfileRecord> GetPendingInvitations(bool includeWithoutProposal)
    {
        try
        {
            try
            {
                // The status is stored as a small integer, so the enum is converted once outside
                // the query and compared as a number.
                int pendingStatus = Convert.ToInt16(AppController.SendStatus.Pending);
                // The three dates use the same looked-up format as the sheet import, because
                // ProposalDate is a string matched as exact text. For example, run on the 10th,
                // rows dated the 8th, 9th and 10th match and a row dated the 7th does not.
                string twoDaysAgo = DateTime.Now.AddDays(-2d).ToString(StringTable.Lookup(-61942811));
                string yesterday = DateTime.Now.AddDays(-1d).ToString(StringTable.Lookup(-61942811));
                string today = DateTime.Now.ToString(StringTable.Lookup(-61942811));
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    if (includeWithoutProposal)
                    {
                        // Exemption is decided from the account at AppController.Counter, not from
                        // a parameter, so the result depends on which account the controller
                        // currently points to.
                        if (exemptUsers.Contains(AccountData.FindAccountById(AppController.Counter).UserName))
                        {
                            return dataContext.SheetProfileRecords()
                                .Where(p => p.IsProcessed == false
                                    && (p.ProposalDate == twoDaysAgo || p.ProposalDate == yesterday || p.ProposalDate == today)
                                    && p.InvitationStatusID == pendingStatus)
                                .OrderBy(p => p.ProfileID).ToList();
                        }
                        // Non-exempt accounts get every pending row with no date window, whether
                        // or not it has a proposal.
                        return dataContext.SheetProfileRecords()
                            .Where(p => p.IsProcessed == false && p.InvitationStatusID == pendingStatus)
                            .OrderBy(p => p.ProfileID).ToList();
                    }
                    // Sheet-imported rows carry ProposalID 0 and are left out here. The proposal
                    // section of RunInvitationCycle uses this form.
                    return dataContext.SheetProfileRecords()
                        .Where(p => p.IsProcessed == false && p.InvitationStatusID == pendingStatus && p.ProposalID > 0)
                        .OrderBy(p => p.ProfileID).ToList();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<SheetProfileRecord>();
    }

    /// <summary>
    /// Rows already processed whose upload flag is still false. A row leaves this list once
    /// MarkUploaded sets IsUploaded, so a row processed but never uploaded is offered again on
    /// every run.
    /// </summary>
    public static List<SheetProfileRecord> GetProfilesToUpload()
    {
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    return dataContext.SheetProfileRecords()
                        .Where(p => p.IsUploaded == false && p.IsProcessed == true)
                        .OrderBy(p => p.ProfileID).ToList();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<SheetProfileRecord>();
    }

    /// <summary>
    /// Supplies up to count rows to match against the connections page. An empty list, also
    /// returned on error, makes RunMessagingCycle skip both the scan and the follow-ups.
    /// </summary>
    public static List<SheetProfileRecord> GetRecentProfiles(int count)
    {
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    return dataContext.SheetProfileRecords().OrderByDescending(p => p.ProfileID).Take(count).ToList();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<SheetProfileRecord>();
    }

    /// <summary>
    /// Returns Connected rows with the newest ids first, at most 200 of them. RunMessagingCycle
    /// uses only the count of this list to decide whether to send follow-ups and takes the
    /// recipients from its own SQL query.
    /// </summary>
    public static List<SheetProfileRecord> GetConnectedProfiles()
    {
        try
        {
            try
            {
                int connectedStatus = Convert.ToInt16(AppController.SendStatus.Connected);
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    return dataContext.SheetProfileRecords().Take(200)
                        .Where(p => p.InvitationStatusID == connectedStatus)
                        .OrderByDescending(p => p.ProfileID).ToList();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<SheetProfileRecord>();
    }

    /// <summary>
    /// Marks the row processed and sets its status to Success in one submit. Returns true whenever
    /// the lookup and submit complete, even when no row has that id; it returns false only after a
    /// logged exception.
    /// </summary>
    public static bool MarkProcessed(int profileId)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    SheetProfileRecord record = dataContext.SheetProfileRecords().FirstOrDefault(p => p.ProfileID == profileId);
                    if (record != null)
                    {
                        record.IsProcessed = true;
                        record.InvitationStatusID = Convert.ToInt16(AppController.SendStatus.Success);
                    }
                    flag = true;
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Sets IsUploaded so GetProfilesToUpload stops returning the row. Like the other setters, it
    /// reports true even when the id matches no row.
    /// </summary>
    public static bool MarkUploaded(int profileId)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    SheetProfileRecord record = dataContext.SheetProfileRecords().FirstOrDefault(p => p.ProfileID == profileId);
                    if (record != null)
                    {
                        record.IsUploaded = true;
                    }
                    flag = true;
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Keyed by proposal, not by profile: every row that shares proposalId is flagged, so one
    /// confirmation covers all profiles found for that proposal. A proposalId of 0 flags every
    /// sheet-imported row at once.
    /// </summary>
    private static bool MarkServerNotified(int proposalId)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    foreach (SheetProfileRecord record in dataContext.SheetProfileRecords().Where(p => p.ProposalID == proposalId).ToList())
                    {
                        record.IsServerNotified = true;
                        // Submits inside the loop, one write per matching row. With no matching
                        // rows nothing is written and the method still returns true.
                        dataContext.SubmitChanges();
                    }
                    flag = true;
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Counts one failed send attempt. TriesCount starts at 0, so attempts one to three leave the
    /// row Pending and the fourth sets Failed. For example, 3 becomes 4, which is greater than 3,
    /// and the row then drops out of GetPendingInvitations because that query requires Pending.
    /// </summary>
    public static bool IncrementTries(int profileId)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    SheetProfileRecord record = dataContext.SheetProfileRecords().FirstOrDefault(p => p.ProfileID == profileId);
                    if (record != null)
                    {
                        record.TriesCount++;
                        if (record.TriesCount > 3)
                        {
                            record.InvitationStatusID = Convert.ToInt16(AppController.SendStatus.Failed);
                        }
                    }
                    flag = true;
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Writes any status id without checking it; callers pass converted AppController.SendStatus
    /// values. Any status other than Pending removes the row from the pending queues and, on the
    /// next invitation cycle, leads to MarkServerNotified for its proposal.
    /// </summary>
    public static bool SetInvitationStatus(int profileId, int statusId)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    SheetProfileRecord record = dataContext.SheetProfileRecords().FirstOrDefault(p => p.ProfileID == profileId);
                    if (record != null)
                    {
                        record.InvitationStatusID = statusId;
                    }
                    flag = true;
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Stores the acceptance date text. RunMessagingCycle writes it only while the field is empty
    /// and parses the Connected value with DateTime.Parse for hour-based templates, so the stored
    /// text must stay parseable.
    /// </summary>
    public static bool SetConnected(int profileId, string connected)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    SheetProfileRecord record = dataContext.SheetProfileRecords().FirstOrDefault(p => p.ProfileID == profileId);
                    if (record != null)
                    {
                        record.Connected = connected;
                    }
                    flag = true;
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Stores the location scraped from the profile page. This may be an empty string when neither
    /// selector matched. The caller also updates the in-memory record, so the sheet row written
    /// afterwards shows the same text.
    /// </summary>
    public static bool SetProfileLocation(int profileId, string location)
    {
        bool flag = false;
        try
        {
            try
            {
                if (AppController.Database.State == ConnectionState.Closed)
                {
                    AppController.Database.Open();
                }
                using (AppDataContext dataContext = new AppDataContext(AppController.Database))
                {
                    SheetProfileRecord record = dataContext.SheetProfileRecords().FirstOrDefault(p => p.ProfileID == profileId);
                    if (record != null)
                    {
                        record.ProfileLocation = location;
                    }
                    flag = true;
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
        }
        finally
        {
            AppController.Database.Close();
        }
        return flag;
    }

    /// <summary>
    /// Loads the account table and writes a variable. Unlike the other helpers, it rethrows after
    /// logging, so a failure here stops the caller.
    /// </summary>
    public static void StartSession()
    {
        try
        {
            AccountData.LoadDataTable(StringTable.Lookup(-61936538), StringTable.Lookup(-61936609));
            VariableStore.UpsertVariable(StringTable.Lookup(-61936378), StringTable.Lookup(-61947190));
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            new ErrorLogger(exception, string.Empty);
            throw exception;
        }
    }

    /// <summary>
    /// Runs one looked-up SQL statement and then records a marker variable. The upsert follows the
    /// statement inside the same try, so a failing statement leaves the marker unwritten; its
    /// message goes only to the console. These schema methods have no finally, so the connection
    /// stays open after them.
    /// </summary>
    public static void EnsureSchemaV1()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AppController.Database))
            {
                // Fill is used only to execute the statement; the resulting table is discarded.
                new SQLiteDataAdapter(StringTable.Lookup(-61936339), AppController.Database).Fill(new DataTable());
                VariableStore.UpsertVariable(StringTable.Lookup(-61960758), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            Console.Write(exception.Message);
        }
    }

    /// <summary>
    /// Same steps as EnsureSchemaV1, with a different statement and marker variable; a failing
    /// statement skips the marker.
    /// </summary>
    public static void EnsureSchemaV2()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AppController.Database))
            {
                new SQLiteDataAdapter(StringTable.Lookup(-61960826), AppController.Database).Fill(new DataTable());
                VariableStore.UpsertVariable(StringTable.Lookup(-61960834), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            Console.Write(exception.Message);
        }
    }

    /// <summary>
    /// Same steps as EnsureSchemaV1, with a different statement and marker variable.
    /// </summary>
    public static void EnsureSchemaV3()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AppController.Database))
            {
                new SQLiteDataAdapter(StringTable.Lookup(-61960908), AppController.Database).Fill(new DataTable());
                VariableStore.UpsertVariable(StringTable.Lookup(-61961479), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            Console.Write(exception.Message);
        }
    }

    /// <summary>
    /// Same steps as EnsureSchemaV1, with a different statement and marker variable.
    /// </summary>
    public static void EnsureSchemaV4()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AppController.Database))
            {
                new SQLiteDataAdapter(StringTable.Lookup(-61961547), AppController.Database).Fill(new DataTable());
                VariableStore.UpsertVariable(StringTable.Lookup(-61961630), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            Console.Write(exception.Message);
        }
    }

    /// <summary>
    /// Same steps as EnsureSchemaV1, with a different statement and marker variable.
    /// </summary>
    public static void EnsureSchemaV5()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AppController.Database))
            {
                new SQLiteDataAdapter(StringTable.Lookup(-61961690), AppController.Database).Fill(new DataTable());
                VariableStore.UpsertVariable(StringTable.Lookup(-61961324), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            Console.Write(exception.Message);
        }
    }

    /// <summary>
    /// Same steps as EnsureSchemaV1, with a different statement and marker variable.
    /// </summary>
    public static void EnsureSchemaV6()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AppController.Database))
            {
                new SQLiteDataAdapter(StringTable.Lookup(-61961308), AppController.Database).Fill(new DataTable());
                VariableStore.UpsertVariable(StringTable.Lookup(-61961441), StringTable.Lookup(-61947190));
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            Console.Write(exception.Message);
        }
    }

    /// <summary>
    /// Runs up to three sections in order, all sharing the settings read at the top. The first is
    /// the proposal section: upload missed rows, import the service queue and send invitations for
    /// proposal rows. The second is a sheet import for exempt users. The third is the sheet-row
    /// section, which sends invitations or messages under the daily limit. Non-exempt accounts
    /// normally stop after the first section; exempt accounts, and any account whose first license
    /// check fails, go on. Every exception is logged and swallowed.
    /// </summary>
    public static void RunInvitationCycle(int accountId)
    {
        try
        {
            // A limit reached in an earlier call on the same day stops the whole cycle, including
            // the messaging branch.
            if (limitReached && limitReachedDay != DateTime.Today)
            {
                limitReached = false;
            }
            if (limitReached)
            {
                return;
            }
            // Filled only once per process. The optional extra entry depends on a marker file in
            // the startup folder and on the accountId of the first call, so later calls for other
            // accounts never add their usernames.
            if (exemptUsers.Count <= 0)
            {
                exemptUsers.Add(StringTable.Lookup(-61936571));
                exemptUsers.Add(StringTable.Lookup(-61961428));
                exemptUsers.Add(StringTable.Lookup(-61962048));
                exemptUsers.Add(StringTable.Lookup(-61961992));
                if (File.Exists(Application.StartupPath + StringTable.Lookup(-61962109)))
                {
                    exemptUsers.Add(AccountData.FindAccountById(accountId).UserName);
                }
            }
            // Settings are stored per account as a prefix, the accountId and a suffix, so two
            // accounts never share invitation text, switches or limits.
            string settingPrefix = StringTable.Lookup(-61962063) + accountId.ToString();
            bool messagingEnabled = true;
            // An empty value keeps the default of true. Any other value goes through
            // Convert.ToBoolean, which throws for text other than true or false and sends the
            // cycle to the outer catch.
            if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962072)).Value))
            {
                messagingEnabled = !string.IsNullOrEmpty(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962072)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962072)).Value);
            }
            bool invitationsEnabled = true;
            if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962173)).Value))
            {
                invitationsEnabled = !string.IsNullOrEmpty(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962173)).Value) && Convert.ToBoolean(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962173)).Value);
            }
            // With both switches off nothing runs, not even the sheet import.
            if (!invitationsEnabled && !messagingEnabled)
            {
                return;
            }
            string invitationNote = VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61962118)).Value;
            // Defaults to 20 when unset. A non-numeric value throws in Convert.ToInt32 and ends
            // the cycle in the outer catch.
            int dailyLimit = !string.IsNullOrEmpty(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61935614)).Value) ? Convert.ToInt32(VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61935614)).Value) : 20;
            // This is a comma-separated list. An empty setting yields one empty string, which is
            // passed to IsKeywordsMatching as is. The SelectMany over one-item lists returns the
            // split pieces unchanged and untrimmed, so a space after a comma stays part of the
            // entry.
            string allowedLocations = VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + accountId.ToString() + StringTable.Lookup(-61938190)).Value;
            List<string> locations = allowedLocations.Split(new char[] { ',' }).SelectMany((string x) => new List<string>() { x }).ToList();
            // When this license check fails, control skips the proposal section and the non-exempt
            // return and goes straight to the sheet import below.
            if (LicenseValidator.ValidateLicense(StringTable.Lookup(-61962223)))
            {
                // The proposal section needs invitation text. Without it, the account goes
                // straight to the timestamp update and, unless exempt, returns.
                if (!string.IsNullOrEmpty(invitationNote))
                {
                    ActivityLog.AddStatus(StringTable.Lookup(-61962206));
                    AppController.WaitWhileRunning(3d);
                    // CurrentSheetInfo is shared state on SheetsWriter. It is set here to the
                    // archive sheet of the first stored account, whatever accountId is, and later
                    // sections overwrite it.
                    SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ArchiveSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                    SheetsService sheetsService = new SheetsService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = SheetsWriter.StatusCredential
                    });
                    // Reads a fixed looked-up range of the archive sheet. The rows serve both to
                    // find the column that holds profile URLs and to tell which local rows are
                    // already on the sheet.
                    SpreadsheetsResource.ValuesResource.GetRequest request = sheetsService.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, StringTable.Lookup(-61938095));
                    ValueRange valueRange = request.Execute();
                    IList<IList<object>> values = valueRange.Values;
                    // Column 7 is kept when the sheet has one row or none. The scan checks rows 0
                    // and 1 for a cell containing a looked-up header text. Break leaves only the
                    // inner loop, so a match in row 1 overrides one in row 0; matches at column 9
                    // in row 0 and column 4 in row 1 give 4.
                    int proposalColumn = 7;
                    if (values.Count > 1)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            for (int j = 0; j < values[i].Count; j++)
                            {
                                if (values[i][j].ToString().Contains(StringTable.Lookup(-61937937)))
                                {
                                    proposalColumn = j;
                                    break;
                                }
                            }
                        }
                    }
                    ActivityLog.AddStatus(StringTable.Lookup(-61961787) + values.Count.ToString());
                    AppController.WaitWhileRunning(3d);
                    // Every stored row is revisited on each run, so the notify and upload steps
                    // below also pick up rows left over from earlier runs.
                    List<SheetProfileRecord> profiles = GetAllProfiles();
                    foreach (SheetProfileRecord profile in profiles)
                    {
                        // A row that has left Pending but whose proposal was never confirmed is
                        // flagged locally. This call does not contact the service, and for sheet
                        // rows it flags all ProposalID 0 rows together.
                        if (profile.InvitationStatusID != Convert.ToInt32(AppController.SendStatus.Pending) && !profile.IsServerNotified)
                        {
                            MarkServerNotified(profile.ProposalID);
                        }
                        try
                        {
                            // A row is uploaded only when no sheet row has its URL in the detected
                            // column. Any exception here, for example from a sheet row shorter
                            // than that column index, is swallowed and the profile is skipped for
                            // this run.
                            if (values.Where(row => row[proposalColumn].ToString() == profile.ProfileURL).FirstOrDefault() == null)
                            {
                                // Only successful proposal rows not yet marked uploaded are
                                // written again. Sheet-imported rows (ProposalID 0) go through the
                                // upload step in the last section.
                                if (profile.ProposalID > 0 && profile.InvitationStatusID == Convert.ToInt16(AppController.SendStatus.Success) && !profile.IsUploaded)
                                {
                                    ActivityLog.AddStatus(StringTable.Lookup(-61937189) + profile.FirstName);
                                    SheetsWriter.AppendLogRow(profile.ProfileID, new Profile3()
                                    {
                                        Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                        Location = profile.ProfileLocation,
                                        ProfileID = profile.ProfileURL
                                    }, new ProposalRecord()
                                    {
                                        Name = profile.Title,
                                        JobType = profile.JobType,
                                        ProfileURL = profile.ProposalURL,
                                        ProposalDate = profile.ProposalDate
                                    }, false, true, profile.Source);
                                    AppController.WaitWhileRunning(1d);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Three-hour throttle for non-exempt users, measured from the time stored at
                    // the end of this section. Math.Ceiling rounds up, so 1.5 hours becomes 2 and
                    // returns, while 2.2 hours becomes 3 and proceeds. In effect a run needs a
                    // little over two hours since the last one. Returning here also skips the
                    // timestamp update.
                    if (!exemptUsers.Contains(AccountData.FindAccountById(accountId).UserName))
                    {
                        if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61961736)).Value))
                        {
                            DateTime lastRun = DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup(-61961736)).Value);
                            if (Math.Ceiling((DateTime.Now - lastRun).TotalHours) < 3)
                            {
                                return;
                            }
                        }
                    }
                    bool flag3 = true;
                    if (exemptUsers.Contains(AccountData.FindAccountById(accountId).UserName) && !string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61961736)).Value))
                    {
                        DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup(-61961736)).Value);
                    }
                    if (flag3)
                    {
                        // Only proposal rows are sent in this section. The service queue is
                        // downloaded only when none are pending, so queued rows are finished
                        // before new clients are fetched.
                        profiles = GetPendingInvitations(false);
                        if (profiles.Count <= 0)
                        {
                            // DownloadInvitationQueue returns null on any error or error response,
                            // and that null is treated as an empty queue.
                            foreach (ProfileforInvitation profileforInvitation in DownloadInvitationQueue() ?? new List<ProfileforInvitation>())
                            {
                                string firstName = string.Empty;
                                string lastName = string.Empty;
                                // AppController.SplitFullName fills the two ref strings from the
                                // client's full name; they stay empty if it writes nothing.
                                AppController.SplitFullName(profileforInvitation.ClientName, ref firstName, ref lastName);
                                // Service entries are stored with a fixed looked-up source label
                                // and the same looked-up value for proposal URL, date and time.
                                // AddProfile skips any entry whose profile URL is already stored.
                                AddProfile(StringTable.Lookup(-61961831), profileforInvitation.Title, profileforInvitation.JobType, firstName, lastName, profileforInvitation.ClientProfileURL, profileforInvitation.ClientLocation, profileforInvitation.ProposalID, StringTable.Lookup(-61947154), StringTable.Lookup(-61947154), StringTable.Lookup(-61947154));
                            }
                            // Read again so that newly inserted rows join this run in ProfileID
                            // order.
                            profiles = GetPendingInvitations(false);
                        }
                        ActivityLog.AddStatus(StringTable.Lookup(-61961846) + profiles.Count.ToString());
                        AppController.WaitWhileRunning(3d);
                        int index = 1;
                        foreach (SheetProfileRecord profile in profiles)
                        {
                            // Matches the pending query's filter. Rows without a proposal are left
                            // to the sheet-row section.
                            if (profile.ProposalID <= 0)
                            {
                                continue;
                            }
                            // Builds the progress text from six pieces: position, a separator, the
                            // daily limit, another separator, the queue size and a suffix. It only
                            // reports; nothing in this loop compares the position with dailyLimit.
                            string[] progress = new string[6];
                            progress[0] = index.ToString();
                            progress[1] = StringTable.Lookup(-61939157);
                            progress[2] = dailyLimit.ToString();
                            progress[3] = StringTable.Lookup(-61938133);
                            progress[4] = profiles.Count.ToString();
                            progress[5] = StringTable.Lookup(-61937710);
                            ActivityLog.WriteProgress(string.Concat(progress));
                            index++;
                            // Navigates the shared browser. Every check below reads the driver's
                            // current Url, so a redirect after loading decides the outcome.
                            BrowserAutomation.NavigateTo(profile.ProfileURL, 10, true);
                            // When the landed URL contains the looked-up marker, the page is not
                            // scraped, the send step is skipped with a false result, and the row
                            // is marked Failed below.
                            if (!BrowserAutomation.FirefoxBrowser.Url.ToString().Contains(StringTable.Lookup(-61961813)))
                            {
                                // The location is read from the top card. Its details element's
                                // attribute is parsed as HTML with HtmlAgilityPack. The first
                                // match of the first selector is parsed again and searched with a
                                // nested selector; a second selector is tried only when the first
                                // finds nothing.
                                IWebElement topCard = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                                BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), topCard);
                                string location = string.Empty;
                                IWebElement details = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937373), topCard);
                                HtmlDocument htmlDocument = new HtmlDocument();
                                htmlDocument.LoadHtml(details.GetAttribute(StringTable.Lookup(-61938691)));
                                HtmlNodeCollection htmlNodeCollections = htmlDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61937367));
                                // SelectNodes returns null rather than an empty collection when
                                // nothing matches, so this null check decides which selector
                                // supplies the location.
                                if (htmlNodeCollections != null)
                                {
                                    if (htmlNodeCollections.Count > 0)
                                    {
                                        htmlDocument = new HtmlDocument();
                                        htmlDocument.LoadHtml(htmlNodeCollections[0].OuterHtml);
                                        HtmlNodeCollection htmlNodeCollections1 = htmlDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61933931));
                                        if (htmlNodeCollections1 != null && htmlNodeCollections1.Count > 0)
                                        {
                                            location = htmlNodeCollections1[0].InnerText.Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    htmlNodeCollections = htmlDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61933985));
                                    if (htmlNodeCollections != null)
                                    {
                                        if (htmlNodeCollections.Count > 0)
                                        {
                                            location = htmlNodeCollections[0].InnerText.Trim();
                                        }
                                    }
                                }
                                // An empty location bypasses the filter, so a profile whose
                                // location cannot be read is still invited.
                                if (!string.IsNullOrEmpty(location))
                                {
                                    if (!ConnectionAutomation.IsKeywordsMatching(locations, location))
                                    {
                                        ActivityLog.AddStatus(StringTable.Lookup(-61961904) + location);
                                        // A disallowed location is final: the row becomes Failed,
                                        // no invitation is attempted, and the 90-second pause is
                                        // skipped.
                                        SetInvitationStatus(profile.ProfileID, Convert.ToInt16(AppController.SendStatus.Failed));
                                        continue;
                                    }
                                }
                                // Stored before sending so that the sheet row written on success
                                // carries the scraped location, even an empty one.
                                SetProfileLocation(profile.ProfileID, location);
                                profile.ProfileLocation = location;
                            }
                            // SendInvitation receives only the display name and the proposal URL;
                            // the note text is the account setting read at the top of the cycle.
                            bool? invitationSent = !BrowserAutomation.FirefoxBrowser.Url.ToString().Contains(StringTable.Lookup(-61961813)) ? SendInvitation(new Profile3()
                            {
                                ProfileID = string.Empty,
                                Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName
                            }, new ProposalRecord()
                            {
                                ProfileURL = profile.ProposalURL
                            }, new InvitationRecord()
                            {
                                InvitationNote = invitationNote
                            }, true) : new bool?(false);
                            // SendInvitation also returns true when the profile already shows as
                            // connected, so such rows count as successes here.
                            if (invitationSent.Value)
                            {
                                // The row is marked Success before ValidateAccount runs. If the
                                // service call then fails, the next cycle's notify step still
                                // finds a non-Pending row with IsServerNotified false and flags it
                                // locally.
                                MarkProcessed(profile.ProfileID);
                                ValidateAccount(profile.ProposalID);
                                SheetsWriter.AppendLogRow(profile.ProfileID, new Profile3()
                                {
                                    Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                    Location = profile.ProfileLocation,
                                    ProfileID = profile.ProfileURL
                                }, new ProposalRecord()
                                {
                                    Name = profile.Title,
                                    JobType = profile.JobType,
                                    ProfileURL = profile.ProposalURL,
                                    ProposalDate = profile.ProposalDate
                                }, false, invitationSent.Value, profile.Source);
                            }
                            else if (BrowserAutomation.FirefoxBrowser.Url.ToString().Contains(StringTable.Lookup(-61961813)))
                            {
                                // The marker URL is checked again after the attempt, and when
                                // present the row is marked Failed at once instead of counting a
                                // try.
                                SetInvitationStatus(profile.ProfileID, Convert.ToInt16(AppController.SendStatus.Failed));
                            }
                            else
                            {
                                // Any other false result counts one try; IncrementTries marks the
                                // row Failed on the fourth.
                                IncrementTries(profile.ProfileID);
                            }
                            // Waits 90 seconds between profiles. The countdown shows on the
                            // embedded form's label when that form exists, and otherwise on the
                            // standalone form's label.
                            AppController.ShowCountdownSeconds(90, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                        }
                    }
                }
                // Reached by every account that passed the first license check, whether or not the
                // proposal section ran.
                lastRunTime = DateTime.Now;
                VariableStore.UpsertVariable(StringTable.Lookup(-61961736), lastRunTime.ToString());
                // Non-exempt accounts stop here. The import and sheet-row sections run only for
                // exempt usernames, or after a failed first license check.
                if (!exemptUsers.Contains(AccountData.FindAccountById(accountId).UserName))
                {
                    return;
                }
            }
            try
            {
                // A second license key gates the remaining sections. A failure returns from the
                // whole method, skipping the sheet-row section as well.
                if (!LicenseValidator.ValidateLicense(StringTable.Lookup(-61961872)))
                {
                    return;
                }
                // Shows the limit notice on the embedded form and stops before any import or
                // sending.
                if (limitReached)
                {
                    AppController.EmbedProcessingForm.messageNotificationBox.Visible = true;
                    AppController.EmbedProcessingForm.messageNotificationBox.ShowMessage(StringTable.Lookup(-61961953), MonoFlat.MonoFlat_NotificationBox.Type.Error);
                    return;
                }
                ActivityLog.AddStatus(StringTable.Lookup(-61961973));
                AppController.WaitWhileRunning(3d);
                isPaused = false;
                // Like GetPendingInvitations, this decides exemption from AppController.Counter
                // rather than from accountId.
                if (exemptUsers.Contains(AccountData.FindAccountById(AppController.Counter).UserName))
                {
                    // Each non-empty line of a file in the startup folder, after a looked-up
                    // string is removed, is read as a source name and a spreadsheet id separated
                    // by a comma; further fields are ignored.
                    List<string> sourceLines = File.ReadAllText(Application.StartupPath + StringTable.Lookup(-61958441)).Replace(StringTable.Lookup(-61946391), string.Empty).Split(new char[] { '\n' }).ToList();
                    // Starts from the profile sheet's info and credential for the first stored
                    // account, then replaces only SheetID for each source, so every source sheet
                    // is read with that one credential.
                    SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ProfileSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                    SheetsWriter.SpareCredential = SheetsWriter.LoadCredential(SheetsWriter.ProfileSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName), StringTable.Lookup(-61946495));
                    foreach (string sourceLine in sourceLines)
                    {
                        if (string.IsNullOrEmpty(sourceLine))
                        {
                            continue;
                        }
                        List<string> sourceParts = sourceLine.Split(new char[] { ',' }).SelectMany((string x) => new List<string>() { x }).ToList();
                        ActivityLog.AddStatus(StringTable.Lookup(-61958458) + sourceParts[0]);
                        AppController.WaitWhileRunning(1d);
                        // Changes the shared CurrentSheetInfo; the sheet-row section below
                        // reassigns it before reading.
                        SheetsWriter.CurrentSheetInfo.SheetID = sourceParts[1];
                        SheetsService sourceService = new SheetsService(new BaseClientService.Initializer()
                        {
                            HttpClientInitializer = SheetsWriter.SpareCredential
                        });
                        // A single looked-up range is read from each source sheet.
                        List<string> ranges = new List<string>();
                        ranges.Add(StringTable.Lookup(-61941423));
                        foreach (string range in ranges)
                        {
                            SpreadsheetsResource.ValuesResource.GetRequest sourceRequest = sourceService.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, range);
                            ValueRange sourceRange = sourceRequest.Execute();
                            IList<IList<object>> sourceRows = sourceRange.Values;
                            ActivityLog.AddStatus(StringTable.Lookup(-61958401) + sourceParts[0] + StringTable.Lookup(-61946652) + sourceRows.Count.ToString());
                            AppController.WaitWhileRunning(1d);
                            // Row 0 is skipped as the header. A row needs at least nine cells and
                            // a column 3 value equal to today's text in the shared date format, so
                            // only today's entries are imported.
                            for (int i = 1; i < sourceRows.Count; i++)
                            {
                                IList<object> sourceRow = sourceRows[i];
                                if (sourceRow.Count > 8)
                                {
                                    if (sourceRow[3].Equals(DateTime.Now.ToString(StringTable.Lookup(-61942811))))
                                    {
                                        // Cell mapping: 0 title, 1 job type, 5 and 6 first and
                                        // last name, 8 profile URL, 7 location, 2 proposal URL, 3
                                        // date and 4 time. ProposalID 0 marks the row as
                                        // sheet-sourced, which routes it to the section below
                                        // instead of the proposal section.
                                        AddProfile(sourceParts[0], sourceRow[0].ToString(), sourceRow[1].ToString(), sourceRow[5].ToString(), sourceRow[6].ToString(), sourceRow[8].ToString(), sourceRow[7].ToString(), 0, sourceRow[2].ToString(), sourceRow[3].ToString(), sourceRow[4].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                new ErrorLogger(exception, string.Empty);
            }
            try
            {
                // Checked again because SendInvitation in the proposal section may have set the
                // flag during this same call.
                if (limitReached)
                {
                    return;
                }
                // Either the invitation note or the message text is enough to run this section;
                // invitationsEnabled decides which one each profile receives.
                string message = VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61935541)).Value;
                if (!string.IsNullOrEmpty(invitationNote) || !string.IsNullOrEmpty(message))
                {
                    // Both column indexes default to 0. The proposal column is first found with
                    // the same two-row scan as above or, for a one-row sheet, by an exact header
                    // match. The header search that always follows overrides either result
                    // whenever the header text matches exactly.
                    int sheetProposalColumn = 0;
                    int sheetDateColumn = 0;
                    SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ArchiveSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                    SheetsService statusService = new SheetsService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = SheetsWriter.StatusCredential
                    });
                    SpreadsheetsResource.ValuesResource.GetRequest statusRequest = statusService.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, StringTable.Lookup(-61938095));
                    ValueRange statusRange = statusRequest.Execute();
                    // sheetRows is later narrowed to today's rows, while allSheetRows keeps the
                    // full list for the already-on-sheet test.
                    IList<IList<object>> sheetRows = statusRange.Values;
                    IList<IList<object>> allSheetRows = statusRange.Values;
                    if (statusRange.Values.Count > 1)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            for (int j = 0; j < sheetRows[0].Count; j++)
                            {
                                if (sheetRows[i][j].ToString().Contains(StringTable.Lookup(-61937937)))
                                {
                                    sheetProposalColumn = j;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < sheetRows[0].Count; j++)
                        {
                            if (sheetRows[0][j].ToString().Trim().Equals(StringTable.Lookup(-61958431)))
                            {
                                sheetProposalColumn = j;
                                break;
                            }
                        }
                    }
                    for (int j = 0; j < sheetRows[0].Count; j++)
                    {
                        if (sheetRows[0][j].ToString().Trim().Equals(StringTable.Lookup(-61958431)))
                        {
                            sheetProposalColumn = j;
                            break;
                        }
                    }
                    for (int j = 0; j < sheetRows[0].Count; j++)
                    {
                        // The date column is the exact match of another looked-up header text in
                        // row 0. It stays 0 when no header matches.
                        if (sheetRows[0][j].ToString().Trim().Equals(StringTable.Lookup(-61958500)))
                        {
                            sheetDateColumn = j;
                            break;
                        }
                    }
                    // Uploads successful sheet-sourced rows that are processed but not yet on the
                    // archive sheet; proposal rows are left to the proposal section.
                    List<SheetProfileRecord> queue = GetProfilesToUpload();
                    foreach (SheetProfileRecord profile in queue)
                    {
                        if (sheetRows.Where(sheetRow => sheetRow.Count > sheetProposalColumn && sheetRow[sheetProposalColumn].ToString() == profile.ProfileURL).FirstOrDefault() == null)
                        {
                            if (profile.IsProcessed && profile.ProposalID <= 0 && profile.InvitationStatusID == Convert.ToInt16(AppController.SendStatus.Success))
                            {
                                SheetsWriter.AppendLogRow(profile.ProfileID, new Profile3()
                                {
                                    Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                    Location = profile.ProfileLocation,
                                    ProfileID = profile.ProfileURL
                                }, new ProposalRecord()
                                {
                                    Name = profile.Title,
                                    JobType = profile.JobType,
                                    ProfileURL = profile.ProposalURL,
                                    ProposalDate = profile.ProposalDate
                                }, false, true, profile.Source);
                                AppController.WaitWhileRunning(1d);
                            }
                        }
                    }
                    try
                    {
                        // Keeps only rows whose date column equals today's text. Rows shorter
                        // than that column are left out.
                        sheetRows = sheetRows.Where(sheetRow => sheetRow.Count > sheetDateColumn && sheetRow[sheetDateColumn].ToString() == DateTime.Now.ToString(StringTable.Lookup(-61942811))).ToList();
                    }
                    catch (Exception)
                    {
                    }
                    // Starts the browser before any navigation in this section; RunMessagingCycle
                    // makes the same call.
                    BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
                    // With includeWithoutProposal true, sheet rows are included; for exempt users,
                    // only rows dated within the last three days.
                    queue = GetPendingInvitations(true);
                    // Today's sheet rows stand for invitations already sent today, with a floor of
                    // 1: no rows gives 1 and 5 rows give 5. The notice below appears only from 2
                    // upward and warns once the count reaches the limit.
                    int sentToday = sheetRows.Count > 0 ? sheetRows.Count : 1;
                    if (sentToday > 1)
                    {
                        ActivityLog.AddStatus(sentToday.ToString() + StringTable.Lookup(-61958527));
                        AppController.WaitWhileRunning(2d);
                        if (sentToday >= dailyLimit)
                        {
                            AppController.EmbedProcessingForm.messageNotificationBox.Visible = true;
                            AppController.EmbedProcessingForm.messageNotificationBox.ShowMessage(StringTable.Lookup(-61958490), MonoFlat.MonoFlat_NotificationBox.Type.Error);
                        }
                    }
                    ActivityLog.AddStatus(queue.Count.ToString());
                    AppController.WaitWhileRunning(1d);
                    // Rows are sent while the counter is at most dailyLimit, and the counter grows
                    // by one for each attempted profile. With 18 rows today and a limit of 20,
                    // attempts run at 18, 19 and 20, and the loop breaks at 21. When the count is
                    // above the limit before the loop, limitReached is set instead.
                    if (sentToday <= dailyLimit)
                    {
                        foreach (SheetProfileRecord profile in queue)
                        {
                            // A profile whose URL is anywhere on the sheet is not visited. The
                            // else branch marks it processed and logs it, and this covers proposal
                            // rows as well.
                            if (allSheetRows.Where(sheetRow => sheetRow[sheetProposalColumn].ToString() == profile.ProfileURL).FirstOrDefault() == null)
                            {
                                // Proposal rows not yet on the sheet belong to the proposal
                                // section and are left untouched here.
                                if (profile.ProposalID > 0)
                                {
                                    continue;
                                }
                                if (sentToday <= dailyLimit && !limitReached)
                                {
                                    string[] progress = new string[6];
                                    progress[0] = sentToday.ToString();
                                    progress[1] = StringTable.Lookup(-61939157);
                                    progress[2] = dailyLimit.ToString();
                                    progress[3] = StringTable.Lookup(-61938133);
                                    progress[4] = queue.Count.ToString();
                                    progress[5] = StringTable.Lookup(-61937710);
                                    ActivityLog.WriteProgress(string.Concat(progress));
                                    // Incremented before navigating, so a profile later rejected
                                    // for its location, or one whose send fails, still uses up the
                                    // day's allowance.
                                    sentToday++;
                                    BrowserAutomation.NavigateTo(profile.ProfileURL, 10, true);
                                    // Same location scrape and location filter as in the proposal
                                    // section, with the same handling of an empty result.
                                    if (!BrowserAutomation.FirefoxBrowser.Url.ToString().Contains(StringTable.Lookup(-61961813)))
                                    {
                                        IWebElement topCard = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                                        BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), topCard);
                                        string location = string.Empty;
                                        IWebElement details = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937373), topCard);
                                        HtmlDocument htmlDocument = new HtmlDocument();
                                        htmlDocument.LoadHtml(details.GetAttribute(StringTable.Lookup(-61938691)));
                                        HtmlNodeCollection htmlNodeCollections = htmlDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61937367));
                                        if (htmlNodeCollections != null)
                                        {
                                            if (htmlNodeCollections.Count > 0)
                                            {
                                                htmlDocument = new HtmlDocument();
                                                htmlDocument.LoadHtml(htmlNodeCollections[0].OuterHtml);
                                                HtmlNodeCollection htmlNodeCollections1 = htmlDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61933931));
                                                if (htmlNodeCollections1.Count > 0)
                                                {
                                                    location = htmlNodeCollections1[0].InnerText.Trim();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            htmlNodeCollections = htmlDocument.DocumentNode.SelectNodes(StringTable.Lookup(-61933985));
                                            if (htmlNodeCollections != null)
                                            {
                                                if (htmlNodeCollections.Count > 0)
                                                {
                                                    location = htmlNodeCollections[0].InnerText.Trim();
                                                }
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(location))
                                        {
                                            if (!ConnectionAutomation.IsKeywordsMatching(locations, location))
                                            {
                                                ActivityLog.AddStatus(StringTable.Lookup(-61961904) + location);
                                                SetInvitationStatus(profile.ProfileID, Convert.ToInt16(AppController.SendStatus.Failed));
                                                continue;
                                            }
                                        }
                                        SetProfileLocation(profile.ProfileID, location);
                                        profile.ProfileLocation = location;
                                    }
                                    // invitationsEnabled chooses between a connection invitation
                                    // and a direct message for this profile.
                                    if (invitationsEnabled)
                                    {
                                        bool? invitationSent = SendInvitation(new Profile3()
                                        {
                                            Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName
                                        }, new ProposalRecord()
                                        {
                                            ProfileURL = profile.ProposalURL
                                        }, new InvitationRecord()
                                        {
                                            InvitationNote = invitationNote
                                        }, true);
                                        // A false result here always counts a try. Unlike the
                                        // proposal section, there is no separate marker-URL check
                                        // and no ValidateAccount call for sheet rows.
                                        if (invitationSent.Value)
                                        {
                                            MarkProcessed(profile.ProfileID);
                                            SheetsWriter.AppendLogRow(profile.ProfileID, new Profile3()
                                            {
                                                Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                                Location = profile.ProfileLocation,
                                                ProfileID = profile.ProfileURL
                                            }, new ProposalRecord()
                                            {
                                                Name = profile.Title,
                                                JobType = profile.JobType,
                                                ProfileURL = profile.ProposalURL,
                                                ProposalDate = profile.ProposalDate
                                            }, false, invitationSent.Value, profile.Source);
                                        }
                                        else
                                        {
                                            IncrementTries(profile.ProfileID);
                                        }
                                    }
                                    else
                                    {
                                        // Subject and message come from per-account settings. With
                                        // an empty message nothing is sent and the row keeps its
                                        // status.
                                        string subject = VariableStore.GetVariableByName(settingPrefix + StringTable.Lookup(-61958564)).Value;
                                        if (!string.IsNullOrEmpty(message))
                                        {
                                            bool messageSent = false;
                                            if (!string.IsNullOrEmpty(message))
                                            {
                                                messageSent = OutreachWorkflow.TrySendMessage(new Profile3()
                                                {
                                                    Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                                    Location = profile.ProfileLocation,
                                                    ProfileID = profile.ProfileURL
                                                }, new ProposalRecord()
                                                {
                                                    Name = profile.Title,
                                                    JobType = profile.JobType,
                                                    ProfileURL = profile.ProposalURL,
                                                    ProposalDate = profile.ProposalDate
                                                }, new InvitationRecord()
                                                {
                                                    Subject = subject,
                                                    Message = message
                                                }, false);
                                            }
                                            // A failed message marks the row Failed at once, with
                                            // no retry count.
                                            if (messageSent)
                                            {
                                                MarkProcessed(profile.ProfileID);
                                                SheetsWriter.AppendLogRow(profile.ProfileID, new Profile3()
                                                {
                                                    Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                                    Location = profile.ProfileLocation,
                                                    ProfileID = profile.ProfileURL
                                                }, new ProposalRecord()
                                                {
                                                    Name = profile.Title,
                                                    JobType = profile.JobType,
                                                    ProfileURL = profile.ProposalURL,
                                                    ProposalDate = profile.ProposalDate
                                                }, false, true, profile.Source);
                                            }
                                            else
                                            {
                                                SetInvitationStatus(profile.ProfileID, Convert.ToInt16(AppController.SendStatus.Failed));
                                            }
                                        }
                                        // Any second window is closed and focus returns to the
                                        // first, so the next profile opens in the main window.
                                        RemoteWebDriver driver = (RemoteWebDriver)BrowserAutomation.FirefoxBrowser;
                                        if (driver.WindowHandles.Count > 1)
                                        {
                                            driver.SwitchTo().Window(driver.WindowHandles[1]);
                                            driver.Close();
                                            driver.SwitchTo().Window(driver.WindowHandles[0]);
                                        }
                                    }
                                    // The 90-second pause follows every attempted profile in this
                                    // branch, whether the send worked or not, but not profiles
                                    // skipped for location.
                                    AppController.ShowCountdownSeconds(90, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                }
                                else
                                {
                                    // The first profile met after the counter passes the limit, or
                                    // after SendInvitation sets limitReached, ends the loop.
                                    break;
                                }
                            }
                            else
                            {
                                // Already on the sheet, so the row is treated as done without a
                                // browser visit: it is marked Success and passed to
                                // SheetsWriter.AppendLogRow.
                                MarkProcessed(profile.ProfileID);
                                SheetsWriter.AppendLogRow(profile.ProfileID, new Profile3()
                                {
                                    Name = profile.FirstName + StringTable.Lookup(-61942334) + profile.LastName,
                                    Location = profile.ProfileLocation,
                                    ProfileID = profile.ProfileURL
                                }, new ProposalRecord()
                                {
                                    Name = profile.Title,
                                    JobType = profile.JobType,
                                    ProfileURL = profile.ProposalURL,
                                    ProposalDate = profile.ProposalDate
                                }, false, true, profile.Source);
                            }
                        }
                    }
                    else
                    {
                        // Today's count is already past the limit, so the flag blocks every later
                        // call of this method on the same day.
                        limitReached = true;
                        limitReachedDay = DateTime.Today;
                    }
                }
            }
            catch (Exception exception2)
            {
                Exception exception = exception2;
                new ErrorLogger(exception, string.Empty);
            }
        }
        catch (Exception exception3)
        {
            Exception exception = exception3;
            new ErrorLogger(exception, string.Empty);
        }
    }

    /// <summary>
    /// Works on the profile page already loaded in the browser. It returns true when the profile
    /// already shows a connected state, or when a send button was clicked and the limit marker did
    /// not appear; otherwise it returns false, never null. It also calls
    /// ConnectionAutomation.MarkConnected and may set limitReached.
    /// </summary>
    public static bool? SendInvitation(Profile3 profile, ProposalRecord proposal, InvitationRecord invitation, bool normalizeLineBreaks)
    {
        try
        {
            ActivityLog.AddStatus(StringTable.Lookup(-61934271) + profile.Name);
            AppController.WaitWhileRunning(2d);
            // Template tokens are filled with the display name first. The looked-up placeholder is
            // then replaced by the proposal URL, or removed when the URL contains a looked-up
            // marker.
            string note = AppController.ReplaceTemplateTokens(profile.Name, invitation.InvitationNote);
            if (!proposal.ProfileURL.Contains(StringTable.Lookup(-61934234)))
            {
                note = note.Replace(StringTable.Lookup(-61934407), proposal.ProfileURL);
            }
            else
            {
                note = note.Replace(StringTable.Lookup(-61934407), string.Empty);
            }
            // Every carriage return becomes a newline, and then one looked-up sequence is replaced
            // with another before the text is typed.
            if (normalizeLineBreaks)
            {
                note = note.Replace('\r', '\n');
                note = note.Replace(StringTable.Lookup(-61934511), StringTable.Lookup(-61945501));
            }
            BrowserAutomation.DismissPopups();
            // Nothing is clicked when the controller is not running; the status line is written
            // and false is returned.
            if (AppController.IsRunning)
            {
                bool connectClicked = false;
                IWebElement element = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                IWebElement topCard = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
                // Buttons are gathered from the top card. When FindElementsByTag returns null, the
                // whole button path is skipped and the fallback invite option below is used.
                List<IWebElement> buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), topCard);
                if (buttons != null)
                {
                    foreach (IWebElement button in buttons)
                    {
                        // A button whose text equals a looked-up label, or whose attribute
                        // contains it, means no invitation is needed. The profile is marked
                        // connected and true is returned, so callers record a success.
                        if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934304)))
                        {
                            ActivityLog.AddStatus(StringTable.Lookup(-61958582) + profile.Name);
                            ConnectionAutomation.MarkConnected(profile.ProfileID);
                            AppController.WaitWhileRunning(2d);
                            return true;
                        }
                        if (button.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower().Contains(StringTable.Lookup(-61934304)))
                        {
                            ActivityLog.AddStatus(StringTable.Lookup(-61958582) + profile.Name);
                            ConnectionAutomation.MarkConnected(profile.ProfileID);
                            AppController.WaitWhileRunning(2d);
                            return true;
                        }
                    }
                    // If the top card has an element of a looked-up class, it is clicked. After a
                    // 10-second wait its menu items are read, and two label texts there also count
                    // as already connected. Otherwise the element is clicked again before the
                    // button scan resumes.
                    element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), topCard);
                    if (element != null)
                    {
                        BrowserAutomation.ClickElement(element);
                        AppController.WaitWhileRunning(10d);
                        element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934874), topCard);
                        element = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), element);
                        List<IWebElement> menuItems = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), element);
                        foreach (IWebElement menuItem in menuItems)
                        {
                            IWebElement label = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), menuItem);
                            // Only labels that carry a looked-up attribute are considered.
                            if (label != null && label.GetAttribute(StringTable.Lookup(-61943001)) != null)
                            {
                                if (label.Text.Contains(StringTable.Lookup(-61934914)))
                                {
                                    ConnectionAutomation.MarkConnected(profile.ProfileID);
                                    return true;
                                }
                                if (label.Text.Contains(StringTable.Lookup(-61934944)))
                                {
                                    ConnectionAutomation.MarkConnected(profile.ProfileID);
                                    return true;
                                }
                            }
                        }
                        element = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), topCard);
                        BrowserAutomation.ClickElement(element);
                        AppController.WaitWhileRunning(5d);
                    }
                    // Buttons are read again after the menu step. The first button whose text
                    // equals the connect label is clicked after popups are dismissed, followed by
                    // a 10-second wait.
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), topCard);
                    foreach (IWebElement button in buttons)
                    {
                        if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935016)))
                        {
                            BrowserAutomation.DismissPopups();
                            BrowserAutomation.ClickElement(button);
                            AppController.WaitWhileRunning(10d);
                            connectClicked = true;
                            break;
                        }
                    }
                }
                // Without a connect button, the invite is started through
                // OutreachWorkflow.ClickInviteOption on the page element instead.
                if (!connectClicked)
                {
                    element = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                    OutreachWorkflow.ClickInviteOption(element);
                }
                else
                {
                    // After the click, a dialog of a looked-up class is searched for a button with
                    // a looked-up label, which is clicked. If an overlay is present, its button
                    // with the connect label is clicked as well.
                    IWebElement dialog = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), dialog);
                    if (buttons != null)
                    {
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
                            {
                                BrowserAutomation.ClickElement(button);
                                AppController.WaitWhileRunning(5d);
                                break;
                            }
                        }
                    }
                    IWebElement overlay = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
                    if (overlay != null)
                    {
                        buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), overlay);
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text != null && button.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
                            {
                                BrowserAutomation.ClickElement(button);
                                AppController.WaitWhileRunning(10d);
                                break;
                            }
                        }
                    }
                }
                BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                // The modal is located. A looked-up tag found inside it marks the profile
                // connected but still returns false, so the caller counts a try.
                IWebElement modal = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
                if (BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934089), modal) != null)
                {
                    ConnectionAutomation.MarkConnected(profile.ProfileID);
                    return false;
                }
                // With a note, the flow adds it in the modal before sending. Without one, it
                // clicks a single looked-up button and returns true after that click.
                if (!string.IsNullOrEmpty(note))
                {
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), modal);
                    if (buttons != null)
                    {
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935093)))
                            {
                                BrowserAutomation.ClickElement(button);
                                AppController.WaitWhileRunning(5d);
                                break;
                            }
                        }
                    }
                    IWebElement noteBox = BrowserAutomation.FindElementById2(StringTable.Lookup(-61935046), null);
                    if (noteBox != null)
                    {
                        // The note is cut to 299 characters, so a 350-character note sends only
                        // its first 299.
                        noteBox.SendKeys(note.Length > 299 ? note.Substring(0, 299) : note);
                        AppController.WaitWhileRunning(2d);
                    }
                    // If an element with a looked-up id is present after typing, nothing is sent
                    // and false is returned.
                    IWebElement limitWarning = BrowserAutomation.FindElementById2(StringTable.Lookup(-61940777), null);
                    if (limitWarning != null)
                    {
                        return false;
                    }
                    // Buttons are searched across the whole page, not only the modal. The first
                    // one matching any of three looked-up labels is clicked.
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
                    if (buttons != null)
                    {
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934635)) ||
                                button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934641)) ||
                                button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934163)))
                            {
                                BrowserAutomation.ClickElement(button);
                                AppController.WaitWhileRunning(10d);
                                element = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                                // After a 10-second wait, the page element's attribute is checked
                                // for a marker. When it is present, the limit notice is shown,
                                // limitReached is set for the rest of the day and false is
                                // returned.
                                if (element.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61958555)))
                                {
                                    AppController.EmbedProcessingForm.messageNotificationBox.Visible = true;
                                    AppController.EmbedProcessingForm.messageNotificationBox.ShowMessage(StringTable.Lookup(-61961953), MonoFlat.MonoFlat_NotificationBox.Type.Error);
                                    ActivityLog.AddStatus(StringTable.Lookup(-61934616) + profile.Name);
                                    limitReached = true;
                                    limitReachedDay = DateTime.Today;
                                    return false;
                                }
                                // Otherwise the send counts as done, the profile is marked
                                // connected and true is returned.
                                ConnectionAutomation.MarkConnected(profile.ProfileID);
                                ActivityLog.AddStatus(StringTable.Lookup(-61934604) + profile.Name);
                                AppController.WaitWhileRunning(2d);
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    buttons = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), modal);
                    if (buttons != null)
                    {
                        foreach (IWebElement button in buttons)
                        {
                            if (button.Text.Trim().ToLower().Equals(StringTable.Lookup(-61958628)))
                            {
                                BrowserAutomation.ClickElement(button);
                                AppController.WaitWhileRunning(5d);
                                ConnectionAutomation.MarkConnected(profile.ProfileID);
                                return true;
                            }
                        }
                    }
                }
                // Reached when no send button matched on either path.
                return false;
            }
            ActivityLog.AddStatus(StringTable.Lookup(-61934616) + profile.Name);
            return false;
        }
        catch (Exception exception1)
        {
            // Any exception is logged and ends in false, which callers treat as a failed attempt.
            Exception exception = exception1;
            new ErrorLogger(exception, string.Empty);
            ActivityLog.AddStatus(StringTable.Lookup(-61958606));
            return false;
        }
    }

    /// <summary>
    /// Posts the decrypted stored key as a single form field to the service and returns the client
    /// profiles to invite. It returns null on an error response or on any exception, and
    /// RunInvitationCycle treats null as an empty list.
    /// </summary>
    public static List<ProfileforInvitation> DownloadInvitationQueue()
    {
        List<ProfileforInvitation> profileforInvitations;
        try
        {
            string str;
            using (WebClient webClient = new WebClient())
            {
                NameValueCollection nameValueCollections = new NameValueCollection()
                {
                    { StringTable.Lookup(-61947780), CryptoHelper.Decrypt(AppController.ReadStoredKey()) }
                };
                // These ServicePointManager settings are process-wide and apply to every later
                // request in the application.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                // The service base address is fetched on each call, and the full endpoint is
                // stored in the shared LicenseFacade.sharedToken field, replacing whatever another
                // call left there.
                AppController.ServiceUrl = LicenseFacade.GetToken();
                LicenseFacade.sharedToken = AppController.ServiceUrl + StringTable.Lookup(-61958609);
                str = Encoding.UTF8.GetString(webClient.UploadValues(LicenseFacade.sharedToken, nameValueCollections));
            }
            // A response that contains a looked-up marker, compared in lower case, is treated as
            // an error. Any other response must deserialise as a JSON list, or the catch returns
            // null.
            if (!str.ToLower().Contains(StringTable.Lookup(-61958145)))
            {
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
                {
                    return (List<ProfileforInvitation>)new DataContractJsonSerializer(typeof(List<ProfileforInvitation>)).ReadObject(memoryStream);
                }
            }
            // The error body is parsed as a ValidationResponse and then logged in full as an
            // exception message.
            using (MemoryStream memoryStream1 = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            {
                new DataContractJsonSerializer(typeof(ValidationResponse)).ReadObject(memoryStream1);
                new ErrorLogger(new Exception(str), string.Empty);
                profileforInvitations = null;
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            new ErrorLogger(exception, string.Empty);
            profileforInvitations = null;
        }
        return profileforInvitations;
    }

    /// <summary>
    /// Reports a sent invitation to the service for proposalId and, when the response is validated,
    /// flags the proposal's rows as notified. For proposalId 0 or below, no request is made and the
    /// rows are flagged locally at once. Failures are only logged and leave IsServerNotified false
    /// for the notify step in RunInvitationCycle.
    /// </summary>
    public static void ValidateAccount(int proposalId)
    {
        try
        {
            if (proposalId > 0)
            {
                using (WebClient webClient = new WebClient())
                {
                    // Posts the key and the proposal id, with the same process-wide settings and
                    // shared endpoint field as DownloadInvitationQueue but a different path.
                    NameValueCollection nameValueCollections = new NameValueCollection()
                    {
                        { StringTable.Lookup(-61947780), CryptoHelper.Decrypt(AppController.ReadStoredKey()) },
                        { StringTable.Lookup(-61958163), proposalId.ToString() }
                    };
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                    AppController.ServiceUrl = LicenseFacade.GetToken();
                    LicenseFacade.sharedToken = AppController.ServiceUrl + StringTable.Lookup(-61958244);
                    string str = Encoding.UTF8.GetString(webClient.UploadValues(LicenseFacade.sharedToken, nameValueCollections));
                    using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
                    {
                        ValidationResponse validationResponse =
                            (ValidationResponse)new DataContractJsonSerializer(typeof(ValidationResponse))
                                .ReadObject(memoryStream);
                        // An unvalidated response is logged whole, and the rows stay unflagged.
                        if (!validationResponse.IsValidated)
                        {
                            new ErrorLogger(new Exception(str), string.Empty);
                        }
                        else
                        {
                            MarkServerNotified(proposalId);
                        }
                    }
                }
            }
            else
            {
                MarkServerNotified(proposalId);
            }
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            new ErrorLogger(exception, string.Empty);
        }
    }

    /// <summary>
    /// Sends follow-up messages from InMails templates. It first scans the connections page to
    /// stamp recently accepted profiles as Connected with a date. Then, for each selected template,
    /// it selects stored rows old enough for the template's delay and messages each one within the
    /// template's limit, skipping excluded, already-messaged and disallowed-location profiles. It
    /// has its own three-hour throttle variable.
    /// </summary>
    public static void RunMessagingCycle(int accountId)
    {
        try
        {
            // When a marker file exists in the startup folder, a daily quiet window applies. The
            // current time and two bounds, built from today's date plus looked-up suffixes, are
            // parsed with one looked-up format. A time strictly between the bounds returns without
            // updating the run time.
            if (File.Exists(Application.StartupPath + StringTable.Lookup(-61958230)))
            {
                DateTime dateTime = DateTime.ParseExact(DateTime.Now.ToString(StringTable.Lookup(-61937856)), StringTable.Lookup(-61937856), CultureInfo.InvariantCulture);
                DateTime dateTime1 = DateTime.ParseExact(DateTime.Now.ToString(StringTable.Lookup(-61944894)) + StringTable.Lookup(-61937818), StringTable.Lookup(-61937856), CultureInfo.InvariantCulture);
                DateTime dateTime2 = DateTime.ParseExact(DateTime.Now.ToString(StringTable.Lookup(-61944894)) + StringTable.Lookup(-61958311), StringTable.Lookup(-61937856), CultureInfo.InvariantCulture);
                TimeSpan timeOfDay = dateTime1.TimeOfDay;
                TimeSpan timeSpan = dateTime2.TimeOfDay;
                TimeSpan timeOfDay1 = dateTime.TimeOfDay;
                if (timeOfDay1 > timeOfDay && timeOfDay1 < timeSpan)
                {
                    ActivityLog.AddStatus(StringTable.Lookup(-61937914));
                    AppController.WaitWhileRunning(2d);
                    return;
                }
            }
            // Only templates of kind InMails for this account are considered; with none, the cycle
            // returns.
            List<AutoFollowUpTemplate> templates = TemplateRepository.ListByType(accountId, Convert.ToInt32(AppController.ProposalKind.InMails));
            if (templates.Count <= 0)
            {
                return;
            }
            // A comma-separated list of selected template ids; when it is empty, nothing is sent.
            string value = VariableStore.GetVariableByName(StringTable.Lookup(-61958327)).Value;
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            // Same ceiling-based throttle as the invitation cycle, on its own stored variable. For
            // example, 2.2 hours since the last run rounds to 3 and proceeds, while 1.5 hours
            // rounds to 2 and returns.
            if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61958292)).Value))
            {
                DateTime lastRun = DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup(-61958292)).Value);
                if (Math.Ceiling((DateTime.Now - lastRun).TotalHours) < 3)
                {
                    return;
                }
            }
            if (LicenseValidator.ValidateLicense(StringTable.Lookup(-61961872)))
            {
                BrowserAutomation.StartBrowser(2828, string.Empty, string.Empty);
                // CurrentSheetInfo points at the error sheet only when a template credential
                // exists. The exclusion read below has the same condition, so it always reads this
                // sheet.
                if (SheetsWriter.TemplateCredential != null)
                {
                    SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ErrorSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                }
                // Up to 150 recent rows are matched against the connections list. With none, ps1
                // stays empty and the follow-up section is skipped as well.
                List<SheetProfileRecord> ps1 = GetRecentProfiles(150);
                if (ps1.Count > 0)
                {
                    ActivityLog.AddStatus(StringTable.Lookup(-61958387));
                    AppController.WaitWhileRunning(3d);
                    // Opens a looked-up page with a 20-second wait and collects containers of a
                    // looked-up class. Each container is scrolled by
                    // ProfileAutomation.ScrollUntilCount towards 170 items, its items are read,
                    // and a looked-up script is run with the first item as its argument.
                    BrowserAutomation.NavigateTo(StringTable.Lookup(-61937487), 20, true);
                    List<IWebElement> collection1 = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61937540), null);
                    int num = 170;
                    List<IWebElement> list;
                    foreach (IWebElement webElement in collection1)
                    {
                        ProfileAutomation.ScrollUntilCount(webElement, num);
                        list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement).ToList<IWebElement>();
                        BrowserAutomation.FirefoxBrowser.ExecuteScript(StringTable.Lookup(-61936977), new object[] { list[0] });
                        AppController.WaitWhileRunning(2d);
                        bool flag = true;
                        int num1 = 0;
                        List<string> strs = new List<string>();
                        // num1 counts the items read, and flag is cleared after one pass, so each
                        // container's list is processed once.
                        while (flag && num1 < num)
                        {
                            foreach (IWebElement webElement2 in list)
                            {
                                IWebElement profileLink = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61941032), webElement2);
                                IWebElement webElement3 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937633), webElement2);
                                // The key is the link attribute with two looked-up substrings
                                // removed. Stored ProfileURLs are stripped the same way in the
                                // match below, so both sides compare in the same form.
                                string profileKey = profileLink.GetAttribute(StringTable.Lookup(-61939648)).Replace(StringTable.Lookup(-61947714), string.Empty).Replace(StringTable.Lookup(-61947788), string.Empty);
                                // Keys already matched in this container are skipped, and items
                                // without the name element are ignored.
                                if (strs.Contains(profileKey))
                                {
                                    continue;
                                }
                                if (webElement3 == null)
                                {
                                    continue;
                                }
                                // The item's time text is turned into an approximate acceptance
                                // time. Branches are tested in order and the first contained
                                // marker wins: one day back, no change, digits times 30 days,
                                // digits times 7 days, digits days, digits hours or digits
                                // minutes. For example, digits 3 in the third branch give 90 days
                                // back. Text that matches no branch leaves the current time.
                                IWebElement webElement4 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61958357), webElement2);
                                double num2 = 0;
                                string text = webElement4.Text;
                                DateTime now = DateTime.Now;
                                if (text.ToLower().Contains(StringTable.Lookup(-61958960)))
                                {
                                    num2 = 1;
                                    now = DateTime.Now.AddDays(-num2);
                                }
                                else if (text.ToLower().Contains(StringTable.Lookup(-61958976)))
                                {
                                    num2 = 0;
                                }
                                else if (text.ToLower().Contains(StringTable.Lookup(-61958924)))
                                {
                                    // If the text returned by AppController.ExtractDigits is not a
                                    // number, Convert.ToInt32 throws, which ends the whole cycle
                                    // in the outer catch without updating the run time.
                                    string str6 = AppController.ExtractDigits(text);
                                    num2 = Convert.ToInt32(str6) * 30;
                                    now = DateTime.Now.AddDays(-num2);
                                }
                                else if (text.ToLower().Contains(StringTable.Lookup(-61958920)))
                                {
                                    string str7 = AppController.ExtractDigits(text);
                                    num2 = Convert.ToInt32(str7) * 7;
                                    now = DateTime.Now.AddDays(-num2);
                                }
                                else if (text.ToLower().Contains(StringTable.Lookup(-61958931)))
                                {
                                    string str10 = AppController.ExtractDigits(text);
                                    num2 = Convert.ToInt32(str10);
                                    now = DateTime.Now.AddDays(-num2);
                                }
                                else if (text.ToLower().Contains(StringTable.Lookup(-61959021)))
                                {
                                    string str8 = AppController.ExtractDigits(text);
                                    num2 = Convert.ToInt32(str8);
                                    now = DateTime.Now.AddHours(-num2);
                                }
                                else if (text.ToLower().Contains(StringTable.Lookup(-61959016)))
                                {
                                    string str9 = AppController.ExtractDigits(text);
                                    num2 = Convert.ToInt32(str9);
                                    now = DateTime.Now.AddMinutes(-num2);
                                }
                                // The derived time is formatted with
                                // ConnectionAutomation.DateFormat; later follow-ups read this text
                                // as the acceptance date.
                                string str11 = now.ToString(ConnectionAutomation.DateFormat);
                                string str12 = webElement3.GetAttribute(StringTable.Lookup(-61935996)).Trim();
                                SheetProfileRecord match = ps1.FirstOrDefault(p => p.ProfileURL.Replace(StringTable.Lookup(-61947714), string.Empty).Replace(StringTable.Lookup(-61947788), string.Empty) == profileKey);
                                if (match != null)
                                {
                                    // Only the first sighting is stored. A row that already has a
                                    // Connected date keeps it, so repeated scans do not move the
                                    // date forward.
                                    if (string.IsNullOrEmpty(match.Connected))
                                    {
                                        ActivityLog.AddStatus(StringTable.Lookup(-61959029) + str12);
                                        SetInvitationStatus(match.ProfileID, Convert.ToInt32(AppController.SendStatus.Connected));
                                        SetConnected(match.ProfileID, str11);
                                        AppController.WaitWhileRunning(1d);
                                    }
                                    // Only matched keys are remembered; an unmatched item is
                                    // evaluated again if it appears again.
                                    strs.Add(profileKey);
                                }
                                num1++;
                            }
                            flag = false;
                        }
                    }
                    // The connected list only decides whether to continue; the recipients come
                    // from the SQL query run for each template.
                    ps1 = GetConnectedProfiles();
                }
                if (ps1.Count > 0)
                {
                    // Allowed locations for follow-ups. Unlike in the invitation cycle, an empty
                    // setting is replaced by a single looked-up default entry.
                    string value1 = VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + accountId.ToString() + StringTable.Lookup(-61938190)).Value;
                    List<string> strs1 = value1.Split(new char[] { ',' }).SelectMany((string x) => new List<string>() { x }).ToList<string>();
                    if (string.IsNullOrEmpty(value1))
                    {
                        strs1 = new List<string>()
                        {
                            StringTable.Lookup(-61938199)
                        };
                    }
                    // Selected template ids are kept as text and compared exactly with each
                    // template's id, so a space after a comma prevents a match.
                    List<string> strs2 = value.Split(new char[] { ',' }).ToList<string>();
                    if (strs2.Count <= 0)
                    {
                        return;
                    }
                    // The stored exclusions are passed back through ProfileTracker.ExcludeProfile
                    // before the sheet exclusions are added.
                    List<ExcludedProfile> excludedProfiles = ProfileTracker.GetExcludedProfiles();
                    if (excludedProfiles != null)
                    {
                        ProfileTracker.ExcludeProfile(excludedProfiles);
                    }
                    // When a looked-up setting is present, column 0 of every row after the header
                    // in a looked-up range of the error sheet is added as an excluded profile. A
                    // failing row is logged and skipped.
                    if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938633)).Value) && SheetsWriter.TemplateCredential != null)
                    {
                        SheetsService sheetsService = new SheetsService(new BaseClientService.Initializer()
                        {
                            HttpClientInitializer = SheetsWriter.TemplateCredential
                        });
                        SpreadsheetsResource.ValuesResource.GetRequest spreadsheetid = sheetsService.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, StringTable.Lookup(-61938656));
                        ValueRange valueRange = spreadsheetid.Execute();
                        IList<IList<object>> values = valueRange.Values;
                        if (values != null && values.Count > 1)
                        {
                            for (int i = 1; i < values.Count; i++)
                            {
                                try
                                {
                                    ProfileTracker.ExcludeProfile(values[i][0].ToString());
                                }
                                catch (Exception exception1)
                                {
                                    Exception exception = exception1;
                                    new ErrorLogger(exception, string.Empty);
                                }
                            }
                        }
                    }
                    foreach (AutoFollowUpTemplate template in templates)
                    {
                        if (!strs2.Contains(template.PersonalMessageTemplateID.ToString()))
                        {
                            continue;
                        }
                        // TemplateName holds the delay as a whole number. The cutoff is that many
                        // days back for day templates and that many hours back otherwise;
                        // TemplateName 3 with days gives a cutoff three days ago. A non-numeric
                        // name throws and ends the cycle in the outer catch.
                        DateTime now1 = template.Duration != Convert.ToInt32(AppController.TimeUnit.Days)
                            ? DateTime.Now.AddHours((double)(-Convert.ToInt32(template.TemplateName)))
                            : DateTime.Now.AddDays((double)(-Convert.ToInt32(template.TemplateName)));
                        // Formatted with AppController.DatabaseFileName as the format string and
                        // inserted twice into a query built from looked-up fragments. Hour
                        // templates replace it with a fixed looked-up query and check elapsed
                        // hours per row instead.
                        string value2 = now1.ToString(AppController.DatabaseFileName);
                        string value3 = value2;
                        string str13 = StringTable.Lookup(-61958982) + value2 + StringTable.Lookup(-61939005) + value3 + StringTable.Lookup(-61959161);
                        if (template.Duration == Convert.ToInt32(AppController.TimeUnit.Hours))
                        {
                            str13 = StringTable.Lookup(-61959130);
                        }
                        // Fill opens the shared connection when it is closed and closes it again
                        // afterwards, as DbDataAdapter.Fill does.
                        SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(str13, AppController.Database);
                        DataTable dataTable = new DataTable();
                        sQLiteDataAdapter.Fill(dataTable);
                        if (dataTable.Rows.Count <= 0)
                        {
                            continue;
                        }
                        // A looked-up plural suffix is added when the delay is above 1. The header
                        // shows the delay, its unit and the smaller of the template Limit and the
                        // row count; for example, Limit 10 with 4 rows shows 4.
                        string str14 = (Convert.ToInt32(template.TemplateName) > 1 ? StringTable.Lookup(-61938077) : string.Empty);
                        string[] now3 = new string[6];
                        now3[0] = StringTable.Lookup(-61939086);
                        now3[1] = template.TemplateName;
                        now3[2] = (template.Duration == Convert.ToInt32(AppController.TimeUnit.Days) ? StringTable.Lookup(-61938145) + str14 : StringTable.Lookup(-61938069) + str14);
                        now3[3] = StringTable.Lookup(-61938133);
                        now3[4] = (dataTable.Rows.Count > template.Limit ? template.Limit : dataTable.Rows.Count).ToString();
                        now3[5] = StringTable.Lookup(-61937710);
                        ActivityLog.WriteHeader(string.Concat(now3));
                        AppController.WaitWhileRunning(1d);
                        // Messages already recorded for this template. A profile listed here is
                        // never messaged again by this template, and the count is shown on the
                        // notification when one exists.
                        List<SentMessage> hzs = ActivityTracker.GetSentMessages(template.PersonalMessageTemplateID);
                        if (AppController.Notification != null)
                        {
                            AppController.Notification.AutoFollowupsProfilesCount = hzs.Count;
                        }
                        int num4 = 0;
                        foreach (DataRow row in dataTable.Rows)
                        {
                            try
                            {
                                // The counter is checked before it is incremented, so with Limit
                                // 5, rows are still processed while the counter is 0 through 4.
                                if (num4 >= template.Limit)
                                {
                                    break;
                                }
                                // Stripped in the same way as the scan keys, so the exclusion and
                                // sent-message lookups use the shortened URL.
                                string profileUrl = row[StringTable.Lookup(-61958754)].ToString().Replace(StringTable.Lookup(-61947714), string.Empty).Replace(StringTable.Lookup(-61947788), string.Empty);
                                if (ProfileTracker.FindExcludedProfile(profileUrl) != null)
                                {
                                    continue;
                                }
                                if (hzs.Where(sent => sent.ProfileID == profileUrl && sent.TemplateID == template.PersonalMessageTemplateID).FirstOrDefault() != null)
                                {
                                    continue;
                                }
                                // A random pause of 10 to 19 seconds, because Random.Next excludes
                                // the upper bound. It is used after each attempted or ambiguous
                                // profile.
                                int num5 = new Random().Next(10, 20);
                                // Only the fields needed for messaging are copied from the query
                                // row, using looked-up column names. A non-numeric id column
                                // throws, and the row is logged and skipped.
                                SheetProfileRecord oM = new SheetProfileRecord()
                                {
                                    ProfileID = Convert.ToInt32(row[StringTable.Lookup(-61939173)].ToString()),
                                    ProfileURL = row[StringTable.Lookup(-61958754)].ToString(),
                                    FirstName = row[StringTable.Lookup(-61958771)].ToString(),
                                    LastName = row[StringTable.Lookup(-61958723)].ToString(),
                                    ProfileLocation = row[StringTable.Lookup(-61958738)].ToString(),
                                    Connected = row[StringTable.Lookup(-61933814)].ToString(),
                                    JobType = row[StringTable.Lookup(-61958824)].ToString()
                                };
                                // A disallowed location excludes the profile permanently, not only
                                // for this template.
                                if (!ConnectionAutomation.IsKeywordsMatching(strs1, oM.ProfileLocation))
                                {
                                    ActivityLog.AddStatus(StringTable.Lookup(-61939189) + oM.FirstName + StringTable.Lookup(-61946652) + oM.ProfileLocation);
                                    ProfileTracker.ExcludeProfile(profileUrl);
                                    AppController.WaitWhileRunning(5d);
                                    continue;
                                }
                                // Rows without an acceptance date are skipped before the counter,
                                // so they do not use up the limit.
                                if (string.IsNullOrEmpty(oM.Connected))
                                {
                                    continue;
                                }
                                // For hour templates, the time since acceptance must reach the
                                // delay. Accepted at 10:00 and checked at 15:30 with TemplateName
                                // 6 gives 5.5 hours, so the row waits for a later cycle.
                                if (template.Duration == Convert.ToInt32(AppController.TimeUnit.Hours))
                                {
                                    DateTime dateTime4 = DateTime.Parse(oM.Connected);
                                    TimeSpan timeSpan1 = DateTime.Now - dateTime4;
                                    if (timeSpan1.TotalHours < Convert.ToInt32(template.TemplateName))
                                    {
                                        continue;
                                    }
                                }
                                // Counted before the visit, so profiles that fail the confirm step
                                // or are excluded below still use up the template limit.
                                num4++;
                                int shownLimit = dataTable.Rows.Count > template.Limit ? template.Limit : dataTable.Rows.Count;
                                ActivityLog.WriteProgress(num4.ToString() + StringTable.Lookup(-61939157) + shownLimit.ToString());
                                ActivityLog.AddStatus(StringTable.Lookup(-61938736) + oM.FirstName);
                                BrowserAutomation.NavigateTo(oM.ProfileURL, 10, true);
                                BrowserAutomation.DismissPopups();
                                // When BrowserAutomation.TryConfirmAction returns false, the
                                // profile is skipped without being recorded, so it is tried again
                                // next cycle.
                                if (!BrowserAutomation.TryConfirmAction())
                                {
                                    continue;
                                }
                                // A profile flagged by AutoFollowupWorker.HasAmbiguousLocation is
                                // recorded as sent for this template with the flag set to true and
                                // is excluded, so it is neither messaged nor revisited.
                                if (AutoFollowupWorker.HasAmbiguousLocation(profileUrl, oM.FirstName + StringTable.Lookup(-61942334) + oM.LastName))
                                {
                                    ActivityLog.AddStatus(StringTable.Lookup(-61938879) + oM.FirstName);
                                    AppController.WaitWhileRunning(1d);
                                    ActivityTracker.RecordSentMessage(profileUrl, template.PersonalMessageTemplateID, true);
                                    ProfileTracker.ExcludeProfile(profileUrl);
                                    AppController.ShowCountdownSeconds(num5, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                                    continue;
                                }
                                // Sends the template text through
                                // ConnectionAutomation.SendMessageToProfile as an auto follow-up
                                // tied to this template, using the profile's name, URL and job
                                // type.
                                bool flag2 = ConnectionAutomation.SendMessageToProfile(template.Message, oM.FirstName + StringTable.Lookup(-61942334) + oM.LastName, 0, oM.ProfileURL, oM.JobType, template.PersonalMessageTemplateID, Convert.ToInt32(AppController.FollowupKind.AutoFollowups), (IWebElement)null);
                                if (flag2)
                                {
                                    // Records the send with a false failure flag. A returned id
                                    // above 0 is required before a row is appended to the template
                                    // log sheet, which also needs a credential and a looked-up
                                    // setting.
                                    int num6 = ActivityTracker.RecordSentMessage(profileUrl, template.PersonalMessageTemplateID, !flag2);
                                    if (SheetsWriter.TemplateCredential != null && num6 > 0)
                                    {
                                        if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61958838)).Value))
                                        {
                                            SheetsWriter.AppendTemplateLogRow(num6, new Profile3()
                                            {
                                                Name = oM.FirstName + StringTable.Lookup(-61942334) + oM.LastName,
                                                Location = oM.ProfileLocation,
                                                ProfileID = profileUrl
                                            }, new ProposalRecord(), template, string.Empty, StringTable.Lookup(-61958812));
                                        }
                                    }
                                    ActivityLog.AddStatus(StringTable.Lookup(-61939240) + oM.FirstName);
                                }
                                else
                                {
                                    // A failed send is not recorded, so the profile stays eligible
                                    // for the next cycle.
                                    ActivityLog.AddStatus(StringTable.Lookup(-61939201) + oM.FirstName);
                                }
                                AppController.WaitWhileRunning(1d);
                                AppController.ShowCountdownSeconds(num5, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
                            }
                            catch (Exception exception2)
                            {
                                // Errors are logged per row, and the loop continues with the next
                                // row.
                                Exception exception = exception2;
                                new ErrorLogger(exception, string.Empty);
                            }
                        }
                    }
                }
            }
            // Reached only when no early return occurred, since each return above leaves the
            // stored time unchanged. The throttle therefore counts from the last completed cycle.
            lastRunTime = DateTime.Now;
            VariableStore.UpsertVariable(StringTable.Lookup(-61958292), lastRunTime.ToString());
        }
        catch (Exception exception3)
        {
            Exception exception = exception3;
            new ErrorLogger(exception, string.Empty);
        }
    }
}
