// Small local stand-in for the Google Sheets v4 client library (Google.Apis.Sheets.v4). It sends
// no request anywhere: each spreadsheet is a JSON file named by its ID in DataFolder.
using System;
using System.Collections.Generic;
using System.IO;
using Google.Apis.Services;

namespace Google.Apis.Sheets.v4
{
    public class SheetsService : BaseClientService
    {
        /// <summary>
        /// Folder holding one "{spreadsheet ID}.json" file per spreadsheet; by default
        /// "GoogleSheets" in the current user's application-data folder.
        /// </summary>
        public static string DataFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GoogleSheets");

        public SheetsService(Initializer initializer) : base(initializer)
        {
            Spreadsheets = new SpreadsheetsResource();
        }

        public SpreadsheetsResource Spreadsheets { get; }

        public override string Name => "sheets";

        public override string BaseUri => "https://sheets.googleapis.com/";

        public override string BasePath => "";

        public override IList<string> Features => new string[0];

        public class Scope
        {
            /// <summary>Read and write access to the user's spreadsheets.</summary>
            public const string Spreadsheets = "https://www.googleapis.com/auth/spreadsheets";
        }
    }
}
