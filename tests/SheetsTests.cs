using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Xunit;

/// <summary>
/// Rows written by SheetsWriter and read back by the program's sheet import, on spreadsheets kept
/// in this class's own folder and a fresh SQLite file.
/// </summary>
public sealed class SheetsTests : IClassFixture<DataTests.Folder>, IDisposable
{
    /// <summary>Answers the message boxes the stores show for a failed add or upload mark.</summary>
    private readonly Dialogs dialogs = new Dialogs();

    private readonly DataTests.Folder folder;

    public SheetsTests(DataTests.Folder folder)
    {
        this.folder = folder;
        DataTests.UseDatabase(Path.Combine(folder.Path, "data.sqlite"));
        SheetsService.DataFolder = Path.Combine(folder.Path, "sheets");
    }

    public void Dispose()
    {
        dialogs.Dispose();
    }

    /// <summary>The tag import, reading the spreadsheets named in profiles.txt beside the executable.</summary>
    private static void ImportTags(string profilesText)
    {
        string profiles = Application.StartupPath + "/profiles.txt";
        File.WriteAllText(profiles, profilesText);
        try
        {
            TagRepository.ImportFromSheets();
        }
        finally
        {
            File.Delete(profiles);
        }
    }

    [Fact]
    public void ContactRowAppendedToASheetIsReadBackByTheTagImport()
    {
        string sheetId = "sheet" + Guid.NewGuid().ToString("N");
        AccountData.AddAccount("Sales", "ada", "secret", null);
        // The writers' spreadsheet, stored and read back under the key the endorsement job uses.
        string sheetKey = SheetsWriter.LogSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName);
        SheetsWriter.SaveSheetInfo(sheetKey, new Spreadsheet { SpreadsheetId = sheetId });
        SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(sheetKey);
        EndorsedProfile first = ProfileRepository.SaveProfile(0, "first-profile", "First Contact", "Header");
        EndorsedProfile second = ProfileRepository.SaveProfile(0, "second-profile", "Second Contact", "Engineer");

        SheetsWriter.AppendContactRow(first);
        SheetsWriter.AppendContactRow(second);

        Assert.Equal(2, ProfileRepository.LoadProfiles().Count(p => p.IsUploaded));
        ImportTags(sheetId + "\r\n");
        // Its range starts at row 2 and every row comes in; both rows leave column A, the tag's
        // name, empty, so the second contact's name is the one tag's value.
        Assert.Equal(new[] { "Second Contact" }, TagRepository.GetAllTags().Select(t => t.Value));
        Assert.Empty(dialogs.Seen);
    }

    [Fact]
    public void TagsImportedFromTheSheetsFirstRowOnFillTheirTokensInAMessage()
    {
        // A database of its own, so the tags of the test above stay apart.
        DataTests.UseDatabase(Path.Combine(folder.Path, "tags.sqlite"));
        AccountData.AddAccount("Sales", "ada", "secret", null);
        string sheetId = "tags" + Guid.NewGuid().ToString("N");
        // Tag names in column A and their values in column C, from row 2 on, as the import reads them.
        new SheetsService(new BaseClientService.Initializer()).Spreadsheets.Values.Append(new ValueRange { Values = new List<IList<object>> { new List<object> { "company", "", "Acme" }, new List<object> { "city", "", "Berlin" } } }, sheetId, "A2:C2").Execute();
        // Listed first, a sheet with only its header row gives no rows and the import goes on.
        string headerOnlyId = "header" + Guid.NewGuid().ToString("N");
        new SheetsService(new BaseClientService.Initializer()).Spreadsheets.Values.Append(new ValueRange { Values = new List<IList<object>> { new List<object> { "Tag", "", "Value" } } }, headerOnlyId, "A1:C1").Execute();
        ImportTags(headerOnlyId + "\n" + sheetId);

        Assert.Equal("Hello Ada from Acme in Berlin.", AppController.ReplaceTemplateTokens("ADA LOVELACE", "Hello [[FIRSTNAME]] from [[company]] in [[city]][[unknown]]."));
    }

    [Fact]
    public void ProposalRowsRotateThroughTheJobFilesSheetsAndWrapToTheFirst()
    {
        // The job file's path is built as the writer builds it, so it is the same file here.
        string jobs = ConnectionAutomation.AppDirectory + "\\KJobName.txt";
        string first = "jobs" + Guid.NewGuid().ToString("N");
        string second = "jobs" + Guid.NewGuid().ToString("N");
        File.WriteAllText(jobs, "1, Design, " + first + "\r\n2, Backend, " + second + "\r\n");
        try
        {
            for (int i = 0; i < 3; i++)
            {
                SheetsWriter.AppendProposalRows(null, new ProposalRecord { Name = "Job " + i, ProposalDate = "2024/05/01 10:00" }, false, -1, 0);
            }
        }
        finally
        {
            File.Delete(jobs);
        }

        SheetsService service = new SheetsService(new BaseClientService.Initializer());
        Assert.Equal(new[] { "Job 0", "Job 2" }, service.Spreadsheets.Values.Get(first, "A2:A").Execute().Values.Select(row => row[0].ToString()));
        Assert.Equal(new[] { "Job 1" }, service.Spreadsheets.Values.Get(second, "A2:A").Execute().Values.Select(row => row[0].ToString()));
    }
}
