/*
 * Each constructor does its work as a side effect. The parameterless one only makes sure the log
 * file exists. The two exception constructors build a multi-line entry from looked-up labels, a
 * timestamp, the exception message and the stack trace, then append it to that file. An exception
 * whose message equals one looked-up string writes nothing. The static WriteLogLine appends to a
 * second file and needs no instance.
 */
using System;
using System.Globalization;
using System.IO;

internal sealed class ErrorLogger
{
	/// <summary>
	/// The path is set in the field initializer, so it is ready before any constructor body runs.
	/// </summary>
	private string logFilePath = AppDomain.CurrentDomain.BaseDirectory + StringTable.Lookup(-61940054);

	public ErrorLogger()
	{
		if (!File.Exists(logFilePath))
		{
			File.Create(logFilePath).Close();
		}
	}

	public ErrorLogger(string process, string controlName, Exception escLog)
	{
		// This constructor never creates the file first, because StreamWriter opened in append
		// mode creates a missing file itself.
		if (escLog.Message != StringTable.Lookup(-61940134))
		{
			string value = string.Empty;
			value = value + StringTable.Lookup(-61940102) + Environment.NewLine;
			// The date is formatted with a named culture's format, so it does not follow the
			// machine's regional settings.
			value = value + StringTable.Lookup(-61940164) + DateTime.Now.ToString(StringTable.Lookup(-61939745), CultureInfo.GetCultureInfo(StringTable.Lookup(-61939721)).DateTimeFormat) + Environment.NewLine;
			value = value + StringTable.Lookup(-61939717) + process + Environment.NewLine;
			value = value + StringTable.Lookup(-61939735) + controlName + Environment.NewLine;
			value = value + StringTable.Lookup(-61939835) + escLog.Message + Environment.NewLine;
			value = value + StringTable.Lookup(-61939777) + escLog.StackTrace + Environment.NewLine;
			value = value + StringTable.Lookup(-61939797) + Environment.NewLine + Environment.NewLine;
			StreamWriter streamWriter = new StreamWriter(logFilePath, append: true);
			streamWriter.WriteLine(value);
			streamWriter.Close();
		}
	}

	public ErrorLogger(Exception escLog, string logMessage = "")
	{
		if (!File.Exists(logFilePath))
		{
			File.Create(logFilePath).Close();
		}
		if (escLog.Message != StringTable.Lookup(-61940134))
		{
			string value = string.Empty;
			value = value + StringTable.Lookup(-61940102) + Environment.NewLine;
			value = value + StringTable.Lookup(-61940164) + DateTime.Now.ToString(StringTable.Lookup(-61939745), CultureInfo.GetCultureInfo(StringTable.Lookup(-61939721)).DateTimeFormat) + Environment.NewLine;
			value = value + StringTable.Lookup(-61939835) + escLog.Message + Environment.NewLine;
			value = value + StringTable.Lookup(-61939777) + escLog.StackTrace + Environment.NewLine;
			// logMessage defaults to empty, so the note label is still written with nothing after
			// it.
			value = value + StringTable.Lookup(-61939878) + logMessage + Environment.NewLine;
			value = value + StringTable.Lookup(-61939797) + Environment.NewLine + Environment.NewLine;
			// AppendAllText opens, appends and closes the file in one call, creating it if needed.
			File.AppendAllText(logFilePath, value);
		}
	}

	public static void WriteLogLine(string line)
	{
		StreamWriter streamWriter = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + StringTable.Lookup(-61939893), append: true);
		// Each call writes one line, because WriteLine adds a newline.
		streamWriter.WriteLine(line);
		streamWriter.Close();
	}
}
