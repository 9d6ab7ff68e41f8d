/*
 * Writes a run's status lines, header, progress and warnings to the processing window that is open
 * for it (AppController.EmbedProcessingForm, otherwise AppController.ProcessingForm), and keeps the
 * embedded browser's state for AppController.LaunchBrowser. With no window open the writes are
 * dropped. The window queues each write onto its own thread, because workflows run on background
 * threads.
 */
using System.Windows.Forms;

internal static class ActivityLog
{
	/// <summary>
	/// Set while a browser launched by AppController.LaunchBrowser is open; its wait loops poll it.
	/// </summary>
	public static bool IsBrowserOpen;

	/// <summary>
	/// The Settings.BrowserType the open browser was launched with.
	/// </summary>
	public static int BrowserMode;

	public static void AddStatus(string text)
	{
		frmProcessingNew window = ActivityLog.Window();
		if (window != null)
		{
			window.StatusText = text;
		}
	}

	public static void WriteHeader(string text)
	{
		frmProcessingNew window = ActivityLog.Window();
		if (window != null)
		{
			window.Header = text;
		}
	}

	public static void WriteProgress(string text)
	{
		frmProcessingNew window = ActivityLog.Window();
		if (window != null)
		{
			window.Progress = text;
		}
	}

	/// <summary>
	/// A warning goes into the window's status lines like any other status.
	/// </summary>
	public static void LogWarning(string text)
	{
		ActivityLog.AddStatus(text);
	}

	/// <summary>
	/// The panel Firefox is docked into: the embedded processing window's browser panel, or null
	/// when no embedded window is open, which leaves the browser in its own window.
	/// </summary>
	public static Panel GetBrowserPanel()
	{
		frmProcessingNewEmbed window = AppController.EmbedProcessingForm;
		return (window != null) ? window.pnlBrowser : null;
	}

	private static frmProcessingNew Window()
	{
		return (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm : AppController.ProcessingForm;
	}
}
