/*
 * Saves, looks up, deletes and lists keyword templates in the Keyword table, and adds missing
 * columns to older tables. The save, find and delete methods open the shared
 * AppController.Database connection only if it is closed. Each of them works inside one
 * short-lived AppDataContext, calls SubmitChanges for writes and then closes the connection, so no
 * call depends on the connection state another call left behind. The column methods run ALTER
 * TABLE statements. SQLite rejects adding a column that already exists, so on an up-to-date
 * database these methods end in their catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

sealed class InvitationRepository
{
    /// <summary>
    /// Built from the same connection string as AppController.Database, but kept as its own
    /// connection object.
    /// </summary>
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());
    public static int SaveInvitation(int id, string keywords, string subject, string message, string invitationNote, string seniority, bool sendInMail, bool sendInvitation)
    {
        int result = 0;
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // An id of zero or less means a new template; any positive id is treated as the
                // KeywordID of an existing row to update.
                if (id <= 0)
                {
                    InvitationRecord se = new InvitationRecord() { Keywords = keywords, Subject = subject, Message = message, InvitationNote = invitationNote, SendInvitation = sendInvitation, SendInMail = sendInMail, Seniority = seniority };
                    db.Keywords.InsertOnSubmit(se);
                }
                else
                {
                    // If no row has this id, nothing is changed and the SubmitChanges below writes
                    // nothing.
                    InvitationRecord se = db.Keywords.Where(ed => ed.KeywordID == id).FirstOrDefault();
                    if (se != null)
                    {
                        se.Keywords = keywords;
                        se.Subject = subject;
                        se.Message = message;
                        se.InvitationNote = invitationNote;
                        se.SendInvitation = sendInvitation;
                        se.SendInMail = sendInMail;
                        se.Seniority = seniority;
                    }
                }
                db.SubmitChanges();
            }
        }
        catch (Exception ed) { result = -1; }
        // This runs after the catch as well, so the shared connection is closed whether or not the
        // save succeeded.
        AppController.Database.Close();
        return result;
    }
    public static InvitationRecord FindInvitationByKeyword(string keyword)
    {
        InvitationRecord result = null;
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // Matches the Keywords text exactly. When several rows share it, the first one
                // returned wins, and null comes back when none match or the query throws.
                result = db.Keywords.Where(ed => ed.Keywords == keyword).FirstOrDefault();
            }
        }
        catch (Exception ed) { }
        AppController.Database.Close();
        return result;
    }
    public static void DeleteInvitation(int id)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // Every row with this KeywordID is removed; an id with no row leaves the table
                // unchanged.
                IQueryable<InvitationRecord> delete = db.Keywords.Where(ed => ed.KeywordID == id);
                db.Keywords.DeleteAllOnSubmit(delete);
                db.SubmitChanges();
            }
        }
        catch (Exception ed) { }
        AppController.Database.Close();
    }
    public static List<InvitationRecord> GetAllInvitations() {
        using (AppDataContext db = new AppDataContext(AppController.Database))
        {
            // ToList runs inside the using block, so the rows are loaded before the context is
            // disposed; the connection is used in whatever state it is in.
            return db.Keywords.ToList();
        }
    }
    public static void WriteStartupLog()
    {
        try
        {

            // Hands the ALTER statement and the column name to AccountData.LoadDataTable; any
            // exception from it is caught and dropped.
            AccountData.LoadDataTable("ALTER TABLE Keyword ADD Seniority TEXT", "Seniority");

        }
        catch (Exception ex)
        {

        }
    }
    public static void RefreshInvitationTables()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                SQLiteDataAdapter aad = new SQLiteDataAdapter("ALTER TABLE Keyword ADD Seniority TEXT", AppController.Database);
                DataTable dt = new DataTable();
                // Fill executes the ALTER statement, which returns no rows, so dt stays empty. If
                // Seniority already exists, SQLite throws here and the record below is skipped.
                aad.Fill(dt);
                // The statement text itself is the key, so the stored entry marks this column
                // change as applied and is written only after the ALTER succeeded.
                VariableStore.UpsertVariable("ALTER TABLE Keyword ADD Seniority TEXT", "Keyword trigger successfully added!");
            }
        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }
    public static void RefreshInvitationReports()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // Follows the same pattern as RefreshInvitationTables, for
                // AccountSettings.DaysFromApprovalToSend: the entry below is written only when the
                // column is actually added.
                SQLiteDataAdapter aad = new SQLiteDataAdapter("ALTER TABLE AccountSettings ADD DaysFromApprovalToSend INT", AppController.Database);
                DataTable dt = new DataTable();
                aad.Fill(dt);
                VariableStore.UpsertVariable("ALTER TABLE AccountSettings ADD DaysFromApprovalToSend INT", "DaysFromApprovalToSend trigger successfully added!");
            }
        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }
    public static void SyncReportTables()
    {
        try
        {
            // Works on KeywordRepository.Connection rather than AppController.Database.
            if (KeywordRepository.Connection.State == ConnectionState.Closed)
                KeywordRepository.Connection.Open();
            using (AppDataContext db = new AppDataContext(KeywordRepository.Connection))
            {
                SQLiteDataAdapter aad = new SQLiteDataAdapter("ALTER TABLE Jobs ADD OppClientRef TEXT", KeywordRepository.Connection);
                DataTable dt = new DataTable();
                // If Jobs rejects the column, the outer catch takes over, and neither Work nor
                // CVLibrary is altered.
                aad.Fill(dt);
                try
                {
                    // CVLibrary is tried only when Work rejects the column; a failure there falls
                    // through to the outer catch.
                    aad = new SQLiteDataAdapter("ALTER TABLE Work ADD OppClientRef TEXT", KeywordRepository.Connection);
                    aad.Fill(dt);
                }
                catch
                {
                    aad = new SQLiteDataAdapter("ALTER TABLE CVLibrary ADD OppClientRef TEXT", KeywordRepository.Connection);
                    aad.Fill(dt);
                }
            }
        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }
}
