/*
 * The main window that frmValidate shows after a successful validation. Load reads the shared
 * settings and makes the first stored account the current one (AppController.Counter). One tab
 * each hosts the keyword reply editor, the follow-up message editor and the attachment panel. The
 * run area starts the chosen workflow on a background worker with its own processing window, which
 * it assigns to AppController.EmbedProcessingForm for the run; Stop clears the run flag through
 * AppController.KillBrowserProcesses, which ends every wait. frmValidate stays hidden as the
 * Application.Run form, so closing this window ends the program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class MainForm : Form
{
	/// <summary>
	/// The workflows the run area offers, by the caption shown in the list. Each reads the current
	/// account when it starts.
	/// </summary>
	private readonly Dictionary<string, Action> workflows = new Dictionary<string, Action>();

	private bool stopRequested;

	private TabControl tabEditors;

	private MultiResponse multiResponse;

	private MultiProposalMessageFollowups multiProposalMessageFollowups;

	private DownloadPanel downloadPanel;

	private ComboBox cmbWorkflow;

	private Button btnStart;

	private Button btnStop;

	private BackgroundWorker runWorker;

	public MainForm()
	{
		this.InitializeComponent();
		this.workflows.Add("Invitation cycle", () => InvitationWorker.RunInvitationCycle(AppController.Counter));
		this.workflows.Add("Messaging cycle", () => InvitationWorker.RunMessagingCycle(AppController.Counter));
		this.workflows.Add("Auto follow-ups", () => AutoFollowupWorker.RunFollowups(AppController.Counter));
		this.workflows.Add("Connection batch", () => ProfileAutomation.RunConnectionBatch(AppController.Counter));
		this.workflows.Add("Profile details", () => ProfileAutomation.ScrapeProfileDetails(AppController.Counter));
		this.workflows.Add("Proposals", () => ConnectionAutomation.ProcessProposals(ConnectionAutomation.LoadProposalsProcessing()));
		this.workflows.Add("Sheets to files", ConnectionAutomation.SyncSheetsToFiles);
		this.workflows.Add("Contact details", ConnectionAutomation.FetchContactDetails);
		this.workflows.Add("Proposal message stream", () => ConnectionAutomation.S_createandsaveproposalmessagestream(AppController.Counter));
		this.workflows.Add("Usage report", AppController.SendUsageReport);
		foreach (string name in this.workflows.Keys)
		{
			this.cmbWorkflow.Items.Add(name);
		}
		this.cmbWorkflow.SelectedIndex = 0;
	}

	public ICollection<string> WorkflowNames
	{
		get
		{
			return this.workflows.Keys;
		}
	}

	/// <summary>
	/// The processing window of the latest run; it stays open showing the run's end.
	/// </summary>
	public frmProcessingNewEmbed ProcessingWindow { get; private set; }

	/// <summary>
	/// Opens a processing window for the named workflow and runs it on the background worker.
	/// The worker refuses a second run while one is going.
	/// </summary>
	public void StartWorkflow(string name)
	{
		Action workflow = this.workflows[name];
		frmProcessingNewEmbed window = new frmProcessingNewEmbed();
		window.Text = name;
		window.Show();
		this.ProcessingWindow = window;
		AppController.EmbedProcessingForm = window;
		this.stopRequested = false;
		AppController.IsRunning = true;
		this.btnStart.Enabled = false;
		this.btnStop.Enabled = true;
		this.runWorker.RunWorkerAsync(workflow);
	}

	public void StopWorkflow()
	{
		this.stopRequested = true;
		AppController.KillBrowserProcesses();
	}

	private void runWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		((Action)e.Argument)();
	}

	private void runWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		AppController.IsRunning = false;
		AppController.EmbedProcessingForm = null;
		this.ProcessingWindow.ShowEnd((e.Error != null) ? e.Error.Message : (this.stopRequested ? "Stopped" : "Finished"));
		this.btnStart.Enabled = true;
		this.btnStop.Enabled = false;
	}

	private void MainForm_Load(object sender, EventArgs e)
	{
		AppController.Settings = SettingsManager.GetApplicationSettings();
		AccountRecord2 account = AccountData.GetFirstAccount();
		if (account != null)
		{
			AppController.Counter = account.AccountID;
		}
	}

	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		Application.Exit();
	}

	private void btnStart_Click(object sender, EventArgs e)
	{
		this.StartWorkflow((string)this.cmbWorkflow.SelectedItem);
	}

	private void btnStop_Click(object sender, EventArgs e)
	{
		this.StopWorkflow();
	}

	private void InitializeComponent()
	{
		this.tabEditors = new TabControl();
		this.multiResponse = new MultiResponse();
		this.multiProposalMessageFollowups = new MultiProposalMessageFollowups();
		this.downloadPanel = new DownloadPanel();
		this.cmbWorkflow = new ComboBox();
		this.btnStart = new Button();
		this.btnStop = new Button();
		this.runWorker = new BackgroundWorker();
		TabPage responsePage = new TabPage("Keyword replies");
		TabPage followupPage = new TabPage("Follow-up messages");
		TabPage attachmentPage = new TabPage("Attachment");
		this.SuspendLayout();
		// New records: id 0 shows the insert caption and hides delete. The attachment panel is
		// the default one (template 0) of client messaging, with no file stored yet.
		this.multiResponse.KeywordID = 0;
		this.multiResponse.Dock = DockStyle.Fill;
		this.multiResponse.Name = "multiResponse";
		this.multiProposalMessageFollowups.KeywordID = 0;
		this.multiProposalMessageFollowups.Dock = DockStyle.Fill;
		this.multiProposalMessageFollowups.Name = "multiProposalMessageFollowups";
		this.downloadPanel.SetItemType(Convert.ToInt32(AppController.FollowupKind.ClientMessaging));
		this.downloadPanel.SetSelectedIndex(0);
		this.downloadPanel.SetPendingCount(0);
		this.downloadPanel.Dock = DockStyle.Fill;
		this.downloadPanel.Name = "downloadPanel";
		responsePage.Name = "responsePage";
		responsePage.Controls.Add(this.multiResponse);
		followupPage.Name = "followupPage";
		followupPage.Controls.Add(this.multiProposalMessageFollowups);
		attachmentPage.Name = "attachmentPage";
		attachmentPage.Controls.Add(this.downloadPanel);
		this.tabEditors.Location = new Point(8, 8);
		this.tabEditors.Name = "tabEditors";
		this.tabEditors.Size = new Size(620, 480);
		this.tabEditors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tabEditors.TabPages.Add(responsePage);
		this.tabEditors.TabPages.Add(followupPage);
		this.tabEditors.TabPages.Add(attachmentPage);
		this.cmbWorkflow.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbWorkflow.Location = new Point(8, 500);
		this.cmbWorkflow.Name = "cmbWorkflow";
		this.cmbWorkflow.Size = new Size(300, 24);
		this.cmbWorkflow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.btnStart.Location = new Point(320, 499);
		this.btnStart.Name = "btnStart";
		this.btnStart.Size = new Size(90, 26);
		this.btnStart.Text = "Start";
		this.btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.btnStart.Click += this.btnStart_Click;
		this.btnStop.Enabled = false;
		this.btnStop.Location = new Point(418, 499);
		this.btnStop.Name = "btnStop";
		this.btnStop.Size = new Size(90, 26);
		this.btnStop.Text = "Stop";
		this.btnStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.btnStop.Click += this.btnStop_Click;
		this.runWorker.DoWork += this.runWorker_DoWork;
		this.runWorker.RunWorkerCompleted += this.runWorker_RunWorkerCompleted;
		this.ClientSize = new Size(636, 536);
		this.Controls.Add(this.tabEditors);
		this.Controls.Add(this.cmbWorkflow);
		this.Controls.Add(this.btnStart);
		this.Controls.Add(this.btnStop);
		this.Name = "MainForm";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Load += this.MainForm_Load;
		this.FormClosed += this.MainForm_FormClosed;
		this.ResumeLayout(false);
	}
}
