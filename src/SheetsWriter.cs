/*
 * Builds rows for a recruiting outreach workflow and writes them to spreadsheets through the
 * Sheets API. LoadCredential must run first: it authorises one stored credential and sets the
 * shared CurrentSheetInfo, whose SheetID every later append or update targets unless a job-list
 * file supplies the spreadsheet. The proposal appenders can instead rotate through a job-list
 * file, persisting their position in VariableStore between calls. Each writer builds one row of
 * cells in a fixed column order, sends a single append or a run of per-cell updates, and then
 * tells the owning store that the record was uploaded. Any exception, including an unparseable
 * date or a numeric field that fails to convert, is handed to ErrorLogger and skips that upload
 * mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Util.Store;

internal sealed class SheetsWriter
{
    /// <summary>
    /// One credential per kind of write. Each writer method builds its own SheetsService from the
    /// matching field, so the right field must be assigned before that writer is called.
    /// </summary>
    public static UserCredential ContactCredential;
    public static UserCredential UpdateCredential;
    public static UserCredential StatusCredential;
    public static UserCredential TemplateCredential;
    public static UserCredential ActivityCredential;
    public static UserCredential ProfileCredential;
    public static UserCredential SpareCredential;

    public static string ProfileSheetName = "19kf3fRNG0Z3_a1__HngMyJ2-16GZix_59MyX3kZmzys";
    public static string ContactSheetName = "1gCT6MFr-22iGmGOBuM4f3yUpmcxzja0Lncr3wr2aj2Y";
    public static string ArchiveSheetName = "1YZiZ001VnTeCtKZmrf160b2ALddnRHMqLckFsOdU2zA";
    public static string ErrorSheetName = "1YWYLOAUBvEdks9VtXpqnAjYHzyFsP4fVCW4AilysPnI";
    public static string LogSheetName = "1PH8I9TDWLfA7uCH27LIBHfM23VVizSjCzPV99aPo2nw";
    public static string SpareSheetName = "1Z_LYyxGk5o5_cQLJW0oP49ZBmjk-XsORtwT0_sHo5x0";

    /// <summary>
    /// Shared target for every writer's fallback path. It stays null until LoadCredential runs, so
    /// calling a writer earlier throws inside its try block and the write is skipped.
    /// </summary>
    public static ScrubRepliesSheetInfo CurrentSheetInfo = null;

    /// <summary>
    /// Authorises against the Sheets scope only when the spreadsheet info stored under sheetKey has
    /// a non-empty SheetID. Otherwise it returns null. It also replaces CurrentSheetInfo as a side
    /// effect, so the last key loaded decides where the writers send their rows.
    /// </summary>
    public static UserCredential LoadCredential(string sheetKey, string credentialKey)
    {
        string[] scopes = { SheetsService.Scope.Spreadsheets };

        try
        {
            // This assignment happens even when no credential is returned, so a failed load still
            // changes the shared target.
            CurrentSheetInfo = ReadSheetInfo(sheetKey);

            bool hasSheetId = !string.IsNullOrEmpty(CurrentSheetInfo.SheetID);

            if (hasSheetId)
            {
                // The file name is "credentials.json" with the stored value under credentialKey
                // appended directly after it. The same prefix can therefore hold several secret
                // files that differ only by suffix.
                using (var stream = new FileStream(ConnectionAutomation.AppDirectory + @"\credentials.json" + VariableStore.GetVariableByName(credentialKey).Value, FileMode.Open, FileAccess.Read))
                {
                    string tokenPath = "token.json";

                    // The call blocks on .Result until authorisation finishes. Every call uses the
                    // same "token.json" folder and the same "user" key, so all credential files
                    // share one stored token entry.
                    var credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,
                    scopes,
                    "user",
                    CancellationToken.None,
                    new FileDataStore(tokenPath, true)).Result;

                    return credential;
                }
            }
        }
        catch(Exception ex)
        {
            // Any failure, such as a missing file or a rejected authorisation, ends with a null
            // credential after logging.
            new ErrorLogger(ex, string.Empty);
        }

        return null;
    }

    /// <summary>
    /// Saves only the spreadsheet's ID, as XML in VariableStore under sheetKey. ReadSheetInfo reads
    /// it back under the same key, and any earlier value is replaced.
    /// </summary>
    public static void SaveSheetInfo(string sheetKey, Spreadsheet spreadsheet)
    {
        ScrubRepliesSheetInfo sheetInfo = new ScrubRepliesSheetInfo();
        sheetInfo.SheetID = spreadsheet.SpreadsheetId;
        
        XmlSerializer serializer = new XmlSerializer(typeof(ScrubRepliesSheetInfo));
        ScrubRepliesSheetInfo toSerialize = sheetInfo;

        string xml = string.Empty;

        using (StringWriter stringWriter = new StringWriter())
        {
            // Omitting the declaration and passing an empty namespace set yields a bare element,
            // which is what ReadSheetInfo deserialises.
            using (XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringWriter, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                var namespaces = new XmlSerializerNamespaces(new[] { System.Xml.XmlQualifiedName.Empty });
                serializer.Serialize(xmlWriter, toSerialize, namespaces);
                xml = stringWriter.ToString();

                VariableStore.UpsertVariable(sheetKey, xml);
            }
        }
    }

    /// <summary>
    /// Returns the stored sheet info for sheetKey. It never returns null on an empty store, so
    /// callers can read SheetID directly.
    /// </summary>
    public static ScrubRepliesSheetInfo ReadSheetInfo(string sheetKey)
    {
        string xml = VariableStore.GetVariableByName(sheetKey).Value;

        bool isStandard = !string.IsNullOrEmpty(xml);

        if (isStandard)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ScrubRepliesSheetInfo));

            ScrubRepliesSheetInfo sheetInfo = serializer.Deserialize(AppController.ToMemoryStream(xml)) as ScrubRepliesSheetInfo;

            return sheetInfo;
        }
        else
        {
            // An empty object has an empty SheetID. LoadCredential treats that as "nothing to
            // authorise".
            return new ScrubRepliesSheetInfo();
        }
    }

    /// <summary>
    /// Appends one proposal row and then marks the proposal's profile as uploaded. The target is a
    /// spreadsheet picked in rotation from KJobName.txt when that file exists, or CurrentSheetInfo
    /// otherwise.
    /// </summary>
    public static void AppendProposalRows(Profile3 profile, ProposalRecord proposal, bool unused, int columnCount, int reserved)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.ContactCredential });
            new LIContactInfo();
            string country = string.Empty;
            string area = string.Empty;

            var rows = new List<IList<object>>();

            IList<object> row = new List<object>();
            string firstName = string.Empty;
            string lastName = string.Empty;

            // Without a profile, the name, location and profile URL cells stay empty, but the
            // proposal cells are still written.
            bool hasProfile = profile != null;

            if (hasProfile)
            {
                AppController.SplitFullName(profile.Name, ref firstName, ref lastName);
            }

            row.Add(proposal.Name);
            row.Add(proposal.JobType);
            row.Add(proposal.ProfileURL);
            // DateTime.Parse throws on an unparseable ProposalDate. The catch then skips both the
            // append and MarkUploaded.
            row.Add(DateTime.Parse(proposal.ProposalDate).ToString("yyyy/MM/dd"));
            row.Add(DateTime.Parse(proposal.ProposalDate).ToString("HH:mm"));
            row.Add(firstName);
            row.Add(lastName);
            row.Add(profile != null ? profile.Location : string.Empty);
            row.Add(profile != null ? "https://www.linkedin.com/in/" + profile.ProfileID : string.Empty);

            // The two extra cells are written only when XBlockAccounts is empty. country and area
            // hold empty strings here, so both cells come out empty.
            bool x = string.IsNullOrEmpty(VariableStore.GetVariableByName("XBlockAccounts").Value);

            if (x)
            {
                row.Add(country.Equals("마지막대생성이력없음") ? string.Empty : country);
                row.Add(area.Equals("마지막대생성이력없음") ? string.Empty : area);
            }

            row.Add(proposal.Seniority);
            
            // With the two extra cells, the row has 12 cells before padding. For example,
            // columnCount 15 adds 3 blanks, and the two timestamps land as the 16th and 17th
            // cells. The padding always starts counting at 12, so without the extra cells the
            // timestamps sit two positions earlier. Values from 0 to 12 add no blanks, and -1 or
            // less drops the timestamps entirely.
            bool y = columnCount > -1;

            if (y)
            {
                for (int column = 12; column < columnCount; column++)
                {
                    row.Add(string.Empty);
                }

                row.Add(DateTime.Parse(proposal.ProposalDate).ToString("yy.MM.dd"));
                row.Add(DateTime.Parse(proposal.ProposalDate).ToString("HH:mm:ss"));
            }

            rows.Add(row);

            
            // Each line of the job file is a comma-separated record. Field 0 is its number and
            // field 2 is the spreadsheet to write to. The stored keyJobProposalRecord value
            // remembers which line was used last.
            if (File.Exists(ConnectionAutomation.AppDirectory + "\\KJobName.txt"))
            {
                // Carriage returns are removed and blank lines dropped, so a Windows-style file
                // with a trailing newline gives one entry per record.
                List<string> lines = File.ReadAllText(ConnectionAutomation.AppDirectory + "\\KJobName.txt").Replace("\r", string.Empty).Split('\n').ToList();
                var sheetName = VariableStore.GetVariableByName("keyJobNameRecord").Value;
                var recordIndex = VariableStore.GetVariableByName("keyJobProposalRecord").Value;

                var jobLines = new List<string>();

                foreach (var line in lines)
                {
                    bool hasLine = !string.IsNullOrEmpty(line);

                    if (hasLine)
                    {
                        jobLines.Add(line);
                    }
                }

                // Picks the first line whose number is greater than the stored one. For example,
                // with records 1, 2 and 3 and a stored "2", record 3 is chosen. With a stored "3",
                // which equals the line count, it wraps to "1". If no line qualifies, the stored
                // index is kept.
                foreach (var jobLine in jobLines)
                {
                    bool isEmpty = string.IsNullOrEmpty(jobLine);

                    if (isEmpty)
                    {
                        continue;
                    }

                    // Splits on commas and trims each part. Field 0 must parse as a 16-bit integer
                    // in the comparisons below.
                    var fields = jobLine.Split(',').SelectMany(field => field.Split(',').Select(part => part.Trim())).ToList();

                    bool isOtherRecord = !recordIndex.Equals(fields[0]);

                    if (isOtherRecord)
                    {
                        bool hasRecord = !string.IsNullOrEmpty(recordIndex);

                        if (hasRecord)
                        {
                            bool isNotLast = !(Convert.ToInt16(recordIndex) == jobLines.Count);

                            if (isNotLast)
                            {
                                bool isNext = Convert.ToInt16(fields[0]) > Convert.ToInt16(recordIndex);

                                if (isNext)
                                {
                                    recordIndex = fields[0];
                                    break;
                                }
                            }
                            else
                            {
                                // Wrapping returns to record 1.
                                recordIndex = "1";
                                break;
                            }
                        }
                        else
                        {
                            // With no stored index, the first non-blank line is used.
                            recordIndex = fields[0];
                            break;
                        }
                    }
                }

                // The record number is used as a 1-based position in the filtered lines, so
                // numbers must match line order for the right line to be read.
                sheetName = jobLines[Convert.ToInt32(recordIndex) - 1];
                
                var selectedFields = sheetName.Split(',').SelectMany(field => field.Split(',').Select(part => part.Trim())).ToList();
                // The third field is passed as the spreadsheet ID argument of the append call.
                sheetName = selectedFields[2];

                bool hasSheetName = !string.IsNullOrEmpty(sheetName);

                if (hasSheetName)
                {
                    // Persisting both values lets the next call continue the rotation from this
                    // record.
                    VariableStore.UpsertVariable("keyJobNameRecord", sheetName);
                    VariableStore.UpsertVariable("keyJobProposalRecord", recordIndex);

                    SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                        service.Spreadsheets.Values.Append(
                            new ValueRange
                            {
                                Values = rows
                            }, sheetName, "A2:Z2");

                    // INSERTROWS adds new rows after the data found from A2 instead of overwriting
                    // cells. USERENTERED makes Sheets parse the date and time strings as if typed.
                    appendRequest.InsertDataOption =
                        SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
                    appendRequest.ValueInputOption =
                        SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

                    appendRequest.Execute();
                }
            }
            else
            {
                // Without a job file, the row goes to the shared spreadsheet, and only when it has
                // an ID.
                bool isStandard = !string.IsNullOrEmpty(CurrentSheetInfo.SheetID);

                if (isStandard)
                {
                    SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                            service.Spreadsheets.Values.Append(
                           new ValueRange
                           {
                               Values = rows
                           }, CurrentSheetInfo.SheetID, "A2:Z2");

                    appendRequest.InsertDataOption =
                        SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
                    appendRequest.ValueInputOption =
                        SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

                    appendRequest.Execute();
                }
            }

            // Reached only after the append, or after skipping an empty target, succeeds without
            // an exception.
            ConnectionAutomation.MarkUploaded(proposal.ProfileID);
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Follows the same steps as AppendProposalRows but reads its own job file and rotation keys,
    /// so the two rotations advance independently. Here the two optional cells are always blank.
    /// </summary>
    public static void AppendProposalRowsAlt(Profile3 profile, ProposalRecord proposal, bool unused, int columnCount, int reserved)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.ContactCredential });

            var rows = new List<IList<object>>();

            IList<object> row = new List<object>();
            string firstName = string.Empty;
            string lastName = string.Empty;

            bool hasProfile = profile != null;

            if (hasProfile)
            {
                AppController.SplitFullName(profile.Name, ref firstName, ref lastName);
            }

            row.Add(proposal.Name);
            row.Add(proposal.JobType);
            row.Add(proposal.ProfileURL);
            row.Add(DateTime.Parse(proposal.ProposalDate).ToString("yyyy/MM/dd"));
            row.Add(DateTime.Parse(proposal.ProposalDate).ToString("HH:mm"));
            row.Add(firstName);
            row.Add(lastName);
            row.Add(profile != null ? profile.Location : string.Empty);
            row.Add(profile != null ? "https://www.linkedin.com/in/" + profile.ProfileID : string.Empty);

            bool x = string.IsNullOrEmpty(VariableStore.GetVariableByName("XBlockAccounts").Value);

            if (x)
            {
                // These placeholders keep the later columns aligned with the rows
                // AppendProposalRows writes.
                row.Add(string.Empty);
                row.Add(string.Empty);
            }

            row.Add(proposal.Seniority);

            bool y = columnCount > -1;

            if (y)
            {
                for (int column = 12; column < columnCount; column++)
                {
                    row.Add(string.Empty);
                }

                row.Add(DateTime.Parse(proposal.ProposalDate).ToString("yy.MM.dd"));
                row.Add(DateTime.Parse(proposal.ProposalDate).ToString("HH:mm:ss"));
            }

            rows.Add(row);

            
            // KJobName2.txt and the keys ending in "2" keep this rotation separate from the first
            // one.
            if (File.Exists(ConnectionAutomation.AppDirectory + "\\KJobName2.txt"))
            {
                List<string> lines = File.ReadAllText(ConnectionAutomation.AppDirectory + "\\KJobName2.txt").Replace("\r", string.Empty).Split('\n')
                    .ToList();
                var sheetName = VariableStore.GetVariableByName("keyJobNameRecord2").Value;
                var recordIndex = VariableStore.GetVariableByName("keyJobProposalRecord2").Value;

                var jobLines = new List<string>();

                foreach (var line in lines)
                {
                    bool hasLine = !string.IsNullOrEmpty(line);

                    if (hasLine)
                    {
                        jobLines.Add(line);
                    }
                }

                foreach (var jobLine in jobLines)
                {
                    bool isEmpty = string.IsNullOrEmpty(jobLine);

                    if (isEmpty)
                    {
                        continue;
                    }

                    var fields = jobLine.Split(',').SelectMany(field => field.Split(',').Select(part => part.Trim())).ToList();

                    bool isOtherRecord = !recordIndex.Equals(fields[0]);

                    if (isOtherRecord)
                    {
                        bool hasRecord = !string.IsNullOrEmpty(recordIndex);

                        if (hasRecord)
                        {
                            bool isNotLast = !(Convert.ToInt16(recordIndex) == jobLines.Count);

                            if (isNotLast)
                            {
                                bool isNext = Convert.ToInt16(fields[0]) > Convert.ToInt16(recordIndex);

                                if (isNext)
                                {
                                    recordIndex = fields[0];
                                    break;
                                }
                            }
                            else
                            {
                                recordIndex = "1";
                                break;
                            }
                        }
                        else
                        {
                            recordIndex = fields[0];
                            break;
                        }
                    }
                }

                sheetName = jobLines[Convert.ToInt32(recordIndex) - 1];

                var selectedFields = sheetName.Split(',').SelectMany(field => field.Split(',').Select(part => part.Trim())).ToList();
                sheetName = selectedFields[2];

                bool hasSheetName = !string.IsNullOrEmpty(sheetName);

                if (hasSheetName)
                {
                    VariableStore.UpsertVariable("keyJobNameRecord2", sheetName);
                    VariableStore.UpsertVariable("keyJobProposalRecord2", recordIndex);

                    SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                        service.Spreadsheets.Values.Append(
                            new ValueRange
                            {
                                Values = rows
                            }, sheetName, "A2:Z2");

                    appendRequest.InsertDataOption =
                        SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
                    appendRequest.ValueInputOption =
                        SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

                    appendRequest.Execute();
                }
            }
            else
            {
                // This fallback appends to CurrentSheetInfo.SheetID without checking whether it is
                // empty.
                SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                    service.Spreadsheets.Values.Append(
                        new ValueRange
                        {
                            Values = rows
                        }, CurrentSheetInfo.SheetID, "A2:Z2");

                appendRequest.InsertDataOption =
                    SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
                appendRequest.ValueInputOption =
                    SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

                appendRequest.Execute();
            }

            ConnectionAutomation.MarkUploaded(proposal.ProfileID);
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Finds the existing row for the profile and overwrites five cells in it. If no row matches,
    /// it appends a new row with the same values. Only the first matching row is changed.
    /// </summary>
    public static void UpdateProposalRows(Profile3 profile, ProposalRecord proposal, string country, DateTime contactDate, string secondValue, string firstValue, bool unused, IList<IList<object>> existingRows)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.UpdateCredential });
            string sheetId = SheetsWriter.CurrentSheetInfo.SheetID;

            string sheetRange = "C4:L4";

            // Starts at index 1, so the first row of existingRows is never matched.
            for (int rowIndex = 1; rowIndex < existingRows.Count; rowIndex++)
            {
                var existingRow = existingRows[rowIndex];

                // Rows with eight or fewer cells are skipped. Index 6 holds a profile link, and
                // three known link prefixes and a suffix are removed so the remaining ID can be
                // compared with profile.ProfileID.
                bool hasColumns = existingRow.Count > 7;

                if (hasColumns)
                {
                    string profileId = existingRow[6].ToString();
                    profileId = profileId.Replace("https://www.linkedin.com/in/", string.Empty);
                    profileId = profileId.Replace("#ACompanyProfile", string.Empty);
                    profileId = profileId.Replace("https://www.linkedin.com/mynetwork/invite-connect/connections/", string.Empty);

                    if (profile != null && profile.ProfileID.Equals(profileId))
                    {
                        var updates = new List<UpdateGoogleSheet>();

                        // Sheet rows are 1-based, so list index 4 becomes cells H5 to L5. Empty
                        // country text gets a fixed placeholder, and "|" characters are removed
                        // from it.
                        updates.Add(new UpdateGoogleSheet
                        {
                            Column = "H" + (rowIndex + 1),
                            Value = !string.IsNullOrEmpty(country) ? country.Replace("|", string.Empty) : "원하는 지역이 등록되지 않았습니다.",
                        });

                        updates.Add(new UpdateGoogleSheet
                        {
                            Column = "I" + (rowIndex + 1),
                            Value = contactDate.ToString("yyyy/MM/dd")
                        });

                        updates.Add(new UpdateGoogleSheet
                        {
                            Column = "J" + (rowIndex + 1),
                            Value = contactDate.ToString("HH:mm")
                        });

                        // firstValue goes to column K and secondValue to column L, the reverse of
                        // their parameter order.
                        updates.Add(new UpdateGoogleSheet
                        {
                            Column = "K" + (rowIndex + 1),
                            Value = firstValue
                        });

                        updates.Add(new UpdateGoogleSheet
                        {
                            Column = "L" + (rowIndex + 1),
                            Value = secondValue
                        });

                        // Each cell is sent as its own RAW update, so values are stored exactly as
                        // the text given and each one is a separate request.
                        foreach (var update in updates)
                        {
                            var valueRange = new ValueRange
                            {
                                Values = new List<IList<object>>
                                {
                                    new List<object> { update.Value }
                                }
                            };

                            SpreadsheetsResource.ValuesResource.UpdateRequest updateRequest =
                                service.Spreadsheets.Values.Update(valueRange, sheetId, update.Column);

                            updateRequest.ValueInputOption =
                                SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.RAW;

                            updateRequest.Execute();
                        }

                        // Pauses after the updates and returns, so later rows for the same profile
                        // are left as they are.
                        AppController.WaitWhileRunning(1d);

                        return;
                    }
                }
            }

            // A fresh list is built for the append, so the caller's rows are never sent back.
            existingRows = new List<IList<object>>();

            IList<object> row = new List<object>();
            string firstName = string.Empty;
            string lastName = string.Empty;

            bool hasProfile = profile != null;

            if (hasProfile)
            {
                AppController.SplitFullName(profile.Name, ref firstName, ref lastName);
            }

            row.Add(proposal.Name);
            row.Add(proposal.JobType);
            row.Add(proposal.ProfileURL);
            row.Add(firstName);
            row.Add(lastName);
            row.Add(profile != null ? profile.Location : string.Empty);
            row.Add(profile != null ? "https://www.linkedin.com/in/" + profile.ProfileID : string.Empty);
            // Uses the same country cleaning and placeholder as the update path.
            row.Add(!string.IsNullOrEmpty(country) ? country.Replace("|", string.Empty) : "원하는 지역이 등록되지 않았습니다.");
            row.Add(contactDate.ToString("yyyy/MM/dd"));
            row.Add(contactDate.ToString("HH:mm"));
            row.Add(firstValue);
            row.Add(secondValue);

            existingRows.Add(row);

            // The append starts from C4 and inserts rows after the data found there.
            SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                        service.Spreadsheets.Values.Append(
                       new ValueRange
                       {
                           Values = existingRows
                       }, CurrentSheetInfo.SheetID, sheetRange);

            appendRequest.InsertDataOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
            appendRequest.ValueInputOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

            appendRequest.Execute();
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Appends one acceptance-result row to the shared spreadsheet and then marks invitation id as
    /// uploaded.
    /// </summary>
    public static void AppendLogRow(int id, Profile3 profile, ProposalRecord proposal, bool isDeclined, bool success, string message)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.StatusCredential });
            string sheetRange = "B:K";

            var rows = new List<IList<object>>();

            IList<object> row = new List<object>();
            string firstName = string.Empty;
            string lastName = string.Empty;

            bool hasProfile = profile != null;

            if (hasProfile)
            {
                AppController.SplitFullName(profile.Name, ref firstName, ref lastName);
            }

            // The caller's message is the first cell, before the proposal details.
            row.Add(message);
            row.Add(proposal.Name);
            row.Add(proposal.JobType);
            row.Add(proposal.ProfileURL);
            // The fixed placeholder that AppendProfileRow writes for missing proposals passes
            // through unchanged instead of being parsed as a date.
            row.Add(proposal.ProposalDate.Equals("마지막대생성이력없음") ? "마지막대생성이력없음" : DateTime.Parse(proposal.ProposalDate).ToString("yyyy/MM/dd"));
            row.Add(firstName);
            row.Add(lastName);
            row.Add(profile != null ? profile.Location : string.Empty);
            // Unlike the other writers, this cell holds the bare profile ID, not a link.
            row.Add(profile != null ? profile.ProfileID : string.Empty);

            // Writes one of three fixed labels. isDeclined wins over success.
            row.Add(isDeclined ? "제안 거절" : success ? "수락 성공" : "수락 실패");
            row.Add(DateTime.Now.ToString("yyyy/MM/dd"));
            row.Add(DateTime.Now.ToString("HH:mm"));

            rows.Add(row);

            SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                service.Spreadsheets.Values.Append(
                    new ValueRange
                    {
                        Values = rows
                    }, CurrentSheetInfo.SheetID, sheetRange);

            appendRequest.InsertDataOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
            appendRequest.ValueInputOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

            appendRequest.Execute();

            // Reached only when the append returned without an exception.
            InvitationWorker.MarkUploaded(id);
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Appends one follow-up message row to a range the caller chooses and then marks activity id
    /// as uploaded.
    /// </summary>
    public static void AppendTemplateLogRow(int id, Profile3 profile, ProposalRecord proposal, AutoFollowUpTemplate template, string message, string sheetRange)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.TemplateCredential });

            var rows = new List<IList<object>>();

            IList<object> row = new List<object>();
            string firstName = string.Empty;
            string lastName = string.Empty;

            bool hasProfile = profile != null;

            if (hasProfile)
            {
                AppController.SplitFullName(profile.Name, ref firstName, ref lastName);
            }

            // TemplateName must parse as an integer, or the method stops before appending. The
            // extra suffix is added only for values above 1.
            string letter = Convert.ToInt32(template.TemplateName) > 1 ? "번" : string.Empty;

            // Picks one of two fixed suffixes by comparing Duration with the integer value of
            // TimeUnit.Days. For example, TemplateName "2" with a Duration equal to that value
            // gives "2", then the first suffix, then the extra suffix.
            row.Add(template.TemplateName + (template.Duration == Convert.ToInt32(AppController.TimeUnit.Days) ? "일 무료체험용" + letter : "일 결제용" + letter));
            row.Add(proposal.Name);
            row.Add(proposal.JobType);
            row.Add(proposal.ProfileURL);
            // An empty ProposalDate leaves both cells blank instead of throwing.
            row.Add(string.IsNullOrEmpty(proposal.ProposalDate) ? string.Empty : DateTime.Parse(proposal.ProposalDate).ToString("yyyy/MM/dd"));
            row.Add(string.IsNullOrEmpty(proposal.ProposalDate) ? string.Empty : DateTime.Parse(proposal.ProposalDate).ToString("HH:mm"));
            row.Add(firstName);
            row.Add(lastName);
            row.Add(profile != null ? profile.Location : string.Empty);
            row.Add(profile != null ? "https://www.linkedin.com/in/" + profile.ProfileID : string.Empty);

            row.Add(DateTime.Now.ToString("yyyy/MM/dd"));
            row.Add(DateTime.Now.ToString("HH:mm"));

            row.Add(message);
            rows.Add(row);

            SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                service.Spreadsheets.Values.Append(
                    new ValueRange
                    {
                        Values = rows
                    }, CurrentSheetInfo.SheetID, sheetRange);

            appendRequest.InsertDataOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
            appendRequest.ValueInputOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

            appendRequest.Execute();

            // Reached only after a successful append.
            ActivityTracker.MarkUploaded(id);
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Appends name, occupation, profile link and today's date, then marks the contact's profile as
    /// uploaded.
    /// </summary>
    public static void AppendContactRow(EndorsedProfile contact)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.ActivityCredential });

            // The four cells fill exactly columns C through F.
            string sheetRange = "C2:F2";

            var rows = new List<IList<object>>();

            IList<object> row = new List<object>();

            row.Add(contact.Name);
            row.Add(contact.Occupation);
            row.Add("https://www.linkedin.com/in/" + contact.ProfileID);
            row.Add(DateTime.Now.ToString("yyyy/MM/dd"));
            rows.Add(row);

            SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                service.Spreadsheets.Values.Append(
                    new ValueRange
                    {
                        Values = rows
                    }, CurrentSheetInfo.SheetID, sheetRange);

            appendRequest.InsertDataOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
            appendRequest.ValueInputOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

            appendRequest.Execute();

            ProfileRepository.MarkUploaded(contact.ProfileID);
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Appends one row of extracted contact details plus the related proposal, then marks the
    /// profile uploaded. It uses 15 cells, filling C through Q.
    /// </summary>
    public static void AppendProfileRow(Profile2 profile)
    {
        try
        {
            SheetsService service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = SheetsWriter.ProfileCredential });

            string sheetRange = "C2:Q2";

            var rows = new List<IList<object>>();

            IList<object> row = new List<object>();

            row.Add(profile.Name);
            row.Add(profile.Occupation);

            XmlSerializer serializer = new XmlSerializer(typeof(ProfileDetails));
            // profile.Details must hold ProfileDetails XML, and each list below must be non-null,
            // or the catch skips the upload.
            ProfileDetails details = serializer.Deserialize(AppController.ToMemoryStream(profile.Details)) as ProfileDetails;

            row.Add(details.Area);
            row.Add(details.Address);

            var builder = new StringBuilder();

            // Two or more emails are joined with a newline after each one, so they stack inside
            // one cell. A single email is written as is, and none gives an empty cell.
            bool hasManyEmails = details.ProfileEmails.Count > 1;

            if (hasManyEmails)
            {
                foreach (var email in details.ProfileEmails)
                {
                    builder.Append(email.Email + Environment.NewLine);
                }

                row.Add(builder.ToString());

                builder = new StringBuilder();
            }
            else if(details.ProfileEmails.Count == 1)
            {
                row.Add(details.ProfileEmails[0].Email);
            }
            else
            {
                row.Add(string.Empty);
            }


            // Multiple websites are written as "site : type【", one per line. A single website
            // keeps only the address.
            bool hasManyWebsites = details.ProfileWebsites.Count > 1;

            if (hasManyWebsites)
            {
                builder = new StringBuilder();

                foreach (var website in details.ProfileWebsites)
                {
                    builder.Append(website.Website + " : " + website.Type + "【" + Environment.NewLine);
                }

                row.Add(builder.ToString());
            }
            else if(details.ProfileWebsites.Count == 1)
            {
                row.Add(details.ProfileWebsites[0].Website);
            }
            else
            {
                row.Add(string.Empty);
            }


            bool hasManyPhones = details.ProfilePhones.Count > 1;

            if (hasManyPhones)
            {
                builder = new StringBuilder();

                foreach (var phone in details.ProfilePhones)
                {
                    // The "tel:" scheme is replaced by an apostrophe. Sheets treats a user-entered
                    // value starting with an apostrophe as text, which keeps the number from being
                    // parsed.
                    builder.Append(phone.Phone.Replace("tel:", "'") + " : " + phone.Type + "【" + Environment.NewLine);
                }

                row.Add(builder.ToString());
            }
            else if(details.ProfilePhones.Count == 1)
            {
                row.Add(details.ProfilePhones[0].Phone.Replace("tel:", "'"));
            }
            else
            {
                row.Add(string.Empty);
            }


            bool hasManyIMs = details.ProfileIMs.Count > 1;

            if (hasManyIMs)
            {
                builder = new StringBuilder();

                foreach (var im in details.ProfileIMs)
                {
                    builder.Append(im.IM + " : " + im.Type + "【" + Environment.NewLine);
                }

                row.Add(builder.ToString());
            }
            else if(details.ProfileIMs.Count == 1)
            {
                // Unlike a single website or phone, a single IM keeps its type and marker.
                row.Add(details.ProfileIMs[0].IM + " : " + details.ProfileIMs[0].Type + "【");
            }
            else
            {
                row.Add(string.Empty);
            }


            row.Add(details.Birthday);
            row.Add(details.Connected);

            row.Add("https://www.linkedin.com/in/" + profile.ProfileID);

            // The lookup uses AppController.Counter alongside the profile ID. A null result means
            // no proposal is linked.
            var proposal = ConnectionAutomation.FindProposalByClientProfile(AppController.Counter, profile.ProfileID);

            bool hasProposal = proposal != null;

            if (hasProposal)
            {
                row.Add(proposal.ProfileURL);
                row.Add(proposal.JobType);
                row.Add(proposal.Seniority);
                row.Add(DateTime.Parse(proposal.ProposalDate).ToString("yyyy/MM/dd"));
            }
            else
            {
                // Four fixed placeholders keep the row at 15 cells when no proposal exists.
                // AppendLogRow recognises the same text.
                row.Add("마지막대생성이력없음");
                row.Add("마지막대생성이력없음");
                row.Add("마지막대생성이력없음");
                row.Add("마지막대생성이력없음");
            }

            rows.Add(row);

            SpreadsheetsResource.ValuesResource.AppendRequest appendRequest =
                service.Spreadsheets.Values.Append(
                    new ValueRange
                    {
                        Values = rows
                    }, CurrentSheetInfo.SheetID, sheetRange);
            
            appendRequest.InsertDataOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.InsertDataOptionEnum.INSERTROWS;
            appendRequest.ValueInputOption =
                SpreadsheetsResource.ValuesResource.AppendRequest.ValueInputOptionEnum.USERENTERED;

            appendRequest.Execute();

            // Called only once the append has returned without an exception.
            ProfileStore.MarkProfileUploaded(profile.ProfileID);
        }
        catch(Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }
}
