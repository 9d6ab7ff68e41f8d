/*
 * Holds the run state that every automation form shares, plus helpers for waiting, browser
 * sessions, exports, text cleanup and usage reporting. Waits and countdowns keep the UI responsive
 * with Application.DoEvents and poll the static IsRunning flag, so clearing it
 * (KillBrowserProcesses, UpdateRunState) ends every wait at once. LaunchBrowser either runs the
 * browser inside a named form control, tracked by ActivityLog.IsBrowserOpen, or starts an external
 * process and blocks until it exits. StartBrowserSession chains the launch, the wait,
 * UpdateRunState and a stored success flag. SendUsageReport gathers counts, posts them to the
 * licence service and writes them into a matching online sheet row.
 */
using Ambiance;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Caching;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

internal sealed partial class AppController
{
    /// <summary>
    /// Shared settings. Its BrowserType is compared with BrowserType.OpenSameWindow to choose
    /// between the embedded browser and the external process.
    /// </summary>
    public static ApplicationSettings Settings;

    public static frmProcessingNewEmbed EmbedProcessingForm;

    public static frmProcessingNew ProcessingForm;

    public static ValidationResponse ValidationResult;

    public static int ActiveCount;

    public static int LimitCount;

    /// <summary>
    /// Usage payload for SendUsageReport. It is kept between calls and rebuilt from fresh counts
    /// whenever it is null or its SubmittedProposalsCount is zero.
    /// </summary>
    public static NotificationData Notification;

    [DllImport("user32.dll", EntryPoint = "SetParent")]
    private static extern IntPtr SetParent(IntPtr child, IntPtr newParent);

    [DllImport("USER32.dll", EntryPoint = "MoveWindow")]
    private static extern bool MoveWindow(IntPtr handle, int x, int y, int width, int height, bool repaint);

    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    private static extern bool ShowWindow(IntPtr handle, int command);

    /// <summary>
    /// SQLite connection text made by placing the start-up folder between two fixed parts.
    /// GetConnectionString and SetConnectionString are its only accessors.
    /// </summary>
    private static string connectionString = string.Concat(StringTable.Lookup(-61945641), Application.StartupPath, StringTable.Lookup(-61945660));

    /// <summary>
    /// Built once during type initialisation. Changing the text later through SetConnectionString
    /// does not rebuild this connection.
    /// </summary>
    public static SQLiteConnection Database = new SQLiteConnection(AppController.connectionString);

    public static string DatabaseFileName = StringTable.Lookup(-61944894);

    public static int Counter = 0;

    public static string ProfileName = StringTable.Lookup(-61944847);

    public static string LastError = string.Empty;

    /// <summary>
    /// Evaluated once at type initialisation from the local UTC offset, so an offset change while
    /// the program runs is not reflected. The offset's TimeSpan text, such as "05:30:00" or
    /// "-04:00:00", sits between two fixed pieces.
    /// </summary>
    public static string TimeZoneSuffix = string.Concat(StringTable.Lookup(-61944852), DateTimeOffset.Now.Offset.ToString(), StringTable.Lookup(-61944919));

    public static bool IsBusy = false;

    /// <summary>
    /// Read by IsActive. UpdateRunState sets it when the browser reports it did not close normally,
    /// and clears it otherwise.
    /// </summary>
    public static bool IsStopped = false;

    /// <summary>
    /// Gate for every wait and countdown loop in this class. LaunchBrowser sets it, while
    /// KillBrowserProcesses and UpdateRunState clear it, which ends those loops early.
    /// </summary>
    public static bool IsRunning = false;

    public static bool IsPaused = false;

    public static string ReportPath = string.Empty;

    public static string ExportPath = string.Empty;

    public static string EmailAddress = string.Empty;

    public static string AccessKey = string.Empty;

    public static string LastUrl = string.Empty;

    public static string AppFolder = Application.StartupPath;

    /// <summary>
    /// SendUsageReport replaces this with the licence token on every call, so the initial lookup
    /// only holds until the first report.
    /// </summary>
    public static string ServiceUrl = StringTable.Lookup(-61945062);

    private static string lastStatus = string.Empty;

    public static bool IsEnabled = true;

    public static bool IsVisible = true;

    private static string lastMessage = string.Empty;

    public static string TemplateName = StringTable.Lookup(-61945049);

    public static string ReportName = string.Empty;

    public static bool IsLoggedIn = false;

    public static bool IsConnected = false;

    public static string SelectedProfile = string.Empty;

    public static bool IsTracking = false;

    /// <summary>
    /// Used two ways: KillBrowserProcesses strips ".exe" from it to get a process name, and
    /// LaunchBrowser starts it in external-browser mode.
    /// </summary>
    public static string BrowserExePath = StringTable.Lookup(-61945707);

    public static string GetConnectionString()
    {
        return AppController.connectionString;
    }

    public static void SetConnectionString(string value)
    {
        AppController.connectionString = value;
    }

    public static string GetLastStatus()
    {
        return AppController.lastStatus;
    }

    public static void SetLastStatus(string value)
    {
        AppController.lastStatus = value;
    }

    /// <summary>
    /// Busy-waits on the calling thread, normally the UI thread, and pumps messages every 10 ms so
    /// the forms stay responsive. It returns when the time is up or as soon as IsRunning is false,
    /// and returns at once if IsRunning is already false.
    /// </summary>
    public static void WaitWhileRunning(double seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now <= end && AppController.IsRunning)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Queues background tasks over and over until the period ends or IsRunning clears. Each task
    /// waits up to one second; the caller itself waits only on the clock.
    /// </summary>
    public static void RunTasksWhileRunning(double seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now <= end && AppController.IsRunning)
        {
            Task.Factory.StartNew(delegate ()
            {
                AppController.WaitWhileRunning(1.0);
            });
        }
    }

    /// <summary>
    /// Shows a random countdown on the label. Its bounds come from the delay setting named
    /// configName, and six listed setting names are counted in minutes, the rest in seconds. The
    /// label changes once per second, and the countdown stops as soon as IsRunning is cleared.
    /// </summary>
    public static void ShowCountdown(string configName, ref Ambiance_Label label)
    {
        int from = SearchConfig.GetSetting(configName).Time;
        // Random.Next below throws when TimeTo is less than Time, so the delay settings must keep
        // TimeTo at or above Time.
        int to = Convert.ToInt32(SearchConfig.GetSetting(configName).TimeTo);
        bool inMinutes = configName == StringTable.Lookup(-61945713) || configName == StringTable.Lookup(-61945671) || configName == StringTable.Lookup(-61945772) || configName == StringTable.Lookup(-61945777) || configName == StringTable.Lookup(-61945732) || configName == StringTable.Lookup(-61945837);
        // Minute-based settings are turned into seconds before the random draw, so the range
        // itself is scaled as well.
        if (inMinutes)
        {
            try
            {
                from *= 60;
                to *= 60;
            }
            catch
            {
            }
        }
        Random random = new Random();
        // Random.Next(n) returns 0 to n-1, so the upper bound is exclusive. Example: Time 2 and
        // TimeTo 5 in minutes give 120 and 300, and a delay of 120 to 299 seconds; equal bounds
        // use the fixed value.
        int seconds = (to - from == 0) ? from : (from + random.Next(to - from));
        DateTime end = DateTime.Now.AddSeconds((double)seconds);
        string previous = string.Empty;
        // Each pass of the outer loop is one displayed second. The end time is fixed in advance,
        // so the label count and the real deadline can drift apart slightly.
        while (DateTime.Now <= end && AppController.IsRunning)
        {
            DateTime tick = DateTime.Now.AddSeconds(1.0);
            while (DateTime.Now < tick && AppController.IsRunning)
            {
                try
                {
                    string text = StringTable.Lookup(-61945808) + seconds.ToString() + StringTable.Lookup(-61945809);
                    // The text only changes once per outer pass, so this check keeps the label
                    // from being rewritten every 10 ms.
                    bool changed = text != previous;
                    if (changed)
                    {
                        previous = text;
                        AppController.SetLabelText(label, text);
                        Application.DoEvents();
                    }
                }
                catch
                {
                }
                Thread.Sleep(10);
                Application.DoEvents();
            }
            Thread.Sleep(10);
            Application.DoEvents();
            // The decrement comes after the second has been shown, so the first value displayed is
            // the full delay.
            seconds--;
        }
    }

    /// <summary>
    /// Same per-second countdown as ShowCountdown, but for a fixed number of seconds. It rewrites
    /// the label on every 10 ms tick instead of only when the text changes.
    /// </summary>
    public static void ShowCountdownSeconds(int seconds, Ambiance_Label label)
    {
        DateTime end = DateTime.Now.AddSeconds((double)seconds);
        while (DateTime.Now <= end && AppController.IsRunning)
        {
            DateTime tick = DateTime.Now.AddSeconds(1.0);
            while (DateTime.Now < tick && AppController.IsRunning)
            {
                try
                {
                    AppController.SetLabelText(label, StringTable.Lookup(-61945808) + seconds.ToString() + StringTable.Lookup(-61945809));
                }
                catch
                {
                }
                Thread.Sleep(10);
                Application.DoEvents();
            }
            seconds--;
            Thread.Sleep(10);
            Application.DoEvents();
        }
    }

    /// <summary>
    /// True until UpdateRunState marks the run as stopped. IsRunning is not consulted here.
    /// </summary>
    public static bool IsActive()
    {
        return !AppController.IsStopped;
    }

    /// <summary>
    /// Case-insensitive test against a pattern from the string table. It counts every match where a
    /// single IsMatch would do.
    /// </summary>
    public static bool HasRegexMatch(string source)
    {
        MatchCollection matches = Regex.Matches(source, StringTable.Lookup(-61945378), RegexOptions.IgnoreCase);
        return matches.Count > 0;
    }

    public static bool MatchesPattern(string source)
    {
        // A new compiled Regex is built on every call, so the compile cost is paid each time.
        Regex regex = new Regex(StringTable.Lookup(-61945448), RegexOptions.IgnoreCase | RegexOptions.Compiled);
        return regex.IsMatch(source);
    }

    /// <summary>
    /// Writes a comma-separated file with a quoted header row and one line per row; an existing
    /// file is overwritten. String cells are quoted after cleanup, other values are written raw,
    /// and DBNull becomes an empty field. The writer uses StreamWriter's default UTF-8 encoding.
    /// </summary>
    public static void ExportDataTableToCsv(DataTable dt, string path)
    {
        Encoding.GetEncoding(1250);
        using (StreamWriter streamWriter = new StreamWriter(path, false))
        {
            int count = dt.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                streamWriter.Write("\"" + dt.Columns[i]?.ToString() + "\"");
                if (i < count - 1)
                {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write(streamWriter.NewLine);
            foreach (DataRow dataRow in dt.Rows)
            {
                for (int i = 0; i < count; i++)
                {
                    // A DBNull cell writes nothing, so the comma that follows still keeps the
                    // column count.
                    if (!Convert.IsDBNull(dataRow[i]))
                    {
                        if (dataRow[i].GetType() == typeof(string))
                        {
                            // Markup and bracketed text are removed first, then a table-defined
                            // string and line breaks. Inner double quotes become single quotes, so
                            // the surrounding quotes stay balanced and each record stays on one
                            // line.
                            streamWriter.Write("\"" + AppController.RemoveBracketedText(AppController.RemoveMarkup(Convert.ToString(dataRow[i]))).Replace(StringTable.Lookup(-61945501), "").Replace("\r", "").Replace(Environment.NewLine, "").Replace("\"", "'") + "\"");
                        }
                        else
                        {
                            // Non-string values such as numbers and dates are written with the
                            // current culture's formatting. A culture that uses a decimal comma
                            // would split such a field.
                            streamWriter.Write(Convert.ToString(dataRow[i]));
                        }
                    }
                    if (i < count - 1)
                    {
                        streamWriter.Write(",");
                    }
                }
                streamWriter.Write(streamWriter.NewLine);
            }
        }
    }

    public static string RemoveMarkup(string source)
    {
        // Singleline lets "." span line breaks, so a match can cover several lines.
        return Regex.Replace(source, StringTable.Lookup(-61945594), string.Empty, RegexOptions.Singleline);
    }

    public static string RemoveBracketedText(string source)
    {
        return Regex.Replace(source, StringTable.Lookup(-61945564), string.Empty);
    }

    /// <summary>
    /// Grid counterpart of ExportDataTableToCsv. It strips the "~/~" marker that ToDataTable adds
    /// to descriptions from every cell, and a table-defined string from every header. Null cells
    /// are written as an empty quoted field.
    /// </summary>
    public static void ExportGridToCsv(DataGridView dataGridView1, string path)
    {
        Encoding.GetEncoding(1250);
        using (StreamWriter streamWriter = new StreamWriter(path, false))
        {
            int count = dataGridView1.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                streamWriter.Write("\"" + dataGridView1.Columns[i].HeaderText.Replace(StringTable.Lookup(-61942061), string.Empty) + "\"");
                if (i < count - 1)
                {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write(streamWriter.NewLine);
            foreach (DataGridViewRow dataGridViewRow in dataGridView1.Rows)
            {
                for (int i = 0; i < count; i++)
                {
                    if (!Convert.IsDBNull(dataGridViewRow.Cells[i].Value))
                    {
                        // A null Value counts as a string, so it is written as "" instead of an
                        // empty unquoted field.
                        if (dataGridViewRow.Cells[i].Value == null || dataGridViewRow.Cells[i].Value.GetType() == typeof(string))
                        {
                            string text = Convert.ToString(dataGridViewRow.Cells[i].Value);
                            text = text.Replace("~/~", string.Empty);
                            streamWriter.Write("\"" + text + "\"");
                        }
                        else
                        {
                            string text2 = Convert.ToString(dataGridViewRow.Cells[i].Value);
                            text2 = text2.Replace("~/~", string.Empty);
                            streamWriter.Write(text2);
                        }
                    }
                    if (i < count - 1)
                    {
                        streamWriter.Write(",");
                    }
                }
                streamWriter.Write(streamWriter.NewLine);
            }
        }
    }

    /// <summary>
    /// Returns the deserialised object, or a fallback when json is null or empty. For a value type
    /// the fallback is default(T), such as 0 or false; for a reference type it is a new instance.
    /// The JSON literal "null" still yields null for reference types.
    /// </summary>
    public static T DeserializeOrCreate<T>(string json) where T : new()
    {
        bool flag = !string.IsNullOrEmpty(json);
        T result;
        if (flag)
        {
            result = JsonConvert.DeserializeObject<T>(json);
        }
        else
        {
            // default(T) is non-null only for value types, which is how value types and reference
            // types are told apart here.
            if (default(T) != null)
            {
                result = default(T);
            }
            else
            {
                result = Activator.CreateInstance<T>();
            }
        }
        return result;
    }

    /// <summary>
    /// Sets a label's text from any thread. Off the UI thread it calls itself again through Invoke,
    /// which blocks until the UI thread has run it. Exceptions from Invoke, for example a disposed
    /// label, are swallowed.
    /// </summary>
    public static void SetLabelText(Label lbl, string text)
    {
        bool invokeRequired = lbl.InvokeRequired;
        if (invokeRequired)
        {
            try
            {
                lbl.Invoke(new AppController.SetLabelTextCallback(AppController.SetLabelText), new object[]
                {
                    lbl,
                    text
                });
            }
            catch
            {
            }
        }
        else
        {
            lbl.Text = text;
            // Pumps messages so the new text paints even while the caller keeps the UI thread busy
            // in a loop.
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Closes a form from any thread by calling itself again on the UI thread through Invoke. Every
    /// failure is swallowed, so a form that is already closed or disposed is ignored.
    /// </summary>
    public static void CloseFormSafely(Form frm)
    {
        try
        {
            bool invokeRequired = frm.InvokeRequired;
            if (invokeRequired)
            {
                try
                {
                    frm.Invoke(new AppController.CloseFormCallback(AppController.CloseFormSafely), new object[]
                    {
                        frm
                    });
                    return;
                }
                catch
                {
                    return;
                }
            }
            frm.Close();
            Application.DoEvents();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns the last IPv4 address the host name resolves to, skipping IPv6 entries, or an empty
    /// string if there is none.
    /// </summary>
    public static string GetLocalIPv4Address()
    {
        IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
        string result = string.Empty;
        foreach (IPAddress ipaddress in addressList)
        {
            IPAddress ipaddress2 = ipaddress;
            if (ipaddress2.AddressFamily == AddressFamily.InterNetwork)
            {
                result = ipaddress2.ToString();
            }
        }
        return result;
    }

    /// <summary>
    /// Turns a list into a DataTable with one string column per public property. Every value is
    /// stored as its string form, so the exporters below always see string cells. Two property
    /// names get special handling for the "~/~" marker.
    /// </summary>
    public static DataTable ToDataTable<T>(IList<T> data)
    {
        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
        DataTable dataTable = new DataTable();
        foreach (object obj in properties)
        {
            PropertyDescriptor propertyDescriptor = (PropertyDescriptor)obj;
            // Columns.Add(name) creates string-typed columns. That is why ExportListToCsv quotes
            // every cell and ExportListToHtml never meets a DBNull.
            dataTable.Columns.Add(propertyDescriptor.Name);
        }
        foreach (T t in data)
        {
            DataRow dataRow = dataTable.NewRow();
            foreach (object obj2 in properties)
            {
                PropertyDescriptor propertyDescriptor2 = (PropertyDescriptor)obj2;
                // A null property value becomes an empty string, not DBNull.
                string text = Convert.ToString(propertyDescriptor2.GetValue(t));
                if (!string.IsNullOrEmpty(text))
                {
                    if (propertyDescriptor2.Name.Equals("ExtraInfo"))
                    {
                        // ExtraInfo values lose every "~/~" marker.
                        text = text.Replace("~/~", string.Empty);
                    }
                    else
                    {
                        if (propertyDescriptor2.Name.Equals("Description"))
                        {
                            // Description values gain the marker once. "Hello" becomes "~/~Hello",
                            // while text that already contains "~/~" anywhere is left alone.
                            text = ((!text.Contains("~/~")) ? ("~/~" + text) : text);
                        }
                    }
                }
                dataRow[propertyDescriptor2.Name] = text;
            }
            dataTable.Rows.Add(dataRow);
        }
        return dataTable;
    }

    /// <summary>
    /// Exports a list through ToDataTable using the same CSV layout as ExportDataTableToCsv. Unlike
    /// that method, it does no text cleanup, so quotes and line breaks inside values are written as
    /// they are.
    /// </summary>
    public static void ExportListToCsv<T>(IList<T> list, string path)
    {
        DataTable dataTable = AppController.ToDataTable<T>(list);
        Encoding.GetEncoding(1250);
        using (StreamWriter streamWriter = new StreamWriter(path, false))
        {
            int count = dataTable.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                streamWriter.Write("\"" + dataTable.Columns[i]?.ToString() + "\"");
                if (i < count - 1)
                {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write(streamWriter.NewLine);
            foreach (object obj in dataTable.Rows)
            {
                DataRow dataRow = (DataRow)obj;
                for (int i = 0; i < count; i++)
                {
                    if (!Convert.IsDBNull(dataRow[i]))
                    {
                        // All columns are strings, so this branch is always taken and every cell
                        // is quoted.
                        if (dataRow[i].GetType() == typeof(string))
                        {
                            streamWriter.Write("\"" + Convert.ToString(dataRow[i]) + "\"");
                        }
                        else
                        {
                            streamWriter.Write(Convert.ToString(dataRow[i]));
                        }
                    }
                    if (i < count - 1)
                    {
                        streamWriter.Write(",");
                    }
                }
                streamWriter.Write(streamWriter.NewLine);
            }
        }
    }

    /// <summary>
    /// Writes the list as an HTML table: a fixed opening, one header cell per column, one row per
    /// item, then a fixed closing. All markup pieces come from the string table.
    /// </summary>
    public static void ExportListToHtml<T>(IList<T> list, string path)
    {
        DataTable dataTable = AppController.ToDataTable<T>(list);
        Encoding.GetEncoding(1250);
        using (StreamWriter streamWriter = new StreamWriter(path, false))
        {
            int count = dataTable.Columns.Count;
            streamWriter.Write(StringTable.Lookup(-61942033));
            for (int i = 0; i < count; i++)
            {
                // The second column, index 1, gets a different header-cell opening from the
                // others.
                if (i == 1)
                {
                    streamWriter.Write(StringTable.Lookup(-61942186) + dataTable.Columns[i]?.ToString() + StringTable.Lookup(-61942159));
                }
                else
                {
                    streamWriter.Write(StringTable.Lookup(-61942171) + dataTable.Columns[i]?.ToString() + StringTable.Lookup(-61942159));
                }
            }
            streamWriter.Write(StringTable.Lookup(-61942272));
            foreach (object obj in dataTable.Rows)
            {
                DataRow dataRow = (DataRow)obj;
                streamWriter.Write(StringTable.Lookup(-61942220));
                for (int i = 0; i < count; i++)
                {
                    if (!Convert.IsDBNull(dataRow[i]))
                    {
                        // Line breaks inside a value are replaced with a table-defined string, so
                        // multi-line text stays inside its cell.
                        streamWriter.Write(StringTable.Lookup(-61942215) + Convert.ToString(dataRow[i]).Replace(Environment.NewLine, StringTable.Lookup(-61942226)) + StringTable.Lookup(-61941806));
                    }
                }
                streamWriter.Write(StringTable.Lookup(-61942272));
            }
            streamWriter.Write(StringTable.Lookup(-61941818));
        }
    }

    /// <summary>
    /// Reads the first worksheet of an Excel file through OLE DB. The provider is chosen from the
    /// file extension, and HDR tells the provider whether the first row holds column names.
    /// </summary>
    public static DataTable ReadExcelSheet(string path, bool isFirstRowHeader)
    {
        string connectionString = string.Empty;
        // ".xlsx" does not end with ".xls", so the two extension checks never both match.
        if (path.ToLower().EndsWith(".xlsx"))
        {
            connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR={1}\"";
        }
        if (path.ToLower().EndsWith(".xls"))
        {
            connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR={1}\"";
        }
        // For any other extension the template stays empty, so the connection cannot open and an
        // exception reaches the caller.
        connectionString = string.Format(connectionString, path, isFirstRowHeader ? "Yes" : "No");
        OleDbConnection selectConnection = new OleDbConnection(connectionString);
        OleDbCommand selectCommand = new OleDbCommand();
        OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
        DataTable dataTable = new DataTable();
        selectCommand.Connection = selectConnection;
        selectConnection.Open();
        // The sheet name is taken from the first row of the provider's table schema, then used as
        // the table in the SELECT.
        string text = selectConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0]["TABLE_NAME"].ToString();
        selectConnection.Close();
        selectConnection.Open();
        selectCommand.CommandText = "SELECT * FROM [" + text + "]";
        oleDbDataAdapter.SelectCommand = selectCommand;
        oleDbDataAdapter.Fill(dataTable);
        selectConnection.Close();
        return dataTable;
    }

    /// <summary>
    /// Reads a file through the Jet provider using the file's folder as the data source and the
    /// file name as the table. HDR is set from isFirstRowHeader.
    /// </summary>
    public static DataTable ReadExcelFile(string path, bool isFirstRowHeader)
    {
        string header = isFirstRowHeader ? "Yes" : "No";
        string directoryName = Path.GetDirectoryName(path);
        string fileName = Path.GetFileName(path);
        string selectCommandText = StringTable.Lookup(-61942639) + fileName + "]";
        // The rest of the extended properties come from the string table and are closed with the
        // quote added here.
        OleDbConnection oleDbConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + directoryName + StringTable.Lookup(-61942713) + header + "\"");
        DataTable result;
        try
        {
            OleDbCommand oleDbCommand = new OleDbCommand(selectCommandText, oleDbConnection);
            try
            {
                OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(oleDbCommand);
                try
                {
                    DataTable dataTable = new DataTable();
                    // The table's locale follows the current culture, which affects how later
                    // string comparisons on it behave.
                    dataTable.Locale = CultureInfo.CurrentCulture;
                    oleDbDataAdapter.Fill(dataTable);
                    result = dataTable;
                }
                finally
                {
                    ((IDisposable)oleDbDataAdapter).Dispose();
                }
            }
            finally
            {
                ((IDisposable)oleDbCommand).Dispose();
            }
        }
        finally
        {
            ((IDisposable)oleDbConnection).Dispose();
        }
        return result;
    }

    /// <summary>
    /// Cuts the value after "key": out of raw JSON-like text without parsing it. It stops at the
    /// next "," or ": ". Example: body {"a":"x","b":1} with key "a" gives "x including its opening
    /// quote. A missing key gives an empty string.
    /// </summary>
    public static string ExtractValueAfterKey(string body, string key)
    {
        string result = string.Empty;
        if (body.Contains(key + "\":"))
        {
            result = body.Substring(body.IndexOf(key + "\":") + (key + "\":").Length);
            if (result.Contains("\",\""))
            {
                result = result.Substring(0, result.IndexOf("\",\""));
            }
            if (result.Contains("\":"))
            {
                result = result.Substring(0, result.IndexOf("\":"));
            }
        }
        return result;
    }

    public static void LoadTextBoxFromStore(ref TextBox txt)
    {
        // The variable name is the owning form's name, a separator and the text box name, the same
        // key SaveTextBoxValue writes. A text box with no form makes FindForm return null and
        // throws.
        txt.Text = VariableStore.GetVariableByName(txt.FindForm().Name + StringTable.Lookup(-61942767) + txt.Name).Value;
    }

    public static string ReadTextBoxValue(TextBox txt)
    {
        return VariableStore.GetVariableByName(txt.FindForm().Name + StringTable.Lookup(-61942767) + txt.Name).Value;
    }

    public static void CountTextBoxes(ref Form frm)
    {
        frm.Controls.Cast<Control>().SelectMany((Control x) => AppController.FindControlsOfType(x, typeof(TextBox))).OfType<TextBox>().Count((TextBox z) => TextBox.ModifierKeys == Keys.Control);
    }

    public static void CountDeepTextBoxes(ref Form frm)
    {
        frm.Controls.Cast<Control>().SelectMany((Control x) => AppController.FindControlsOfType(x, typeof(TextBox))).OfType<TextBox>().Count((TextBox z) => TextBox.ModifierKeys == Keys.Control);
    }

    /// <summary>
    /// Upserts under the same form-plus-name key that LoadTextBoxFromStore and ReadTextBoxValue
    /// read.
    /// </summary>
    public static void SaveTextBoxValue(ref TextBox txt)
    {
        VariableStore.UpsertVariable(txt.FindForm().Name + StringTable.Lookup(-61942767) + txt.Name, txt.Text);
    }

    /// <summary>
    /// Recursive search that returns all descendants of the exact given type; subclasses do not
    /// match because GetType is compared. Deeper controls come first, then the direct children.
    /// </summary>
    public static IEnumerable<Control> FindControlsOfType(Control control, System.Type type)
    {
        IEnumerable<Control> controls = control.Controls.Cast<Control>();
        return from x in controls.SelectMany((Control x) => AppController.FindControlsOfType(x, type)).Concat(controls)
               where x.GetType() == type
               select x;
    }

    /// <summary>
    /// Same search as FindControlsOfType, starting from a form.
    /// </summary>
    public static IEnumerable<Control> FindFormControlsOfType(Form control, System.Type type)
    {
        IEnumerable<Control> controls = control.Controls.Cast<Control>();
        return from x in controls.SelectMany((Control x) => AppController.FindControlsOfType(x, type)).Concat(controls)
               where x.GetType() == type
               select x;
    }

    /// <summary>
    /// Every control under the form at any depth, with no type filter. Grandchildren and deeper
    /// come before the direct children.
    /// </summary>
    public static IEnumerable<Control> GetAllFormControls(Form control)
    {
        IEnumerable<Control> controls = control.Controls.Cast<Control>();
        return controls.SelectMany((Control ctrl) => AppController.GetDescendantControls(ctrl)).Concat(controls);
    }

    /// <summary>
    /// Recursion step for GetAllFormControls: a control's descendants followed by its own children.
    /// </summary>
    public static IEnumerable<Control> GetDescendantControls(Control control)
    {
        IEnumerable<Control> controls = control.Controls.Cast<Control>();
        return controls.SelectMany((Control ctrl) => AppController.GetDescendantControls(ctrl)).Concat(controls);
    }

    /// <summary>
    /// Keeps ASCII letters and digits and a few punctuation marks, and replaces every other
    /// character with a space. The result has the same length as the input, so character positions
    /// still line up.
    /// </summary>
    public static string NormalizeForSearch(string source)
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (char c in source)
        {
            if (((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == ',' || c == '_' || c == ' ' || c == '.' || c == '\'' || c == '&' || c == '\\' || c == '/'))
            {
                stringBuilder.Append(c);
            }
            else
            {
                stringBuilder.Append(' ');
            }
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Wider version of NormalizeForSearch that also keeps common symbols, some Spanish accented
    /// letters and line breaks. Anything else becomes a space, so the length is kept here too.
    /// </summary>
    public static string NormalizeText(string source)
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (char c in source)
        {
            bool flag = ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == ',' || c == '_' || c == ' ' || c == '.' || c == '\'' || c == '&' || c == '\\' || c == '/' || c == '&' || c == '!' || c == '@' || c == '#' || c == '$' || c == '%' || c == '*' || c == '^' || c == '(' || c == ')' || c == '/' || c == '-' || c == ':' || c == ';' || c == '’' || c == '?' || c == '"' || c == 'á' || c == 'é' || c == 'í' || c == 'ó' || c == 'ú' || c == 'ü' || c == 'ñ' || c == '¿' || c == '¡' || c == '=' || c == '-' || c == '_' || c == ' ' || c == '\n' || c == '\r');
            if (flag)
            {
                stringBuilder.Append(c);
            }
            else
            {
                stringBuilder.Append(' ');
            }
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Returns only the digits, or "0" when there are none. Example: "Apply (12 of 30)" gives
    /// "1230". Running NormalizeForSearch first turns non-ASCII digits into spaces, so char.IsDigit
    /// only ever sees 0 to 9.
    /// </summary>
    public static string ExtractDigits(string txt)
    {
        txt = AppController.NormalizeForSearch(txt);
        string result = string.Empty;
        foreach (char c in txt)
        {
            if (char.IsDigit(c))
            {
                result += c.ToString();
            }
        }
        return (result.Length > 0) ? result : "0";
    }

    /// <summary>
    /// Turns only the five grave-accented lowercase vowels into decimal HTML entities; for example
    /// 'à' becomes "&amp;#224;". Null or empty input returns an empty string.
    /// </summary>
    public static string EscapeNonAscii(string value)
    {
        string text = "àèìòù";
        bool flag = string.IsNullOrEmpty(value);
        string result;
        if (flag)
        {
            result = string.Empty;
        }
        else
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (char c in value)
            {
                if (text.IndexOf(c) == -1)
                {
                    stringBuilder.Append(c);
                }
                else
                {
                    stringBuilder.AppendFormat("&#{0};", (int)c);
                }
            }
            result = stringBuilder.ToString();
        }
        return result;
    }

    /// <summary>
    /// Unlike the Normalize methods, this drops characters that are not allowed instead of turning
    /// them into spaces, so the length can shrink.
    /// </summary>
    public static string FilterAllowedChars(string source)
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (char c in source)
        {
            if (((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_' || c == ' ' || c == '\'' || c == 'é' || c == 'è' || c == 'ê' || c == 'ë' || c == 'ç' || c == 'ñ' || c == 'ø' || c == 'ð' || c == 'å' || c == 'æ' || c == 'œ' || c == 'ē' || c == 'č' || c == 'ŭ'))
            {
                stringBuilder.Append(c);
            }
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Splits a full name into first and last parts. The first word becomes fname and the second
    /// word, not the final one, becomes lname. Empty input sets fname to "FULLNAME" and leaves
    /// lname untouched.
    /// </summary>
    public static void SplitFullName(string fln, ref string fname, ref string lname)
    {
        if (!string.IsNullOrEmpty(fln))
        {
            fln = fln.Trim();
            // Only when the name holds a table-defined token and more than two words are any "el"
            // words dropped. The name is then rebuilt with single spaces and a trailing space.
            if (fln.Contains(StringTable.Lookup(-61942316)) && fln.Contains(StringTable.Lookup(-61942316)))
            {
                string[] array = fln.Split(new char[]
                {
                    ' '
                });
                if (array.Length > 2)
                {
                    fln = string.Empty;
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (!array[i].Trim().ToLower().Equals("el"))
                        {
                            fln = fln + array[i].Trim() + " ";
                        }
                    }
                }
            }
            if (fln.Contains(" "))
            {
                fname = fln.Substring(0, fln.IndexOf(" "));
            }
            else
            {
                fname = fln;
            }
            if (fln.Contains(" "))
            {
                // Index 1 is always the second word. "Maria de la Cruz" gives lname "de", and a
                // double space as in "Ann  Lee" gives an empty lname.
                lname = fln.Split(new char[]
                {
                    ' '
                })[1];
            }
            // When the name has no space, lname keeps the value the caller passed in, so callers
            // must pass a non-null lname or Trim throws.
            lname = lname.Trim();
            return;
        }
        fname = "FULLNAME";
    }

    /// <summary>
    /// Fills a message template for one recipient. Fixed name and date tokens are replaced first.
    /// Then every remaining [[token]] made of letters, digits or commas is looked up in
    /// TagRepository: a found tag puts in its value, a missing one removes the token.
    /// </summary>
    public static string ReplaceTemplateTokens(string FullName, string msgInput)
    {
        string text = string.Empty;
        string text2 = string.Empty;
        AppController.SplitFullName(FullName, ref text, ref text2);
        // Only characters after the first are lowered. "JOHN" becomes "John", while "john" stays
        // "john" because the first letter is left as it is.
        string firstName = (text.Length > 0) ? (text.Substring(0, 1) + text.Substring(1).ToLower()) : text;
        string lastName = (text2.Length > 0) ? (text2.Substring(0, 1) + text2.Substring(1).ToLower()) : text2;
        msgInput = msgInput.Replace("[[FIRSTNAME]]", firstName).Replace("[[LASTNAME]]", lastName);
        msgInput = msgInput.Replace("[[firstname]]", firstName).Replace("[[lastname]]", lastName);
        // The "first name" spellings take the raw first word with no case change. The year and
        // month tokens use the local clock, so the month has no leading zero, as in "3".
        msgInput = msgInput.Replace("[[FIRST NAME]]", text).Replace("[[CURRENTYEAR]]", DateTime.Now.Year.ToString());
        msgInput = msgInput.Replace("[[first name]]", text).Replace("[[currmonth]]", DateTime.Now.Month.ToString());
        // The matches come from the string as it was before the loop, and strings are immutable,
        // so later replacements do not disturb the enumeration. Tokens with spaces are never
        // matched here.
        foreach (object obj in Regex.Matches(msgInput, "\\[\\[([a-z,A-Z,0-9]+)\\]\\]"))
        {
            Match match = (Match)obj;
            Tag tag = TagRepository.FindTag(match.Groups[1].Value);
            if (tag != null)
            {
                // Every copy of the matched token text is replaced at once.
                msgInput = msgInput.Replace(match.Value, tag.Value);
            }
            else
            {
                msgInput = msgInput.Replace(match.Value, string.Empty);
            }
        }
        return msgInput;
    }

    /// <summary>
    /// Returns a readable stream holding the text, encoded in StreamWriter's default UTF-8. The
    /// caller owns the stream and must dispose it.
    /// </summary>
    public static Stream ToMemoryStream(string s)
    {
        Stream result;
        try
        {
            MemoryStream memoryStream = new MemoryStream();
            // The writer is deliberately not disposed, because disposing it would also close the
            // MemoryStream being returned.
            StreamWriter streamWriter = new StreamWriter(memoryStream);
            streamWriter.Write(s);
            streamWriter.Flush();
            // Rewinds so the reader starts at the first byte and not at the end of what was
            // written.
            memoryStream.Position = 0L;
            result = memoryStream;
        }
        catch (Exception)
        {
            throw;
        }
        return result;
    }

    public static void DoNothing()
    {
    }

    /// <summary>
    /// Builds a string of the requested length from uppercase letters and digits, 36 symbols in
    /// all. Length 0 gives an empty string and a negative length throws.
    /// </summary>
    public static string GenerateRandomString(int length)
    {
        string text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        Random random = new Random();
        char[] array = new char[length];
        for (int i = 0; i < length; i++)
        {
            array[i] = text[random.Next(0, text.Length)];
        }
        return new string(array);
    }

    /// <summary>
    /// Deletes the file if the path is set and the file exists. Any error, such as a locked file,
    /// is swallowed and the file stays.
    /// </summary>
    public static void DeleteFileIfExists(string path)
    {
        try
        {
            if (!string.IsNullOrEmpty(path))
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Turns the browser's closing report into run flags. When the stored "Is_Browser_Closed" value
    /// equals the expected string, the run may continue. Otherwise the run is marked stopped and
    /// IsRunning is cleared, which ends all wait loops.
    /// </summary>
    public static void UpdateRunState()
    {
        bool flag = VariableStore.GetVariableByName("Is_Browser_Closed").Value.Equals(StringTable.Lookup(-61946685));
        if (flag)
        {
            AppController.IsStopped = false;
            AppController.IsBusy = false;
        }
        else
        {
            AppController.IsStopped = true;
            AppController.IsRunning = false;
        }
    }

    /// <summary>
    /// Reflects the shared ActivityLog flag that LaunchBrowser sets and RestoreChildControls or the
    /// external process exit clears.
    /// </summary>
    public static bool IsBrowserBusy()
    {
        return ActivityLog.IsBrowserOpen;
    }

    /// <summary>
    /// Kills every process whose name matches the browser executable, ignoring processes that have
    /// already exited or cannot be killed. It then clears IsRunning, so every countdown and wait
    /// returns.
    /// </summary>
    public static void KillBrowserProcesses()
    {
        try
        {
            // GetProcessesByName expects a name without the extension, hence the ".exe" removal.
            Process[] processesByName = Process.GetProcessesByName(AppController.BrowserExePath.Replace(".exe", string.Empty));
            for (int i = 0; i < processesByName.Length; i++)
            {
                try
                {
                    processesByName[i].Kill();
                }
                catch (Exception)
                {
                }
            }
            AppController.IsRunning = false;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Replaces [[toFind]] with toReplace prefixed by "' '". Example: ("Hi [[name]]", "name",
    /// "Bob") gives "Hi ' 'Bob". toFind goes into the pattern unescaped and toReplace is read as a
    /// substitution string, so regex symbols and "$" in them are interpreted.
    /// </summary>
    public static string ReplaceTagContent(string source, string toFind, string toReplace)
    {
        return Regex.Replace(source, "\\[\\[" + toFind + "\\]\\]", "' '" + toReplace);
    }

    public static string FormatHourLabel(int nextSend)
    {
        // Uses a fixed calendar day only to parse the hour. 9 becomes "09:00:00" and 14 becomes
        // "02:00:00" with the current culture's AM/PM designator. Hours outside 0 to 23 throw
        // FormatException.
        DateTime dateTime = DateTime.ParseExact("2017/07/08 " + ((nextSend < 10) ? ("0" + nextSend.ToString()) : nextSend.ToString()) + ":00:00", "yyyy/MM/dd HH:mm:ss", null);
        return dateTime.ToString("hh:mm:ss tt");
    }

    /// <summary>
    /// Starts a browser login for one account and reports whether the browser stored a positive
    /// transmit flag. In embedded mode it polls every three seconds until the browser flag clears.
    /// In external mode LaunchBrowser has already blocked until the process exited.
    /// </summary>
    public static bool StartBrowserSession(int accountId)
    {
        _ = VariableStore.GetVariableByName(StringTable.Lookup(-61943095)).Value;
        // The flag is cleared first so that a value left over from an earlier session cannot be
        // read as this session's result.
        VariableStore.UpsertVariable("Processing_CanTransmit", string.Empty);
        AccountData.SaveLoginRequest(accountId, true);
        AppController.LaunchBrowser();
        bool isTypeSameWindow = AppController.Settings.BrowserType == Convert.ToInt32(BrowserType.OpenSameWindow);
        if (isTypeSameWindow)
        {
            while (AppController.IsBrowserBusy())
            {
                AppController.WaitWhileRunning(3.0);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
        AppController.UpdateRunState();
        bool isRunning = AppController.IsRunning;
        bool result;
        if (isRunning)
        {
            // True only if the run is still going and the stored text parses as a boolean true.
            // Text other than "true" or "false", ignoring case, makes bool.Parse throw.
            result = (!string.IsNullOrEmpty(VariableStore.GetVariableByName("Processing_CanTransmit").Value) && bool.Parse(VariableStore.GetVariableByName("Processing_CanTransmit").Value));
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Same flow as StartBrowserSession, but a test login request for the given text and shared
    /// cookie id is saved instead of an account login.
    /// </summary>
    public static bool StartBrowserSessionWithUrl(string str, string sharedCookiesId)
    {
        VariableStore.UpsertVariable("Processing_CanTransmit", string.Empty);
        AccountData.SaveTestLoginRequest(str, sharedCookiesId);
        AppController.LaunchBrowser();
        bool isTypeSameWindow = AppController.Settings.BrowserType == Convert.ToInt32(BrowserType.OpenSameWindow);
        if (isTypeSameWindow)
        {
            while (AppController.IsBrowserBusy())
            {
                AppController.WaitWhileRunning(3.0);
            }
        }
        AppController.UpdateRunState();
        bool isRunning = AppController.IsRunning;
        bool result;
        if (isRunning)
        {
            result = (!string.IsNullOrEmpty(VariableStore.GetVariableByName("Processing_CanTransmit").Value) && bool.Parse(VariableStore.GetVariableByName("Processing_CanTransmit").Value));
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Does nothing while a browser is already open. Otherwise it finds the owner form and its
    /// browser control by name, queues their context's Apply on the UI thread, kills leftover
    /// browser processes and marks the browser open and the run as running. It then either queues
    /// per-control work in embedded mode or runs the external browser to completion.
    /// </summary>
    public static void LaunchBrowser()
    {
        bool flag = !ActivityLog.IsBrowserOpen;
        if (flag)
        {
            AppController.BrowserFormContext context = new AppController.BrowserFormContext();
            context.OwnerForm = Application.OpenForms[StringTable.Lookup(-61943062)];
            // Controls.Find searches all levels, and [0] throws when no control with that name
            // exists on the form.
            context.BrowserControl = context.OwnerForm.Controls.Find(StringTable.Lookup(-61943140), true)[0];
            // BeginInvoke only queues Apply, so it runs after this method has gone on to kill old
            // processes and set the flags.
            context.BrowserControl.BeginInvoke(new MethodInvoker(context.Apply));
            AppController.KillBrowserProcesses();
            ActivityLog.BrowserMode = AppController.Settings.BrowserType;
            ActivityLog.IsBrowserOpen = true;
            AppController.IsRunning = true;
            bool isTypeSameWindow = ActivityLog.BrowserMode == Convert.ToInt32(BrowserType.OpenSameWindow);
            if (isTypeSameWindow)
            {
                // Only top-level controls of the owner form are checked here, unlike the recursive
                // Find above.
                foreach (Control control in context.OwnerForm.Controls)
                {
                    AppController.ChildControlContext childContext = new AppController.ChildControlContext();
                    childContext.ChildControl = control;
                    if (childContext.ChildControl.Name.Equals(StringTable.Lookup(-61943140)))
                    {
                        childContext.ChildControl.BeginInvoke(new MethodInvoker(childContext.Apply));
                    }
                }
            }
            else
            {
                ActivityLog.IsBrowserOpen = true;
                Process process = new Process();
                process.StartInfo.FileName = AppController.BrowserExePath;
                process.StartInfo.Arguments = StringTable.Lookup(-61946685);
                // The external browser gets a fixed argument from the string table. WaitForExit
                // blocks the calling thread until the browser closes, and only then is the open
                // flag cleared.
                process.Start();
                process.WaitForExit();
                ActivityLog.IsBrowserOpen = false;
            }
        }
    }

    /// <summary>
    /// Disposes and removes the child with a given name and makes every other child visible again.
    /// The open flag is cleared even when the loop throws, so wait loops polling IsBrowserBusy
    /// still end.
    /// </summary>
    private static void RestoreChildControls(Control parent)
    {
        try
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Name.Equals(StringTable.Lookup(-61943154)))
                {
                    control.Dispose();
                    parent.Controls.Remove(control);
                }
                else
                {
                    control.Visible = true;
                }
            }
        }
        catch (Exception)
        {
        }
        ActivityLog.IsBrowserOpen = false;
    }

    /// <summary>
    /// Only embedded mode needs this wait, because in external mode LaunchBrowser returns only
    /// after the process has exited. Each pass waits up to one second, or returns at once once
    /// IsRunning is false.
    /// </summary>
    public static void WaitForBrowserToFinish()
    {
        bool isTypeSameWindow = ActivityLog.BrowserMode == Convert.ToInt32(BrowserType.OpenSameWindow);
        if (isTypeSameWindow)
        {
            while (AppController.IsBrowserBusy())
            {
                AppController.WaitWhileRunning(1.0);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Removes the key from the process-wide default MemoryCache. A missing key is not an error,
    /// and any exception is swallowed.
    /// </summary>
    public static void RemoveCacheEntry(string key)
    {
        try
        {
            ObjectCache cache = MemoryCache.Default;
            cache.Remove(key, null);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Builds or reuses the usage payload, posts it to the licence service, and kills the browser
    /// when the reply's Heading is "0". If the task-list file exists, it then writes the submitted
    /// count and a timestamp into the first "Updates" sheet row whose column C holds the profile
    /// URL. Every failure is swallowed.
    /// </summary>
    public static void SendUsageReport()
    {
        try
        {
            AppController.ServiceUrl = LicenseFacade.GetToken();
            if (AppController.Notification != null)
            {
                // A stored payload with no submitted proposals is thrown away so that counts are
                // gathered again below.
                if (AppController.Notification.SubmittedProposalsCount == 0)
                {
                    AppController.Notification = null;
                }
            }
            string profileUrl = VariableStore.GetVariableByName(StringTable.Lookup(-61943110)).Value;
            if (AppController.Notification == null)
            {
                AppController.Notification = new NotificationData();
                AppController.Notification.SubmittedProposalsCount = ConnectionAutomation.CountSubmittedByFlag(0, true);
                AppController.Notification.SkippedProposalsCount = ConnectionAutomation.CountSubmittedByFlag(0, false);
                AppController.Notification.ClientMessagesCount = ConnectionAutomation.CountSentSubmissions(0);
                AppController.Notification.AutoFollowupsProfilesCount = ActivityTracker.CountFollowupProfiles();
                AppController.Notification.LIURL = profileUrl;
                // The first stored account supplies the e-mail; with no accounts the index throws
                // and the outer catch ends the report silently.
                AppController.Notification.Email = AccountData.GetAllAccounts()[0].UserName;
            }
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Application.StartupPath + StringTable.Lookup(-61943122));
            AppController.Notification.Version = versionInfo.FileVersion;
            string payload = new JavaScriptSerializer().Serialize(AppController.Notification);
            // The first line of the stored key file, read from the app folder or the roaming
            // AppData folder; it is empty when neither file exists.
            string storedKey = AppController.ReadStoredKey();
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers.Clear();
                webClient.Encoding = Encoding.UTF8;
                // The form fields are the encrypted stored key, the encrypted user name and the
                // JSON payload, each under a table-defined field name.
                NameValueCollection values = new NameValueCollection
                {
                    { StringTable.Lookup(-61947780), CryptoHelper.Encrypt(storedKey) },
                    { StringTable.Lookup(-61943227), CryptoHelper.Encrypt(AccountData.GetAllAccounts()[0].UserName) },
                    { StringTable.Lookup(-61943179), payload }
                };
                // The payload variable is reused to hold the service's reply text, which is then
                // parsed as a ValidationResponse.
                payload = Encoding.UTF8.GetString(webClient.UploadValues(AppController.ServiceUrl + StringTable.Lookup(-61943174), values));
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(payload)))
                {
                    DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(ValidationResponse));
                    ValidationResponse validationResponse = (ValidationResponse)dataContractJsonSerializer.ReadObject(memoryStream);
                    if (validationResponse.Heading != null)
                    {
                        if (validationResponse.Heading.Equals("0"))
                        {
                            // Killing the processes also clears IsRunning, so a Heading of "0"
                            // stops the whole run and not just the browser.
                            AppController.KillBrowserProcesses();
                        }
                    }
                }
                if (File.Exists(ConnectionAutomation.AppDirectory + "\\NewTaksList.txt"))
                {
                    List<string> list = File.ReadAllText(ConnectionAutomation.AppDirectory + "\\NewTaksList.txt").Replace("\r", string.Empty).Split(new char[]
                    {
                        '\n'
                    }).ToList<string>();
                    SheetsWriter.ContactCredential = SheetsWriter.LoadCredential(SheetsWriter.ProfileSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName), StringTable.Lookup(-61946495));
                    foreach (string text in list)
                    {
                        bool flag7 = string.IsNullOrEmpty(text);
                        if (!flag7)
                        {
                            // Each line is split on commas and every piece is trimmed; the second
                            // piece is used as the spreadsheet id. A line with fewer than two
                            // pieces throws, and the outer catch ends the whole report.
                            List<string> list2 = text.Split(new char[]
                            {
                                ','
                            }).SelectMany((string x) => from td in x.Split(new char[]
                            {
                                '\n'
                            })
                                                         select td.Trim()).ToList<string>();
                            SheetsWriter.CurrentSheetInfo.SheetID = list2[1];
                            SheetsService sheetsService = new SheetsService(new BaseClientService.Initializer
                            {
                                HttpClientInitializer = SheetsWriter.ContactCredential
                            });
                            List<string> list3 = new List<string>();
                            list3.Add("Updates");
                            foreach (string currentSheetName in list3)
                            {
                                IList<IList<object>> values2 = sheetsService.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, currentSheetName).Execute().Values;
                                // Starts at 1 to skip the header row at index 0.
                                for (int i = 1; i < values2.Count; i++)
                                {
                                    // A row too short to have a column C throws here and is
                                    // skipped; the loop goes on to the next row.
                                    try
                                    {
                                        IList<object> row = values2[i];
                                        if (row[2].Equals(profileUrl) || row[2].Equals(profileUrl + StringTable.Lookup(-61947788)))
                                        {
                                            string a = "Updates!C";
                                            // The sheet's row numbers start at 1 while the list
                                            // starts at 0, so list index 3 becomes range
                                            // "Updates!C4".
                                            int num = i + 1;
                                            string range = a + num.ToString();
                                            ValueRange body = new ValueRange();
                                            // When a table-defined file exists in the start-up
                                            // folder and no proposals were submitted, the skipped
                                            // count is written instead.
                                            if (File.Exists(Application.StartupPath + StringTable.Lookup(-61942829)))
                                            {
                                                if (AppController.Notification.SubmittedProposalsCount <= 0)
                                                {
                                                    AppController.Notification.SubmittedProposalsCount = AppController.Notification.SkippedProposalsCount;
                                                }
                                            }
                                            body.Values = new List<IList<object>>
                                            {
                                                new List<object>
                                                {
                                                    AppController.Notification.SubmittedProposalsCount
                                                }
                                            };
                                            // A single value is written, so COLUMNS and ROWS give
                                            // the same result. RAW stores it as-is instead of
                                            // parsing it like typed input.
                                            body.MajorDimension = "COLUMNS";
                                            SpreadsheetsResource.ValuesResource.UpdateRequest updateRequest = sheetsService.Spreadsheets.Values.Update(body, SheetsWriter.CurrentSheetInfo.SheetID, range);
                                            updateRequest.ValueInputOption = new SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum?(SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.RAW);
                                            updateRequest.Execute();
                                            AppController.WaitWhileRunning(1.0);
                                            string a2 = "Updates!D";
                                            num = i + 1;
                                            range = a2 + num.ToString();
                                            body = new ValueRange();
                                            body.Values = new List<IList<object>>
                                            {
                                                new List<object>
                                                {
                                                    DateTime.Now.ToString(StringTable.Lookup(-61942811))
                                                }
                                            };
                                            body.MajorDimension = "COLUMNS";
                                            updateRequest = sheetsService.Spreadsheets.Values.Update(body, SheetsWriter.CurrentSheetInfo.SheetID, range);
                                            updateRequest.ValueInputOption = new SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum?(SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.RAW);
                                            updateRequest.Execute();
                                            // Returns after the first matching row, so later rows,
                                            // sheets and task-list lines are not updated.
                                            return;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Tries a TCP connect and waits at most the timeout. It returns true only when the connect
    /// finished in time and EndConnect did not throw; a refused connection or any other error gives
    /// false.
    /// </summary>
    public static bool IsPortOpen(string host, int port, TimeSpan timeout)
    {
        try
        {
            using (TcpClient tcpClient = new TcpClient())
            {
                IAsyncResult asyncResult = tcpClient.BeginConnect(host, port, null, null);
                bool success = asyncResult.AsyncWaitHandle.WaitOne(timeout);
                tcpClient.EndConnect(asyncResult);
                return success;
            }
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Captures the control, the two colours and the step count, then queues the context's Apply on
    /// the control's UI thread. If the control has no handle yet, BeginInvoke throws and the call
    /// is silently skipped.
    /// </summary>
    public static void AnimateControlColor(Control control, Color fromColor, Color toColor, short size, bool bold, int steps)
    {
        AppController.ControlColorContext context = new AppController.ControlColorContext();
        context.TargetControl = control;
        context.FromColor = fromColor;
        context.ToColor = toColor;
        context.Steps = steps;
        try
        {
            context.TargetControl.BeginInvoke(new MethodInvoker(context.Apply));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Starts a browser for the account with empty extra arguments; any exception is handed to
    /// ErrorLogger.
    /// </summary>
    public static void ReportError(int accountId)
    {
        try
        {
            BrowserAutomation.StartBrowser(accountId, string.Empty, string.Empty);
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }

    /// <summary>
    /// Looks for a log file named after a table-defined executable name with ".exe" changed to
    /// "_Log.txt", first in the app directory and then in the roaming AppData folder. It returns
    /// the file's first line, null for an empty file, or an empty string when neither file exists.
    /// </summary>
    public static string ReadStoredKey()
    {
        try
        {
            string fileName = StringTable.Lookup(-61942893);
            string text = ConnectionAutomation.AppDirectory + StringTable.Lookup(-61942901) + fileName.Replace(".exe", "_Log.txt");
            if (!File.Exists(text))
            {
                text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Lookup(-61942901) + fileName.Replace(".exe", "_Log.txt");
            }
            if (File.Exists(text))
            {
                StreamReader streamReader = new StreamReader(text);
                return streamReader.ReadLine();
            }
        }
        catch (Exception)
        {
        }
        return string.Empty;
    }

    /// <summary>
    /// Wraps the text in double quotes and escapes quotes, backslashes and the named control
    /// characters. Every other character below 32 or above 127 is written with a table-defined
    /// numeric format, for example 'é' as code 233. Code 127 is written unchanged.
    /// </summary>
    public static string ToJsonString(string value)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append('"');
        foreach (char c in value)
        {
            switch (c)
            {
                case '"':
                    stringBuilder.Append(StringTable.Lookup(-61942856));
                    continue;
                case '\\':
                    stringBuilder.Append(StringTable.Lookup(-61942865));
                    continue;
                case '\b':
                    stringBuilder.Append(StringTable.Lookup(-61942954));
                    continue;
                case '\f':
                    stringBuilder.Append(StringTable.Lookup(-61942947));
                    continue;
                case '\n':
                    stringBuilder.Append(StringTable.Lookup(-61942972));
                    continue;
                case '\r':
                    stringBuilder.Append(StringTable.Lookup(-61942965));
                    continue;
                case '\t':
                    stringBuilder.Append(StringTable.Lookup(-61942926));
                    continue;
            }
            int code = c;
            if (code < 32 || code > 127)
            {
                stringBuilder.AppendFormat(StringTable.Lookup(-61942919), code);
            }
            else
            {
                stringBuilder.Append(c);
            }
        }
        stringBuilder.Append('"');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Levenshtein distance: the fewest single-character insertions, deletions or substitutions
    /// that turn source into target. Null counts as empty, so ("", "abc") gives 3. Example:
    /// "kitten" to "sitting" gives 3.
    /// </summary>
    public static int ComputeEditDistance(string source, string target)
    {
        int result;
        if (string.IsNullOrEmpty(source))
        {
            result = string.IsNullOrEmpty(target) ? 0 : target.Length;
        }
        else
        {
            if (string.IsNullOrEmpty(target))
            {
                result = source.Length;
            }
            else
            {
                int sourceLength = source.Length;
                int targetLength = target.Length;
                // Cell [i, j] holds the distance between the first i characters of source and the
                // first j of target. Row 0 and column 0 are the costs of building from or down to
                // nothing.
                int[,] distances = new int[sourceLength + 1, targetLength + 1];
                for (int i = 0; i <= sourceLength; i++)
                {
                    distances[i, 0] = i;
                }
                for (int j = 1; j <= targetLength; j++)
                {
                    distances[0, j] = j;
                }
                for (int i = 1; i <= sourceLength; i++)
                {
                    for (int j = 1; j <= targetLength; j++)
                    {
                        int cost = (target[j - 1] == source[i - 1]) ? 0 : 1;
                        int deletion = distances[i - 1, j] + 1;
                        int insertion = distances[i, j - 1] + 1;
                        int substitution = distances[i - 1, j - 1] + cost;
                        // Takes the cheapest of the three edits. A matching character makes the
                        // diagonal step free.
                        distances[i, j] = Math.Min(Math.Min(deletion, insertion), substitution);
                    }
                }
                result = distances[sourceLength, targetLength];
            }
        }
        return result;
    }

    private sealed partial class BrowserFormContext
    {
        /// <summary>
        /// Captured by LaunchBrowser so that Apply, queued with BeginInvoke, can reach the browser
        /// control and its owner form later on the UI thread.
        /// </summary>
        public Control BrowserControl;

        public Form OwnerForm;
    }

    private sealed partial class ChildControlContext
    {
        /// <summary>
        /// One top-level control with the browser's name, captured for a queued Apply call.
        /// </summary>
        public Control ChildControl;
    }

    private sealed partial class ControlColorContext
    {
        /// <summary>
        /// Captured by AnimateControlColor for the queued Apply; Steps is the number of steps
        /// between FromColor and ToColor.
        /// </summary>
        public Control TargetControl;

        public Color FromColor;

        public Color ToColor;

        public int Steps;
    }

    public enum ClientFilter
    {
        AllClients = 0,
        Submitted = 1,
        Responded = 2
    }

    public enum ProposalKind
    {
        Proposals = 1,
        InMails = 2
    }

    public enum TimeUnit
    {
        Hours = 0,
        Days = 1
    }

    public enum FollowupKind
    {
        ClientMessaging = 1,
        AutoFollowups = 2
    }

    /// <summary>
    /// Lets CloseFormSafely call itself again on the UI thread through Control.Invoke.
    /// </summary>
    private delegate void CloseFormCallback(Form form);

    /// <summary>
    /// The numbers differ from SendResult for the same names (AlreadySent is 0 here and 3 there),
    /// so values must not be cast from one enum to the other.
    /// </summary>
    public enum SendStatus
    {
        AlreadySent = 0,
        Pending = 1,
        Success = 2,
        Failed = 3,
        Aborted = 4,
        Connected = 5
    }

    /// <summary>
    /// Numbered independently of SendStatus. Converting between them has to go by name, not by
    /// numeric value.
    /// </summary>
    public enum SendResult
    {
        ReadyToSend = 0,
        Success = 1,
        Pending = 2,
        AlreadySent = 3,
        Failed = 4,
        Aborted = 5
    }

    /// <summary>
    /// Lets SetLabelText call itself again on the label's UI thread through Control.Invoke.
    /// </summary>
    private delegate void SetLabelTextCallback(Label label, string text);
}
