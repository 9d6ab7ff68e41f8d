/*
 * Keeps keyword-triggered reply templates (ClientMessageInfo rows) in the local SQLite database,
 * and also clears and extends older database tables and reads per-account send settings. Most
 * methods share the static AppController.Database connection and follow one pattern: open it only
 * if it is closed, work inside a new AppDataContext, then close it in finally. This means a method
 * also closes a connection its caller had opened. The three Load*Table methods instead use this
 * class's own Connection field and never close it. The schema methods send ALTER TABLE statements
 * through SQLiteDataAdapter.Fill, so each statement runs as a command whose empty result is thrown
 * away.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

internal sealed class KeywordRepository
{

    /// <summary>
    /// A second connection, built once from the same connection string when the class is first
    /// used; within this class only the three Load*Table methods use it.
    /// </summary>
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());


    /// <summary>
    /// Inserts when keywordId is zero or negative and otherwise updates the row with that id. Any
    /// exception is caught and logged, and -1 is returned; otherwise the method returns 0.
    /// </summary>
    public static int SaveKeyword(int keywordId, string keywords, string message, bool exactMatch, string seniority, string clientMessage, string connectionRequest, bool replaceTemplateBreak, bool replaceMessageBreak, bool consultation, bool declineExcluded)
    {
        int result = 0;
        try
        {
            // Only a Closed connection is opened; one already Open is reused, yet the finally
            // block still closes it.
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                // For example, keywordId 0 or -1 inserts a new row, while 12 updates row 12. If no
                // row 12 exists, nothing is changed and SubmitChanges has no work to send.
                if (keywordId <= 0)
                {
                    ClientMessageInfo entity = new ClientMessageInfo
                    {
                        Keywords = keywords,
                        Message = message,
                        ExactMatch = exactMatch,
                        Seniority = seniority,
                        ClientMessage = clientMessage,
                        ConnectionRequest = connectionRequest,
                        ReplaceTemplateBreak = replaceTemplateBreak,
                        ReplaceMessageBreak = replaceMessageBreak,
                        Consultation = consultation,
                        DeclineExcluded = declineExcluded
                    };
                    // The new entity is only queued here; it reaches the table when SubmitChanges
                    // runs below.
                    context.ClientMessages().InsertOnSubmit(entity);
                }
                else
                {
                    ClientMessageInfo keyword = context.ClientMessages().Where((ClientMessageInfo k) => k.KeywordID == keywordId).FirstOrDefault<ClientMessageInfo>();
                    if (keyword != null)
                    {
                        // The context tracks these property assignments on the fetched entity, and
                        // SubmitChanges turns them into one UPDATE.
                        keyword.Keywords = keywords;
                        keyword.Message = message;
                        keyword.ExactMatch = exactMatch;
                        keyword.Seniority = seniority;
                        keyword.ClientMessage = clientMessage;
                        keyword.ConnectionRequest = connectionRequest;
                        keyword.ReplaceTemplateBreak = replaceTemplateBreak;
                        keyword.ReplaceMessageBreak = replaceMessageBreak;
                        keyword.Consultation = consultation;
                        keyword.DeclineExcluded = declineExcluded;
                    }
                }
                // A single submit covers both branches, so an insert and an update are each
                // written in one call.
                context.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            ErrorLogger errorLogger = new ErrorLogger(ex, string.Empty);
            result = -1;
        }
        finally
        {
            AppController.Database.Close();
        }
        return result;
    }

    /// <summary>
    /// Both values must match exactly as stored. The first matching row is returned, or null when
    /// there is no match or the query throws; the exception is passed to ErrorLogger.
    /// </summary>
    public static ClientMessageInfo FindByKeywordsAndSeniority(string keywords, string seniority)
    {
        ClientMessageInfo result = null;
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                // When several rows share the same keywords and seniority, which row is returned
                // depends on the database's row order.
                result = context.ClientMessages().Where((ClientMessageInfo k) => k.Keywords == keywords && k.Seniority == seniority).FirstOrDefault<ClientMessageInfo>();
            }
        }
        catch (Exception ex)
        {
            ErrorLogger errorLogger = new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return result;
    }

    /// <summary>
    /// Removes every row whose KeywordID equals the argument; an id that matches nothing removes
    /// nothing. Exceptions are caught and dropped.
    /// </summary>
    public static void DeleteByKeywordId(int keywordId)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                // The query is handed to DeleteAllOnSubmit, which marks each matching entity for
                // deletion; nothing is deleted until SubmitChanges.
                context.ClientMessages().DeleteAllOnSubmit<ClientMessageInfo>(from k in context.ClientMessages()
                                               where k.KeywordID == keywordId
                                               select k);
                context.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
        }
        finally
        {
            AppController.Database.Close();
        }
    }

    /// <summary>
    /// Returns all templates sorted by Keywords, or an empty list after logging if anything throws,
    /// so callers never receive null.
    /// </summary>
    public static List<ClientMessageInfo> GetAllKeywords()
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }

            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                // ToList runs the query while the context and connection are still live, before
                // the using block disposes the context and finally closes the connection.
                return context.ClientMessages().OrderBy(n => n.Keywords).ToList();
            }
        }
        catch (Exception ex)
        {
            ErrorLogger errorLogger = new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<ClientMessageInfo>();
    }

    /// <summary>
    /// Unlike the other readers, this method has no try block: exceptions reach the caller, and the
    /// shared connection is left open after it returns. The result is null when no row has the id.
    /// </summary>
    public static ClientMessageInfo GetKeywordById(int keywordId)
    {
        if (AppController.Database.State == System.Data.ConnectionState.Closed)
        {
            AppController.Database.Open();
        }

        using (AppDataContext context = new AppDataContext(AppController.Database))
        {
            return context.ClientMessages().Where((ClientMessageInfo k) => k.KeywordID == keywordId).FirstOrDefault<ClientMessageInfo>();
        }
    }

    /// <summary>
    /// Builds a new six-entry list on each call, so a caller can change its copy without affecting
    /// later callers.
    /// </summary>
    public static List<string> GetOptionNames()
    {
        return new List<string>
        {
            "hotmail.com",
            "outlook.es",
            "outlook.com",
            "yahoo",
            "email.com",
            "gmail.com"
        };
    }

    /// <summary>
    /// Runs a statement through AccountData.LoadDataTable that removes every row from the Account
    /// table; any exception is swallowed.
    /// </summary>
    public static void ExecuteStartupCommand()
    {
        try
        {
            AccountData.LoadDataTable("DELETE FROM Account", string.Empty);
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Adds Account.NumberValidation and then KeywordsMessage.ExportKeywords. The second ALTER runs
    /// even if the first fails, because a throw from the first is caught and written to the
    /// console.
    /// </summary>
    public static void LoadLegacyTable()
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext context = new AppDataContext(Connection))
            {
                // SQLite rejects adding a column that already exists; that error is caught here
                // and the message is written to the console.
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD COLUMN NumberValidation INT", Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                try
                {
                    sqliteDataAdapter.Fill(dataTable);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                }
                try
                {
                    sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE KeywordsMessage ADD COLUMN ExportKeywords TEXT", Connection);
                    sqliteDataAdapter.Fill(dataTable);
                }
                catch
                {
                    sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE KeywordsMessage ADD COLUMN ExportKeywords TEXT", Connection);
                    sqliteDataAdapter.Fill(dataTable);
                }
            }
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
        }
    }

    /// <summary>
    /// Same sequence as LoadLegacyTable, but the second column added is
    /// KeywordsMessage.MessageGeneral of type TEXT.
    /// </summary>
    public static void LoadReportTable()
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext context = new AppDataContext(Connection))
            {
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD COLUMN NumberValidation INT", Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                try
                {
                    sqliteDataAdapter.Fill(dataTable);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                }
                try
                {
                    sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE KeywordsMessage ADD COLUMN MessageGeneral TEXT", Connection);
                    sqliteDataAdapter.Fill(dataTable);
                }
                catch
                {
                    sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE KeywordsMessage ADD COLUMN MessageGeneral TEXT", Connection);
                    sqliteDataAdapter.Fill(dataTable);
                }
            }
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
        }
    }

    /// <summary>
    /// Same sequence as LoadLegacyTable, but the second column added is KeywordsMessage.IsVideo of
    /// type BOOL.
    /// </summary>
    public static void LoadArchiveTable()
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext context = new AppDataContext(Connection))
            {
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD COLUMN NumberValidation INT", Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                try
                {
                    sqliteDataAdapter.Fill(dataTable);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                }
                try
                {
                    sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE KeywordsMessage ADD COLUMN IsVideo BOOL", Connection);
                    sqliteDataAdapter.Fill(dataTable);
                }
                catch
                {
                    sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE KeywordsMessage ADD COLUMN IsVideo BOOL", Connection);
                    sqliteDataAdapter.Fill(dataTable);
                }
            }
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
        }
    }

    /// <summary>
    /// Picks the SendMessages comparison from the first account's setting variable and then runs
    /// the account query; any error is shown to the user in a MessageBox.
    /// </summary>
    public static void ApplyAccountSetting()
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                // Defaults to exact matching on SendMessages when there are no accounts or the
                // setting value is empty.
                bool flag2 = true;

                if (AccountData.GetAllAccounts().Count > 0)
                {
                    // The variable name is built from the first account's id. For id 7 it is
                    // "Col_7_Setting", and the value "False" sets flag2 to false.
                    if (!string.IsNullOrEmpty(VariableStore.GetVariableByName("Col_" + AccountData.GetAllAccounts()[0].AccountID.ToString() + "_Setting").Value))
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case. Any
                        // other text throws a FormatException, which ends up in the MessageBox.
                        flag2 = (string.IsNullOrEmpty(VariableStore.GetVariableByName("Col_" + AccountData.GetAllAccounts()[0].AccountID.ToString() + "_Setting").Value) ? false : Convert.ToBoolean(VariableStore.GetVariableByName("Col_" + AccountData.GetAllAccounts()[0].AccountID.ToString() + "_Setting").Value));
                    }
                }
                // Only accounts that are not removed and have IsSendMessages set are selected,
                // lowest Priority first. flag2 true gives "SendMessages=@SendMessages" and false
                // gives "SendMessages <=@SendMessages".
                string selectCommandText = "SELECT A.*  FROM Account A WHERE A.Removed=0  AND IsSendMessages=1 " + ((flag2) ? "AND SendMessages=@SendMessages" : "AND SendMessages <=@SendMessages") + " ORDER BY A.Priority ASC;";
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(selectCommandText, AppController.Database);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sqliteDataAdapter.Fill(dataTable);
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message);
        }
    }

    /// <summary>
    /// Adds the Account.VersionExtension INT column. If the column already exists, the error is
    /// written to the console and nothing else happens.
    /// </summary>
    public static void RefreshLookupTable()
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD COLUMN VersionExtension INT", AppController.Database);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sqliteDataAdapter.Fill(dataTable);
            }
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
        }
    }

    /// <summary>
    /// Adds the Account.LastMessageVisite DATE column; as with the other single-column methods, a
    /// failure is only written to the console.
    /// </summary>
    public static void RefreshSettingsTable()
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD COLUMN LastMessageVisite DATE", AppController.Database);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sqliteDataAdapter.Fill(dataTable);
            }
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
        }
    }



    /// <summary>
    /// Adds the Account.SearchConnextions INT column. Unlike the other statements it leaves out the
    /// word COLUMN, which SQLite treats as optional in ADD.
    /// </summary>
    public static void RefreshStatusTable()
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed)
            {
                AppController.Database.Open();
            }
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD SearchConnextions INT", AppController.Database);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sqliteDataAdapter.Fill(dataTable);
            }
        }
        catch (Exception e)
        {
            Console.Write(e.Message);
        }
    }
}
