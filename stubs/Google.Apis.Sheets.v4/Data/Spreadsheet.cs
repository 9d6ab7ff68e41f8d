// Small local stand-in for the Google Sheets v4 client library (Google.Apis.Sheets.v4): a
// spreadsheet, known by its ID.
namespace Google.Apis.Sheets.v4.Data
{
    public class Spreadsheet
    {
        public string SpreadsheetId { get; set; }
    }
}
