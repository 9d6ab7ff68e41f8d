/*
 * The processing window of one run. It shows the header, the progress and the status lines that
 * the workflow writes through ActivityLog, and the countdown label lblStatus that the workflows
 * hand to AppController.ShowCountdownSeconds. Workflows write from background threads, so every
 * setter queues its change onto the window's own thread. ShowEnd writes how the run ended.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ambiance;

public class frmProcessingNew : Form
{
	public Ambiance_Label lblStatus;

	private Label lblHeader;

	private Label lblProgress;

	private ListBox lstStatus;

	public frmProcessingNew()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Null while the run goes on; ShowEnd sets it to the text that closes the status lines.
	/// </summary>
	public string EndText { get; private set; }

	/// <summary>
	/// Adds a status line and scrolls to it, so the newest line is always in view.
	/// </summary>
	public string StatusText
	{
		set
		{
			this.OnWindowThread(delegate
			{
				this.lstStatus.Items.Add(value);
				this.lstStatus.TopIndex = this.lstStatus.Items.Count - 1;
			});
		}
	}

	public string Header
	{
		set
		{
			this.OnWindowThread(delegate
			{
				this.lblHeader.Text = value;
			});
		}
	}

	public string Progress
	{
		set
		{
			this.OnWindowThread(delegate
			{
				this.lblProgress.Text = value;
			});
		}
	}

	public void ShowEnd(string text)
	{
		this.EndText = text;
		this.Header = text;
		this.StatusText = text;
	}

	/// <summary>
	/// Runs the change at once on the window's thread, or queues it there from any other thread.
	/// A window that is already closed takes no more changes.
	/// </summary>
	protected void OnWindowThread(MethodInvoker change)
	{
		if (base.IsDisposed)
		{
			return;
		}
		if (base.InvokeRequired)
		{
			try
			{
				base.BeginInvoke(change);
			}
			catch (InvalidOperationException)
			{
			}
		}
		else
		{
			change();
		}
	}

	private void InitializeComponent()
	{
		this.lblHeader = new Label();
		this.lblProgress = new Label();
		this.lblStatus = new Ambiance_Label();
		this.lstStatus = new ListBox();
		this.SuspendLayout();
		this.lblHeader.Dock = DockStyle.Top;
		this.lblHeader.Font = new Font(this.Font, FontStyle.Bold);
		this.lblHeader.Name = "lblHeader";
		this.lblHeader.Size = new Size(480, 24);
		this.lblProgress.Dock = DockStyle.Top;
		this.lblProgress.Name = "lblProgress";
		this.lblProgress.Size = new Size(480, 20);
		this.lblStatus.Dock = DockStyle.Top;
		this.lblStatus.Name = "lblStatus";
		this.lblStatus.Size = new Size(480, 20);
		this.lstStatus.Dock = DockStyle.Fill;
		this.lstStatus.IntegralHeight = false;
		this.lstStatus.Name = "lstStatus";
		this.ClientSize = new Size(480, 260);
		this.Controls.Add(this.lstStatus);
		this.Controls.Add(this.lblStatus);
		this.Controls.Add(this.lblProgress);
		this.Controls.Add(this.lblHeader);
		this.Name = "frmProcessingNew";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.ResumeLayout(false);
	}
}
