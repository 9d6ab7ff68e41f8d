/*
 * Manages profile rows in a local SQLite database through a DbLinq data context built over the
 * connection held by ProfileRepository3. Each method runs one query or change set and closes that
 * connection in finally, so every call leaves it closed. A profile moves through three states:
 * GetOrCreateProfile creates it incomplete, UpdateProfile marks it completed, and
 * MarkProfileUploaded marks it uploaded. The two list queries select rows by those flags. Reads
 * swallow errors and return empty lists, while writes show the error text in a message box.
 */
using DbLinq.Data.Linq;
using DbLinq.Sqlite;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using HtmlAgilityPack;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Internal;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;
using Table = DbLinq.Data.Linq.Table<Profile2>;

internal sealed class ProfileStore
{
    public static SQLiteConnection SharedConnection = new SQLiteConnection(AppController.GetConnectionString());

    /// <summary>
    /// Looks up a profile by ProfileID and returns it. If none exists it inserts a new incomplete,
    /// not-uploaded row and returns that. If anything throws, the exception is logged and the
    /// method returns null.
    /// </summary>
    public static Profile2 GetOrCreateProfile(int index, string profileId, string name, string occupation)
    {
        Profile2 data = null;
        try
        {
            // The context is built over this shared connection, so the method opens it first when
            // it is closed.
            if (ProfileRepository3.connection.State == ConnectionState.Closed)
            {
                ProfileRepository3.connection.Open();
            }
            using (AppDataContext qb = new AppDataContext(ProfileRepository3.connection))
            {
                data = qb.Profiles().FirstOrDefault(a => a.ProfileID == profileId);
                if (data == null)
                {
                    // A null name or occupation is stored as empty, and Details starts empty, so a
                    // new row holds no null in these three columns.
                    data = new Profile2()
                    {
                        ProfileID = profileId,
                        Name = name ?? string.Empty,
                        Occupation = occupation ?? string.Empty,
                        Details = string.Empty,
                        IsCompleted = false,
                        IsUploaded = false
                    };
                    // The insert is submitted at once, so a later call with the same id finds the
                    // row instead of adding another.
                    qb.Profiles().InsertOnSubmit(data);
                    qb.SubmitChanges();
                    return data;
                }
                return data;
            }
        }
        catch (Exception ex)
        {
            // The exception is handed to ErrorLogger and not rethrown, so the caller receives
            // null.
            ErrorLogger errorLogger = new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            // Runs on every path, including the returns inside the using block, so the connection
            // always ends closed.
            ProfileRepository3.connection.Close();
        }
        return null;
    }

    public static List<Profile2> GetAllProfiles()
    {
        // Any exception is swallowed and this empty list is returned, so a caller cannot tell a
        // failure from an empty table.
        List<Profile2> result = new List<Profile2>();
        try
        {
            // Unlike the write methods, this method does not open the connection before building
            // the context.
            using (AppDataContext qb = new AppDataContext(ProfileRepository3.connection))
            {
                return qb.Profiles().ToList();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return result;
    }

    public static List<Profile2> GetPendingProfiles()
    {
        List<Profile2> result = new List<Profile2>();
        try
        {
            using (AppDataContext qb = new AppDataContext(ProfileRepository3.connection))
            {
                Table profiles = qb.Profiles();
                // Returns rows that GetOrCreateProfile created but UpdateProfile has not yet
                // filled in.
                return profiles.Where((Profile2 x) => !x.IsCompleted).ToList();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return result;
    }

    public static List<Profile2> GetReadyToUpload()
    {
        List<Profile2> result = new List<Profile2>();
        try
        {
            using (AppDataContext qb = new AppDataContext(ProfileRepository3.connection))
            {
                Table profiles = qb.Profiles();
                // Returns rows completed by UpdateProfile but not yet flagged by
                // MarkProfileUploaded.
                return profiles.Where((Profile2 x) => x.IsCompleted && !x.IsUploaded).ToList();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return result;
    }

    public static bool UpdateProfile(string profile_id, string name, string occupation, string email, string details)
    {
        bool result = false;
        try
        {
            if (ProfileRepository3.connection.State == ConnectionState.Closed)
            {
                ProfileRepository3.connection.Open();
            }
            using (AppDataContext qb = new AppDataContext(ProfileRepository3.connection))
            {
                Profile2 db = qb.Profiles().FirstOrDefault((Profile2 x) => x.ProfileID == profile_id);
                if (db != null)
                {
                    // A null or empty name or occupation keeps the stored value. Email and details
                    // are always overwritten, even with null.
                    if (!string.IsNullOrEmpty(name))
                    {
                        db.Name = name;
                    }
                    if (!string.IsNullOrEmpty(occupation))
                    {
                        db.Occupation = occupation;
                    }
                    db.Email = email;
                    db.Details = details;
                    // Marking the row completed moves it out of GetPendingProfiles and into
                    // GetReadyToUpload.
                    db.IsCompleted = true;
                }
                result = true;
                qb.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return result;
    }

    public static bool MarkProfileUploaded(string profile_id)
    {
        bool result = false;
        try
        {
            if (ProfileRepository3.connection.State == ConnectionState.Closed)
            {
                ProfileRepository3.connection.Open();
            }
            using (AppDataContext qb = new AppDataContext(ProfileRepository3.connection))
            {
                Profile2 db = qb.Profiles().FirstOrDefault((Profile2 x) => x.ProfileID == profile_id);
                if (db != null)
                {
                    // Only the uploaded flag changes and the row stays completed, so it drops out
                    // of GetReadyToUpload.
                    db.IsUploaded = true;
                }
                result = true;
                qb.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return result;
    }

    public static void Initialize()
    {
        try
        {
            // Loads a data table through AccountData using two StringTable entries. Any exception
            // is rethrown unchanged to the caller.
            AccountData.LoadDataTable(StringTable.Lookup(-61959564), StringTable.Lookup(-61959572));
        }
        catch (Exception)
        {
            throw;
        }
    }
}
