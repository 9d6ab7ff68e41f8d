using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

    public SheetsTests(DataTests.Folder folder)
    {
        DataTests.UseDatabase(Path.Combine(folder.Path, "data.sqlite"));
        SheetsService.DataFolder = Path.Combine(folder.Path, "sheets");
    }

    public void Dispose()
    {
        dialogs.Dispose();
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
        // The import reads the spreadsheets named in profiles.txt beside the executable.
        string profiles = Application.StartupPath + "/profiles.txt";
        File.WriteAllText(profiles, sheetId + "\r\n");
        try
        {
            TagRepository.ImportFromSheets();
        }
        finally
        {
            File.Delete(profiles);
        }
        // Its range starts at row 2 and skips that row, so only the second contact's name comes in.
        Assert.Equal(new[] { "Second Contact" }, TagRepository.GetAllTags().Select(t => t.Value));
        Assert.Empty(dialogs.Seen);
    }
}
