/*
 * Stores outreach proposals in the account's SQLite database through DbLinq and reports each new
 * one to the vendor's server. SaveProposal inserts a row, reads it back to get its ProfileID, and
 * hands it to UploadProposal. UploadPendingProposals retries rows still flagged as not uploaded.
 * The read methods share one pattern: open the shared AccountData.Connection if it is closed,
 * query through a short-lived AppDataContext disposed in finally, and on any exception log it and
 * return null or 0. The connection is left open between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

internal sealed partial class ConnectionAutomation
{
    /// <summary>
    /// Shared by every caller in the process because all members here are static.
    /// </summary>
    public static bool IsBusy = false;
    /// <summary>
    /// Format string used to turn the proposal timestamp into the text stored in ProposalDate.
    /// </summary>
    public static string DateFormat = StringTable.Lookup(-61956657);
    private static ProfinderProject currentProject;
    public static int RetryCount = 0;
    private static List<string> pendingQueue = new List<string>();
    private static List<string> failedQueue = new List<string>();
    public static List<string> CandidateNames = new List<string>();
    public static List<string> AllowedTerms = new List<string>();
    public static List<string> BlockedTerms = new List<string>();
    private static int PageStartIndex = -1;
    private static int PageSize = -1;
    /// <summary>
    /// Folder holding the running executable, read once when the type is first used.
    /// </summary>
    public static String AppDirectory = Application.StartupPath;
    public static SQLiteConnection SqliteConnection = new SQLiteConnection(AppController.GetConnectionString());

    #region Proposal Register to Database

    /// <summary>
    /// Returns the new row's ProfileID, or 0 when any step throws. The exception is logged and not
    /// rethrown. Because the upload runs inline, a slow or failing server call delays the return
    /// but does not change the result.
    /// </summary>
    public static int SaveProposal(int accountId, string name, string jobType, string profileUrl, string template, SalesNavSearchItem searchItem, bool consultation, bool isSubmitted, bool isReplied, string seniority, bool needsMessage)
    {
        ProposalRecord proposal;
        int result;
        try
        {
            template = string.Empty;

            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {

                // With no search item there is no client profile, so ClientProfileID is stored
                // empty. UploadProposal then marks the row uploaded without sending anything.
                Profile3 clientProfile = searchItem != null ? UpsertProfile(searchItem.ProfileID, searchItem.Name, searchItem.Location) : null;

                // Local machine time is the default; the two branches below replace it for
                // specific account user names.
                DateTime dateTime = DateTime.Now;

                // Only the first account returned is checked. If the collection is empty, the
                // indexing throws and the outer catch returns 0.
                if (AccountData.GetAllAccounts()[0].UserName.Equals(StringTable.Lookup(-61956635)))
                {
                    // Converting from UtcNow makes the stored date follow the named zone whatever
                    // the machine's own zone is.
                    dateTime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById(StringTable.Lookup(-61956712)));
                }
                else if (AccountData.GetAllAccounts()[0].UserName.Equals(StringTable.Lookup(-61956676)))
                {
                    dateTime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById(StringTable.Lookup(-61956775)));
                }

                // Consultation is stored as 1 or 0. IsMessageSent is the inverse of needsMessage,
                // so needsMessage = true stores false. Seniority and ClientName come from the
                // search item when it has a non-empty value; otherwise Seniority falls back to the
                // argument and ClientName to empty.
                proposal = new ProposalRecord
                {
                    AccountID = accountId,
                    Name = name,
                    ProfileURL = profileUrl,
                    ProposalDate = dateTime.ToString(ConnectionAutomation.DateFormat),
                    Template = template,
                    Consultation = (consultation ? 1 : 0),
                    IsSubmitted = isSubmitted,
                    JobType = jobType,
                    ClientProfileID = (clientProfile != null ? clientProfile.ProfileID : string.Empty),
                    IsNotified = false,
                    IsUploadedtoServer = false,
                    IsMessageSent = (needsMessage ? 0 : 1) != 0,
                    Seniority = searchItem != null && !string.IsNullOrEmpty(searchItem.Seniority) ? searchItem.Seniority : seniority,
                    ClientName = searchItem != null && !string.IsNullOrEmpty(searchItem.Name) ? searchItem.Name : string.Empty
                };
                dbContext.ProposalRecords().InsertOnSubmit(proposal);
                dbContext.SubmitChanges();

                // The row is read back to learn the ProfileID the database assigned. If the
                // account already had a row with the same URL, whichever matching row the query
                // yields first is the one uploaded and returned.
                proposal = dbContext.ProposalRecords().Where(item => item.AccountID == accountId && item.ProfileURL == profileUrl).FirstOrDefault();

                if (proposal != null)
                {
                    UploadProposal(proposal, clientProfile);
                }
                result = proposal.ProfileID;
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Retries the server report for every row still flagged as not uploaded. All client profiles
    /// are loaded once and matched in memory rather than queried per proposal.
    /// </summary>
    private static void UploadPendingProposals()
    {
        try
        {
            List<ProposalRecord> proposals = GetNotUploadedToServer();
            List<Profile3> clientProfiles = GetAllProfiles();
            Profile3 clientProfile;

            foreach (ProposalRecord proposalMaster in proposals)
            {
                // An empty ClientProfileID gives a null profile, which UploadProposal treats as
                // nothing to send and simply marks done.
                clientProfile = proposalMaster.ClientProfileID.Length > 0 ? clientProfiles.Where(profile =>
                {
                    return profile.ProfileID == proposalMaster.ClientProfileID;
                }).FirstOrDefault() : null;

                UploadProposal(proposalMaster, clientProfile);
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Sends one proposal to the server unless it is already flagged uploaded. Rows with no client
    /// profile or no profile URL are marked uploaded without a request. A rejected response or any
    /// exception leaves the flag unset, so UploadPendingProposals will try the row again.
    /// </summary>
    private static void UploadProposal(ProposalRecord proposalMaster, Profile3 clientProfile)
    {
        try
        {
            if (!proposalMaster.IsUploadedtoServer)
            {
                if (clientProfile != null)
                {
                    if (!string.IsNullOrEmpty(proposalMaster.ProfileURL))
                    {
                        WebClient myWebClient = new WebClient();
                        NameValueCollection myNameValueCollection = new NameValueCollection();
                        // The first form field carries the stored key passed through
                        // CryptoHelper.Encrypt; the rest are the proposal's fields plus the client's
                        // location.
                        myNameValueCollection.Add(StringTable.Lookup(-61947780), CryptoHelper.Encrypt(AppController.ReadStoredKey()));
                        myNameValueCollection.Add(StringTable.Lookup(-61956739), proposalMaster.Name);
                        myNameValueCollection.Add(StringTable.Lookup(-61956767), proposalMaster.ProfileURL);
                        myNameValueCollection.Add(StringTable.Lookup(-61958824), proposalMaster.JobType);
                        myNameValueCollection.Add(StringTable.Lookup(-61939093), proposalMaster.Seniority);
                        myNameValueCollection.Add(StringTable.Lookup(-61956833), proposalMaster.ClientName);
                        myNameValueCollection.Add(StringTable.Lookup(-61956850), clientProfile.Location);
                        // This field's value is a fixed prefix from StringTable followed by the
                        // client profile id.
                        myNameValueCollection.Add(StringTable.Lookup(-61956807), StringTable.Lookup(-61947714) + proposalMaster.ClientProfileID);

                        // Both settings are process-wide on ServicePointManager, so they also
                        // apply to every later HTTP request the program makes.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        // The endpoint is rebuilt on every upload from LicenseFacade.GetToken plus
                        // a fixed path. That result is also written to AppController.ServiceUrl
                        // and LicenseFacade.sharedToken for other code to see.
                        AppController.ServiceUrl = LicenseFacade.GetToken();
                        LicenseFacade.sharedToken = AppController.ServiceUrl + StringTable.Lookup(-61957422);

                        // The reply is decoded as UTF-8 text so it can be logged verbatim if
                        // validation fails.
                        string dataString = Encoding.UTF8.GetString(myWebClient.UploadValues(LicenseFacade.sharedToken, myNameValueCollection));

                        var streamTemp = new MemoryStream(Encoding.UTF8.GetBytes(dataString));

                        try
                        {
                            var objSerializer = new DataContractJsonSerializer(typeof(ValidationResponse));

                            var result = (ValidationResponse)objSerializer.ReadObject(streamTemp);

                            // The row is marked uploaded only when the server's JSON says
                            // IsValidated. A reply that does not parse throws and is logged by the
                            // outer catch.
                            if (result.IsValidated)
                            {
                                MarkUploadedToServer(proposalMaster.ProfileID);
                            }
                            else
                            {
                                // The raw server reply becomes the logged exception message.
                                new ErrorLogger(new Exception(dataString), string.Empty);
                            }
                        }
                        finally
                        {
                            streamTemp.Dispose();
                        }
                    }
                    else
                    {
                        MarkUploadedToServer(proposalMaster.ProfileID);
                    }
                }
                else
                {
                    MarkUploadedToServer(proposalMaster.ProfileID);
                }
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    #endregion

    #region Proposal Read from Database

    /// <summary>
    /// Matches on ProfileURL alone and returns the first match, or null when none exists or the
    /// query throws.
    /// </summary>
    public static ProposalRecord FindProposalByUrl(int accountId, string profileUrl)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                // FirstOrDefault runs the query before the finally block disposes the context, so
                // the returned object is already loaded.
                return dbContext.ProposalRecords().Where(item => item.ProfileURL == profileUrl).FirstOrDefault();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Looks up a single proposal by its ProfileID key, returning null when absent or on error.
    /// </summary>
    public static ProposalRecord FindProposalById(int proposalId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords().Where(item => item.ProfileID == proposalId).FirstOrDefault();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Returns the highest ProfileID for the account. For example, rows 3, 7 and 12 give 12. With
    /// no rows, or on error, it returns 0, which GetProposalsAfter treats as "everything".
    /// </summary>
    public static int FindLatestProposalId(int accountId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                ProposalRecord nextFoodItem = dbContext.ProposalRecords().Where(item => item.AccountID == accountId).OrderByDescending(item => item.ProfileID).FirstOrDefault();

                if (nextFoodItem != null)
                {
                    return nextFoodItem.ProfileID;
                }
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return 0;
    }

    /// <summary>
    /// Matches on ClientProfileID and returns the first match, or null.
    /// </summary>
    public static ProposalRecord FindProposalByClientProfile(int accountId, string clientProfileId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords().Where(item => item.ClientProfileID == clientProfileId).FirstOrDefault();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Newest first by ProfileID. It returns an empty list when the account has none but null on
    /// error, so callers must handle both.
    /// </summary>
    public static List<ProposalRecord> GetSubmittedProposals(int accountId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords()
               .Where(item => item.AccountID == accountId && item.IsSubmitted == true).OrderByDescending(item => item.ProfileID)
               .ToList<ProposalRecord>();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Only IDs strictly greater than lastProposalId, oldest first. For example, lastProposalId 7
    /// with rows 5, 8 and 9 returns 8 then 9. Passing the value from FindLatestProposalId yields
    /// only rows added since that call.
    /// </summary>
    public static List<ProposalRecord> GetProposalsAfter(int accountId, int lastProposalId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords()
               .Where(item => item.AccountID == accountId && item.IsSubmitted == true && item.ProfileID > lastProposalId).OrderBy(item => item.ProfileID)
               .ToList<ProposalRecord>();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Takes the newest count submitted rows by ProfileID, with no account filter; count 0 gives an
    /// empty list.
    /// </summary>
    public static List<ProposalRecord> GetRecentSubmittedProposals(int count)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords()
               .Where(item => item.IsSubmitted == true).OrderByDescending(item => item.ProfileID)
               .Take(count)
               .ToList<ProposalRecord>();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Submitted rows whose IsNotified flag is still false, newest first; null on error.
    /// </summary>
    public static List<ProposalRecord> GetUnnotifiedSubmittedProposals(int accountId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords()
                    .Where(item => item.IsSubmitted == true && item.IsNotified == false).OrderByDescending(item => item.ProfileID)
               .ToList<ProposalRecord>();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Rows with both IsSubmitted and IsUploaded false, newest first; null on error.
    /// </summary>
    public static List<ProposalRecord> GetPendingUploadProposals(int accountId)
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }

            AppDataContext dbContext = new AppDataContext(AccountData.Connection);

            try
            {
                return dbContext.ProposalRecords()
               .Where(item => item.IsSubmitted == false && item.IsUploaded == false).OrderByDescending(item => item.ProfileID)
               .ToList<ProposalRecord>();
            }
            finally
            {
                dbContext.Dispose();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    #endregion
}
