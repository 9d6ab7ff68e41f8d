/*
 * Stores named string settings in a SQLite table through a DbLinq data context, with upsert,
 * append, lookup, insert, update, delete and existence checks by name, value or numeric id. Every
 * method uses the one static connection: it opens it if closed, builds a short-lived
 * AppDataContext over it, and most close it again in a finally block. Errors are swallowed
 * everywhere except InsertVariable, so callers get default results instead of exceptions. Names
 * are not unique, so UpsertVariable and AppendToVariable touch only the first match, while
 * GetVariablesByName and DeleteVariablesByName cover every match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Json;
using System.Data;
using System.Data.SQLite;
using System.Net.Sockets;
using System.Management;
using System.Security.Cryptography;
using System.Security.Authentication;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;


internal sealed class VariableStore
{
    /// <summary>
    /// Shared by every method; nested calls such as UpsertVariable into EnsureVariable reuse it
    /// while it is still open, and the outer finally closes it.
    /// </summary>
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());


    public VariableStore() { }

    /// <summary>
    /// Updates the first row named key, or creates it through EnsureVariable when none exists; on
    /// any failure the row stays as it was.
    /// </summary>
    public static void UpsertVariable(string key, string value)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext db2 = new AppDataContext(Connection))
            {
                VariableRecord itemData = (from v in db2.Variables()
                                           where v.Name == key
                                           select v).FirstOrDefault();
                if (itemData == null)
                {
                    EnsureVariable(key, value);
                }
                else
                {
                    itemData.Value = value;
                    db2.SubmitChanges();
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
    }

    /// <summary>
    /// Concatenates onto the first row named key, e.g. stored "ab" plus "cd" gives "abcd"; when no
    /// row exists the passed value becomes the whole value via EnsureVariable.
    /// </summary>
    public static void AppendToVariable(string key, string value)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext db2 = new AppDataContext(Connection))
            {
                VariableRecord itemData = (from v in db2.Variables()
                                           where v.Name == key
                                           select v).FirstOrDefault();
                if (itemData == null)
                {
                    EnsureVariable(key, value);
                }
                else
                {
                    itemData.Value += value;
                    db2.SubmitChanges();
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
    }

    /// <summary>
    /// Returns the first row named key, or a detached record with empty Name and Value when none
    /// exists, so callers can read Value without a null check; null comes back only when an
    /// exception stops the lookup.
    /// </summary>
    public static VariableRecord GetVariableByName(string key)
    {
        VariableRecord itemData = null;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                if (theDBDataContext.Variables().Where((VariableRecord v) => v.Name == key).Count() == 0)
                {
                    itemData = new VariableRecord
                    {
                        Name = string.Empty,
                        Value = string.Empty
                    };
                }
                else
                {
                    itemData = theDBDataContext.Variables().Where((VariableRecord v) => v.Name == key).FirstOrDefault();
                }
                // Returning inside the using and try still runs the finally block, so the
                // connection is closed after the result is taken.
                return itemData;
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
        return itemData;
    }

    /// <summary>
    /// Returns every row named key. When none exists it first inserts one with an empty value (or
    /// "true"/"false" for the check_log keys), so a successful call never yields an empty list. The
    /// empty list comes back only when opening or querying fails.
    /// </summary>
    public static List<VariableRecord> GetVariablesByName(string key)
    {
        List<VariableRecord> list = new List<VariableRecord>();
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                try
                {
                    if (theDBDataContext.Variables().Where((VariableRecord v) => v.Name == key).Count() == 0)
                    {
                        EnsureVariable(key, string.Empty);
                    }
                }
                catch
                {
                    // If the count itself fails, the empty row is still inserted before the list
                    // query runs.
                    EnsureVariable(key, string.Empty);
                }
                return (from v in theDBDataContext.Variables()
                        where v.Name == key
                        select v).ToList();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
        return list;
    }

    /// <summary>
    /// Removes every row whose name equals key in one submit; when nothing matches, nothing is
    /// deleted.
    /// </summary>
    public static void DeleteVariablesByName(string key)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                theDBDataContext.Variables().DeleteAllOnSubmit(from v in theDBDataContext.Variables()
                                                               where v.Name == key
                                                               select v);
                theDBDataContext.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
    }

    /// <summary>
    /// Inserts a new row without checking for an existing one, so callers test for the name first;
    /// calling it for a present name adds a duplicate. It has no finally, so the connection stays
    /// open for the caller to close.
    /// </summary>
    public static void EnsureVariable(string key, string value)
    {
        try
        {
            // The two check_log keys ignore the passed value, e.g. EnsureVariable("check_log2",
            // "x") stores "false".
            if (key == "check_log1")
            {
                value = "true";
            }
            else if (key == "check_log2")
            {
                value = "false";
            }
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                // These reads run before the insert, so if either query fails the catch ends the
                // method and no row is added.
                SQLiteDataAdapter cmd = new SQLiteDataAdapter("SELECT * FROM VariableDataTable;", Connection);
                DataTable dataTable = new DataTable();

                cmd.Fill(dataTable);
                if (dataTable.Rows.Count == 0)
                {
                    cmd = new SQLiteDataAdapter("select * from ITEMDATA;", Connection);

                    cmd.Fill(dataTable);
                }
                VariableRecord entity = new VariableRecord
                {
                    Name = key,
                    Value = value
                };
                theDBDataContext.Variables().InsertOnSubmit(entity);
                theDBDataContext.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }

    }

    /// <summary>
    /// Adds a row unconditionally, without the check_log defaults; exceptions reach the caller and
    /// the connection is left open after return.
    /// </summary>
    public static void InsertVariable(string key, string value)
    {
        if (Connection.State == ConnectionState.Closed)
        {
            Connection.Open();
        }
        using (AppDataContext db = new AppDataContext(Connection))
        {
            VariableRecord entity = new VariableRecord
            {
                Name = key,
                Value = value
            };
            db.Variables().InsertOnSubmit(entity);
            db.SubmitChanges();
        }
    }

    /// <summary>
    /// Deletes the row with the given VariableID; when none matches, entity is null and any
    /// resulting exception is swallowed.
    /// </summary>
    public static void DeleteVariableById(int key)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext db2 = new AppDataContext(Connection))
            {
                VariableRecord entity = (from v in db2.Variables()
                                         where v.VariableID == key
                                         select v).FirstOrDefault();
                db2.Variables().DeleteOnSubmit(entity);
                db2.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
    }

    /// <summary>
    /// Sets Value on the row with the given VariableID; an unknown id changes nothing.
    /// </summary>
    public static void UpdateVariableValue(int key, string value)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                VariableRecord itemData = (from v in theDBDataContext.Variables()
                                           where v.VariableID == key
                                           select v).FirstOrDefault();
                if (itemData != null)
                {
                    itemData.Value = value;
                    theDBDataContext.SubmitChanges();
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
    }

    /// <summary>
    /// Reports whether any row is named key; value plays no part in the query. result starts as
    /// true, so a failure to open or query also returns true.
    /// </summary>
    public static bool VariableNameExists(string key, string value)
    {
        bool result = true;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                if ((from v in theDBDataContext.Variables()
                     where v.Name == key
                     select v).FirstOrDefault() == null)
                {
                    result = false;
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
        return result;
    }

    /// <summary>
    /// Reports whether any row, under any name, holds exactly value; key plays no part in the
    /// query, and an error likewise returns true.
    /// </summary>
    public static bool VariableValueExists(string key, string value)
    {
        bool result = true;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext theDBDataContext = new AppDataContext(Connection))
            {
                if ((from v in theDBDataContext.Variables()
                     where v.Value == value
                     select v).FirstOrDefault() == null)
                {
                    result = false;
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Connection.Close();
        }
        return result;
    }
}
