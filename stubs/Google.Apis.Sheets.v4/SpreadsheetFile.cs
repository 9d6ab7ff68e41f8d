// Small local stand-in for the Google Sheets v4 client library (Google.Apis.Sheets.v4): keeps
// each spreadsheet as "{spreadsheet ID}.json" in SheetsService.DataFolder, a JSON object of sheet
// name -> rows of text cells, and reads and writes A1 ranges in it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Google.Apis.Sheets.v4.Data;
using Newtonsoft.Json;

namespace Google.Apis.Sheets.v4
{
    internal static class SpreadsheetFile
    {
        private static readonly object Gate = new object();

        // Cell part of an A1 range: "C4", "A2:C", "B:K", "A2:Z2", "2:5".
        private static readonly Regex Cells = new Regex(@"^([A-Za-z]{0,3})(\d*)(:([A-Za-z]{0,3})(\d*))?$");

        /// <summary>Rows of the range, trailing empty cells and rows left out; null when none is left.</summary>
        public static IList<IList<object>> Read(string spreadsheetId, string range)
        {
            lock (Gate)
            {
                Range r = Parse(range);
                List<List<string>> rows = Sheet(Load(spreadsheetId, false), r.Sheet, false, range);
                List<IList<object>> result = new List<IList<object>>();
                for (int i = r.Row1; i <= r.Row2 && i < rows.Count; i++)
                {
                    List<object> cells = rows[i].Skip(r.Col1).Take(r.Col2 - r.Col1 + 1).Cast<object>().ToList();
                    while (cells.Count > 0 && string.IsNullOrEmpty((string)cells[cells.Count - 1]))
                        cells.RemoveAt(cells.Count - 1);
                    result.Add(cells);
                }
                while (result.Count > 0 && result[result.Count - 1].Count == 0)
                    result.RemoveAt(result.Count - 1);
                return result.Count == 0 ? null : result;
            }
        }

        /// <summary>
        /// Writes body from the range's first cell (update), or from the range's first column on
        /// the row after the last row, at or below the range's first row, that has text in the
        /// range's columns (append). Null values leave their cell as it is.
        /// </summary>
        public static void Write(string spreadsheetId, string range, ValueRange body, bool append, bool insertRows)
        {
            lock (Gate)
            {
                Range r = Parse(range);
                Dictionary<string, List<List<string>>> book = Load(spreadsheetId, true);
                List<List<string>> rows = Sheet(book, r.Sheet, true, range);
                bool columns = body.MajorDimension == "COLUMNS";
                int top = r.Row1;
                if (append)
                {
                    for (int i = rows.Count - 1; i >= r.Row1; i--)
                    {
                        if (rows[i].Skip(r.Col1).Take(r.Col2 - r.Col1 + 1).Any(c => !string.IsNullOrEmpty(c)))
                        {
                            top = i + 1;
                            break;
                        }
                    }
                    int height = columns ? body.Values.Select(v => v.Count).DefaultIfEmpty(0).Max() : body.Values.Count;
                    if (insertRows && top < rows.Count)
                        rows.InsertRange(top, Enumerable.Range(0, height).Select(i => new List<string>()));
                }
                for (int i = 0; i < body.Values.Count; i++)
                {
                    for (int j = 0; j < body.Values[i].Count; j++)
                    {
                        object value = body.Values[i][j];
                        if (value == null)
                            continue;
                        int row = top + (columns ? j : i);
                        int col = r.Col1 + (columns ? i : j);
                        while (rows.Count <= row)
                            rows.Add(new List<string>());
                        while (rows[row].Count <= col)
                            rows[row].Add("");
                        rows[row][col] = value.ToString();
                    }
                }
                Directory.CreateDirectory(SheetsService.DataFolder);
                File.WriteAllText(PathOf(spreadsheetId), JsonConvert.SerializeObject(book, Formatting.Indented));
            }
        }

        private static string PathOf(string spreadsheetId)
        {
            return Path.Combine(SheetsService.DataFolder, spreadsheetId + ".json");
        }

        // A spreadsheet that has no file yet is created by a write and not found by a read.
        private static Dictionary<string, List<List<string>>> Load(string spreadsheetId, bool create)
        {
            string path = PathOf(spreadsheetId);
            if (File.Exists(path))
                return JsonConvert.DeserializeObject<Dictionary<string, List<List<string>>>>(File.ReadAllText(path));
            if (!create)
                throw new GoogleApiException("sheets", "Requested entity was not found: " + spreadsheetId) { HttpStatusCode = HttpStatusCode.NotFound };
            return new Dictionary<string, List<List<string>>>();
        }

        // A range without a sheet name is on the first sheet ("Sheet1" in a new spreadsheet).
        // A missing sheet is added by a write; a read cannot parse the range.
        private static List<List<string>> Sheet(Dictionary<string, List<List<string>>> book, string name, bool create, string range)
        {
            if (name == null)
            {
                if (book.Count > 0)
                    return book.First().Value;
                name = "Sheet1";
            }
            if (!book.TryGetValue(name, out List<List<string>> rows))
            {
                if (!create)
                    throw new GoogleApiException("sheets", "Unable to parse range: " + range) { HttpStatusCode = HttpStatusCode.BadRequest };
                book[name] = rows = new List<List<string>>();
            }
            return rows;
        }

        private class Range
        {
            public string Sheet;
            // Zero-based and inclusive; int.MaxValue - 1 where the range is open.
            public int Row1, Col1, Row2 = int.MaxValue - 1, Col2 = int.MaxValue - 1;
        }

        // "Sheet1!A2:C", "'My sheet'!A:B", "B:K", "C4", or a sheet name alone for the whole sheet.
        private static Range Parse(string range)
        {
            Range r = new Range();
            int bang = range.LastIndexOf('!');
            string cells = bang < 0 ? range : range.Substring(bang + 1);
            Match m = Cells.Match(cells);
            bool isCells = m.Success && (m.Groups[3].Success
                ? m.Groups[1].Length + m.Groups[2].Length > 0 && m.Groups[4].Length + m.Groups[5].Length > 0
                : m.Groups[1].Length > 0 && m.Groups[2].Length > 0);
            if (!isCells)
            {
                r.Sheet = SheetName(range);
                return r;
            }
            if (bang >= 0)
                r.Sheet = SheetName(range.Substring(0, bang));
            r.Col1 = m.Groups[1].Length > 0 ? Column(m.Groups[1].Value) : 0;
            r.Row1 = m.Groups[2].Length > 0 ? int.Parse(m.Groups[2].Value) - 1 : 0;
            if (!m.Groups[3].Success)
            {
                r.Col2 = r.Col1;
                r.Row2 = r.Row1;
            }
            else
            {
                if (m.Groups[4].Length > 0)
                    r.Col2 = Column(m.Groups[4].Value);
                if (m.Groups[5].Length > 0)
                    r.Row2 = int.Parse(m.Groups[5].Value) - 1;
            }
            return r;
        }

        private static string SheetName(string text)
        {
            return text.Length > 1 && text[0] == '\'' && text[text.Length - 1] == '\''
                ? text.Substring(1, text.Length - 2).Replace("''", "'")
                : text;
        }

        // "A" -> 0, "Z" -> 25, "AA" -> 26.
        private static int Column(string letters)
        {
            int n = 0;
            foreach (char c in letters.ToUpperInvariant())
                n = n * 26 + (c - 'A' + 1);
            return n - 1;
        }
    }
}
