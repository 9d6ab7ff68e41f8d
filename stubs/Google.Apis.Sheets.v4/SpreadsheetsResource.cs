// Small local stand-in for the Google Sheets v4 client library (Google.Apis.Sheets.v4): the
// spreadsheets.values requests, carried out on the local files of SpreadsheetFile.
using Google.Apis.Sheets.v4.Data;

namespace Google.Apis.Sheets.v4
{
    public class SpreadsheetsResource
    {
        public ValuesResource Values { get; } = new ValuesResource();

        public class ValuesResource
        {
            public GetRequest Get(string spreadsheetId, string range)
            {
                return new GetRequest(spreadsheetId, range);
            }

            public AppendRequest Append(ValueRange body, string spreadsheetId, string range)
            {
                return new AppendRequest(body, spreadsheetId, range);
            }

            public UpdateRequest Update(ValueRange body, string spreadsheetId, string range)
            {
                return new UpdateRequest(body, spreadsheetId, range);
            }

            /// <summary>Reads the cells of an A1 range, row by row.</summary>
            public class GetRequest
            {
                private readonly string spreadsheetId;
                private readonly string range;

                public GetRequest(string spreadsheetId, string range)
                {
                    this.spreadsheetId = spreadsheetId;
                    this.range = range;
                }

                /// <summary>Values is null when the range holds no text.</summary>
                public ValueRange Execute()
                {
                    return new ValueRange
                    {
                        Values = SpreadsheetFile.Read(spreadsheetId, range),
                        MajorDimension = "ROWS"
                    };
                }
            }

            /// <summary>Writes rows below the last row of the range's table.</summary>
            public class AppendRequest
            {
                private readonly ValueRange body;
                private readonly string spreadsheetId;
                private readonly string range;

                public AppendRequest(ValueRange body, string spreadsheetId, string range)
                {
                    this.body = body;
                    this.spreadsheetId = spreadsheetId;
                    this.range = range;
                }

                /// <summary>Values are stored as text either way.</summary>
                public ValueInputOptionEnum? ValueInputOption { get; set; }

                /// <summary>INSERTROWS pushes the rows below down; left null, they are overwritten.</summary>
                public InsertDataOptionEnum? InsertDataOption { get; set; }

                public void Execute()
                {
                    SpreadsheetFile.Write(spreadsheetId, range, body, true, InsertDataOption == InsertDataOptionEnum.INSERTROWS);
                }

                public enum ValueInputOptionEnum
                {
                    RAW,
                    USERENTERED
                }

                public enum InsertDataOptionEnum
                {
                    INSERTROWS
                }
            }

            /// <summary>Writes the values from the range's top-left cell on.</summary>
            public class UpdateRequest
            {
                private readonly ValueRange body;
                private readonly string spreadsheetId;
                private readonly string range;

                public UpdateRequest(ValueRange body, string spreadsheetId, string range)
                {
                    this.body = body;
                    this.spreadsheetId = spreadsheetId;
                    this.range = range;
                }

                /// <summary>Values are stored as text either way.</summary>
                public ValueInputOptionEnum? ValueInputOption { get; set; }

                public void Execute()
                {
                    SpreadsheetFile.Write(spreadsheetId, range, body, false, false);
                }

                public enum ValueInputOptionEnum
                {
                    RAW,
                    USERENTERED
                }
            }
        }
    }
}
