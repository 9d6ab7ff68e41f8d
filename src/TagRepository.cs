/*
 * Keeps named tags in the local SQLite database. Save, lookup and delete first turn the name into
 * the upper-case @NAME@ form, so "sendMode" and "@SENDMODE@" reach the same row. Every method uses
 * the shared AccountData.Connection, opening it when it is closed and leaving it open, and creates
 * a fresh data context per call. ImportFromSheets and SeedDefaultTags both write through SaveTag.
 * Failures are logged and give null or nothing instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

internal sealed class TagRepository
{
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());

    public static void SaveTag(string TagName, string Value)
    {
        try
        {
            TagName = TagName.Trim();
            Value = Value.Trim();

            if (!TagName.StartsWith("@"))
                TagName = "@" + TagName;

            if (!TagName.EndsWith("@"))
                TagName = TagName + "@";

            TagName = TagName.ToUpper();

            if (AccountData.Connection.State == ConnectionState.Closed)
                AccountData.Connection.Open();

            using (AppDataContext context = new AppDataContext(AccountData.Connection))
            {
                // The key is matched exactly, so a row matches only if its name was normalized as
                // above.
                var tags = context.GetTable<Tag>().Where(x => x.TagID == TagName).FirstOrDefault();
                if (tags != null)
                {
                    tags.Value = Value;
                    context.SubmitChanges();
                }
                else
                {
                    tags = new Tag();
                    tags.TagID = TagName;
                    tags.Value = Value;
                    context.GetTable<Tag>().InsertOnSubmit(tags);
                    context.SubmitChanges();
                }
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Unlike SaveTag, this does not trim the name, so surrounding spaces become part of the key. A
    /// null result means either that no row matched or that a step failed.
    /// </summary>
    public static Tag FindTag(string Name)
    {
        try
        {
            if (!Name.StartsWith("@"))
                Name = "@" + Name;

            if (!Name.EndsWith("@"))
                Name = Name + "@";

            Name = Name.ToUpper();

            if (AccountData.Connection.State == ConnectionState.Closed)
                AccountData.Connection.Open();

            using (AppDataContext context = new AppDataContext(AccountData.Connection))
            {
                var tags = context.GetTable<Tag>().Where(x => x.TagID == Name).FirstOrDefault();
                if (tags != null)
                {
                    // A stored "null" in any casing is returned as an empty string. SubmitChanges
                    // is not called, so the row itself keeps the old text. A null Value throws
                    // here and ends in the catch.
                    if (tags.Value.ToLower().Equals("null"))
                        tags.Value = string.Empty;
                }
                return tags;
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
            return null;
        }
    }

    /// <summary>
    /// Does nothing when no row matches. Every path returns null, so the return value says nothing
    /// about whether a row was deleted.
    /// </summary>
    public static Tag DeleteTag(string Name)
    {
        try
        {
            if (!Name.StartsWith("@"))
                Name = "@" + Name;

            if (!Name.EndsWith("@"))
                Name = Name + "@";

            Name = Name.ToUpper();

            if (AccountData.Connection.State == ConnectionState.Closed)
                AccountData.Connection.Open();

            using (AppDataContext context = new AppDataContext(AccountData.Connection))
            {
                var tags = context.GetTable<Tag>().Where(x => x.TagID == Name).FirstOrDefault();
                if (tags != null)
                {
                    context.GetTable<Tag>().DeleteOnSubmit(tags);
                    context.SubmitChanges();
                }
            }
            return null;
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
            return null;
        }
    }

    public static List<Tag> GetAllTags()
    {
        try
        {
            if (AccountData.Connection.State == ConnectionState.Closed)
                AccountData.Connection.Open();

            using (AppDataContext context = new AppDataContext(AccountData.Connection))
            {
                // ToList runs the query while the context is still open. On failure the method
                // returns null, not an empty list.
                return context.GetTable<Tag>().ToList();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
            return null;
        }
    }

    /// <summary>
    /// Each non-empty line of profiles.txt next to the executable is taken as a spreadsheet ID. The
    /// credential is built from the first account's user name, so with no accounts the whole import
    /// is logged and skipped.
    /// </summary>
    public static void ImportFromSheets()
    {
        try
        {
            if (System.IO.File.Exists(Application.StartupPath + "/profiles.txt"))
            {
                var profileList = System.IO.File.ReadAllText(Application.StartupPath + "/profiles.txt").Replace("\r", string.Empty).Split('\n').ToList();
                SheetsWriter.ContactCredential = SheetsWriter.LoadCredential(SheetsWriter.ProfileSheetName.Replace("username", AccountData.GetAllAccounts()[0].UserName), "KeyProcessor.credentials.json");
                foreach (string sheetID in profileList)
                {
                    if (string.IsNullOrEmpty(sheetID))
                        continue;
                    SheetsWriter.CurrentSheetInfo.SheetID = sheetID;
                    var service = new Google.Apis.Sheets.v4.SheetsService(new Google.Apis.Services.BaseClientService.Initializer() { HttpClientInitializer = SheetsWriter.ContactCredential });
                    var rangeList = new List<string>();
                    // The range starts at sheet row 2 and the loop starts at index 0, so every
                    // returned row is imported.
                    rangeList.Add("A2:C");
                    foreach (var range in rangeList)
                    {
                        var request = service.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, range);
                        var ExecuteRequest = request.Execute();
                        var data = ExecuteRequest.Values;
                        for (var row = 0; data != null && row < data.Count; row++)
                        {
                            try
                            {
                                var tmpData = data[row];
                                // Column A gives the tag name and column C its value; column B is
                                // not read. A row with fewer than three cells throws and is
                                // skipped without logging.
                                SaveTag(tmpData[0].ToString(), tmpData[2].ToString());
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Overwrites any stored values, because SaveTag updates existing rows. SaveTag logs its own
    /// failures, so one bad save does not stop the rest. An exception from the first two calls
    /// skips every save and is not logged.
    /// </summary>
    public static void SeedDefaultTags()
    {
        try
        {
            AccountData.LoadDataTable("QuadatixCRM", "2021-2022");
            VariableStore.UpsertVariable("@COMPANYNAME", "QuadatixCRM");
            SaveTag("@RECIPIENTS@", "10");
            SaveTag("@AUTOSENDWAIT@", "30");
            SaveTag("@AUTOSENDWAITVARIATION@", "15");
            SaveTag("@SENDMODE@", "1");
            SaveTag("@SENDNOTEXISTINGPROFILE@", "0");
            SaveTag("@SCANTYPE@", "1");
            SaveTag("@TAG@", "");
            SaveTag("@SEARCHTIMEOUT@", "60");
            SaveTag("@INTERVALSCAN@", "5");
            SaveTag("@SCROLLINFO@", "1");
            SaveTag("@SCROLLDATEOLDERTHAN@", "0");
            SaveTag("@SCROLLMAXSCROLLCOUNT@", "1");
            SaveTag("@SCROLLCONVERSATIONMAXSCROLLCOUNTPERHOUR@", "10");
        }
        catch (Exception)
        {
        }
    }
}
