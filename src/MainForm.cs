/*
 * The main window that frmValidate shows after a successful validation. Load reads the shared
 * settings and makes the first stored account the current one (AppController.Counter). One tab
 * each hosts the keyword reply editor, the follow-up message editor and the attachment panel,
 * beside a list of the records it keeps; a selected record loads into the editor, and the list
 * refreshes after each save or delete. The run area starts the chosen workflow on a background
 * worker with its own processing window, which it assigns to AppController.EmbedProcessingForm
 * for the run; Stop clears the run flag through AppController.KillBrowserProcesses, which ends
 * every wait. frmValidate stays hidden as the Application.Run form, so closing this window ends
 * the program. The Accounts tab adds, updates and deletes the stored accounts; the selected one is
 * the current account. The Settings tab saves the settings the workflows read and the proposal
 * pass's settings for the current account.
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

	private ListBox lstResponses;

	private ListBox lstFollowups;

	private ListBox lstAttachments;

	private List<MultiResponse2> responses;

	private List<AutoFollowUpTemplate> followups;

	private List<AttachmentFile> attachments;

	private ListBox lstAccounts;

	private List<AccountRecord2> accounts;

	private TextBox txtAccountType;

	private TextBox txtUserName;

	private TextBox txtPassword;

	private TextBox txtProxy;

	private Button btnSaveAccount;

	private Button btnDeleteAccount;

	private NumericUpDown numBrowserType;

	private CheckBox chkFetchProfileDetails;

	private ComboBox cmbProfileDetailsFetchType;

	private TextBox txtNotifications;

	private NumericUpDown numBidsDelayFrom;

	private NumericUpDown numBidsDelayTo;

	private Button btnSaveSettings;

	private TextBox txtTemplate;

	private TextBox txtClientMessage;

	private TextBox txtConnectionRequest;

	private CheckBox chkConsultation;

	private CheckBox chkDontInterested;

	private NumericUpDown numMinBids;

	private CheckBox chkSendMail;

	private DateTimePicker dtpStartDate;

	private Button btnSaveProposals;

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
		this.RefreshResponses();
		this.RefreshFollowups();
		this.RefreshAttachments();
		this.RefreshAccounts(a => a.AccountID == AppController.Counter);
		this.ShowSettings();
	}

	/// <summary>
	/// Lists the records after a "New" entry and selects that entry, which puts up a blank editor.
	/// </summary>
	private static void ListRecords<T>(ListBox list, List<T> records, Func<T, string> text)
	{
		list.Items.Clear();
		list.Items.Add("New");
		foreach (T record in records)
		{
			list.Items.Add(text(record));
		}
		list.SelectedIndex = 0;
	}

	private void RefreshResponses()
	{
		this.responses = KeywordMessageStore.GetAllMessages();
		ListRecords(this.lstResponses, this.responses, r => r.Keywords);
	}

	private void RefreshFollowups()
	{
		this.followups = TemplateRepository.ListByType(AppController.Counter, Convert.ToInt32(AppController.ProposalKind.Proposals));
		ListRecords(this.lstFollowups, this.followups, t => t.Message);
	}

	private void RefreshAttachments()
	{
		this.attachments = UploadRecordRepository.GetRecordsByTemplate(0, Convert.ToInt32(AppController.FollowupKind.ClientMessaging));
		ListRecords(this.lstAttachments, this.attachments, a => a.FileAbsolutePath);
	}

	/// <summary>
	/// Lists the accounts and selects the first that fits, or "New" when none does.
	/// GetAllAccounts gives null when it cannot read.
	/// </summary>
	private void RefreshAccounts(Predicate<AccountRecord2> select)
	{
		this.accounts = AccountData.GetAllAccounts() ?? new List<AccountRecord2>();
		ListRecords(this.lstAccounts, this.accounts, a => a.UserName);
		this.lstAccounts.SelectedIndex = this.accounts.FindIndex(select) + 1;
	}

	private void ShowSettings()
	{
		ApplicationSettings settings = AppController.Settings;
		this.numBrowserType.Value = settings.BrowserType;
		this.chkFetchProfileDetails.Checked = settings.FetchProfileDetails;
		this.cmbProfileDetailsFetchType.SelectedItem = (ProfileDetailsFetchTypes)settings.ProfileDetailsFetchType;
		this.txtNotifications.Text = settings.Notifications;
		this.numBidsDelayFrom.Value = settings.BidsDelayFrom;
		this.numBidsDelayTo.Value = settings.BidsDelayTo;
		ProposalsProcessing proposals = ConnectionAutomation.LoadProposalsProcessing();
		this.txtTemplate.Text = proposals.Template;
		this.txtClientMessage.Text = proposals.ClientMessage;
		this.txtConnectionRequest.Text = proposals.ConnectionRequest;
		this.chkConsultation.Checked = proposals.Consultation;
		this.chkDontInterested.Checked = proposals.DontInterested;
		this.numMinBids.Value = proposals.MinBids;
		this.chkSendMail.Checked = proposals.SendMail;
		// An unchecked date is the start date never set (DateTime.MinValue, before the picker's range).
		this.dtpStartDate.Checked = proposals.StartDate >= this.dtpStartDate.MinDate;
		if (this.dtpStartDate.Checked)
		{
			this.dtpStartDate.Value = proposals.StartDate;
		}
	}

	/// <summary>
	/// The editors take their record once, before they show: a new record hides Delete for good,
	/// and the attachment panel reads its template when it loads. So each selection puts a fresh
	/// editor in the old one's place.
	/// </summary>
	private static T Replace<T>(T old, T editor) where T : Control
	{
		editor.Dock = DockStyle.Fill;
		editor.Name = old.Name;
		old.Parent.Controls.Add(editor);
		editor.BringToFront();
		old.Dispose();
		return editor;
	}

	private void lstResponses_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.lstResponses.SelectedIndex < 0)
		{
			return;
		}
		// "New" gives id 0 and keeps the editor's own first keyword.
		MultiResponse editor = new MultiResponse();
		MultiResponse2 row = (this.lstResponses.SelectedIndex > 0) ? this.responses[this.lstResponses.SelectedIndex - 1] : new MultiResponse2();
		editor.KeywordID = row.KeywordID;
		if (row.KeywordID > 0)
		{
			editor.Keywords = row.Keywords;
			editor.Message = row.Message;
		}
		editor.ConfirmAddUpdateCompleted += id => this.RefreshResponses();
		this.multiResponse = Replace(this.multiResponse, editor);
	}

	private void lstFollowups_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.lstFollowups.SelectedIndex < 0)
		{
			return;
		}
		MultiProposalMessageFollowups editor = new MultiProposalMessageFollowups();
		AutoFollowUpTemplate row = (this.lstFollowups.SelectedIndex > 0) ? this.followups[this.lstFollowups.SelectedIndex - 1] : new AutoFollowUpTemplate();
		editor.KeywordID = row.PersonalMessageTemplateID;
		editor.Message = row.Message;
		editor.ConfirmAddUpdateCompleted += id => this.RefreshFollowups();
		this.multiProposalMessageFollowups = Replace(this.multiProposalMessageFollowups, editor);
	}

	private void lstAttachments_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.lstAttachments.SelectedIndex < 0)
		{
			return;
		}
		// "New" gives record 0 and no file, so Browse has no earlier file to delete.
		DownloadPanel panel = new DownloadPanel();
		AttachmentFile row = (this.lstAttachments.SelectedIndex > 0) ? this.attachments[this.lstAttachments.SelectedIndex - 1] : new AttachmentFile();
		panel.SetItemType(Convert.ToInt32(AppController.FollowupKind.ClientMessaging));
		panel.SetSelectedIndex(0);
		panel.SetPendingCount(row.RecordID);
		panel.SetFilePath(row.FileAbsolutePath);
		panel.AddValueChangedHandler(id => this.RefreshAttachments());
		this.downloadPanel = Replace(this.downloadPanel, panel);
	}

	private void lstAccounts_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.lstAccounts.SelectedIndex < 0)
		{
			return;
		}
		AccountRecord2 row = (this.lstAccounts.SelectedIndex > 0) ? this.accounts[this.lstAccounts.SelectedIndex - 1] : new AccountRecord2();
		this.txtAccountType.Text = row.AccountType;
		this.txtUserName.Text = row.UserName;
		this.txtPassword.Text = row.Password;
		this.txtProxy.Text = row.Proxy;
		this.btnDeleteAccount.Enabled = this.lstAccounts.SelectedIndex > 0;
		if (this.lstAccounts.SelectedIndex > 0)
		{
			AppController.Counter = row.AccountID;
			this.RefreshFollowups();
		}
	}

	private void btnSaveAccount_Click(object sender, EventArgs e)
	{
		if (this.lstAccounts.SelectedIndex > 0)
		{
			int accountId = this.accounts[this.lstAccounts.SelectedIndex - 1].AccountID;
			AccountData.UpdateAccount(accountId, this.txtAccountType.Text, this.txtUserName.Text, this.txtPassword.Text, this.txtProxy.Text);
			this.RefreshAccounts(a => a.AccountID == accountId);
		}
		else
		{
			// AddAccount gives no id back: the new account is the one the list did not hold.
			List<int> known = this.accounts.ConvertAll(a => a.AccountID);
			AccountData.AddAccount(this.txtAccountType.Text, this.txtUserName.Text, this.txtPassword.Text, this.txtProxy.Text);
			this.RefreshAccounts(a => !known.Contains(a.AccountID));
		}
	}

	private void btnDeleteAccount_Click(object sender, EventArgs e)
	{
		AccountData.DeleteAccount(this.accounts[this.lstAccounts.SelectedIndex - 1].AccountID);
		this.RefreshAccounts(a => a.AccountID == AppController.Counter);
	}

	/// <summary>
	/// Writes the shown fields into the loaded settings, so the others stay as they were, and
	/// stores them; AppController.Settings is then what was saved.
	/// </summary>
	private void btnSaveSettings_Click(object sender, EventArgs e)
	{
		ApplicationSettings settings = AppController.Settings;
		settings.BrowserType = Convert.ToInt32(this.numBrowserType.Value);
		settings.FetchProfileDetails = this.chkFetchProfileDetails.Checked;
		settings.ProfileDetailsFetchType = Convert.ToInt32(this.cmbProfileDetailsFetchType.SelectedItem);
		settings.Notifications = this.txtNotifications.Text;
		settings.BidsDelayFrom = Convert.ToInt32(this.numBidsDelayFrom.Value);
		settings.BidsDelayTo = Convert.ToInt32(this.numBidsDelayTo.Value);
		SettingsSerializer.Save(settings);
	}

	private void btnSaveProposals_Click(object sender, EventArgs e)
	{
		ConnectionAutomation.SaveProposalsProcessing(AppController.Counter, this.txtTemplate.Text, this.txtClientMessage.Text, this.txtConnectionRequest.Text, this.chkConsultation.Checked, this.chkDontInterested.Checked, Convert.ToInt32(this.numMinBids.Value), this.chkSendMail.Checked, this.dtpStartDate.Checked ? this.dtpStartDate.Value : DateTime.MinValue);
	}

	/// <summary>
	/// Puts a caption and its box on a row of the Accounts or Settings tab and gives the top of the
	/// next row.
	/// </summary>
	private static int AddField(Control parent, string caption, Control box, int top)
	{
		Label label = new Label();
		label.AutoSize = true;
		label.Location = new Point(8, top + 3);
		label.Text = caption;
		box.Location = new Point(130, top);
		box.Width = 160;
		parent.Controls.Add(label);
		parent.Controls.Add(box);
		return top + box.Height + 6;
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
		this.lstResponses = new ListBox();
		this.lstFollowups = new ListBox();
		this.lstAttachments = new ListBox();
		this.cmbWorkflow = new ComboBox();
		this.btnStart = new Button();
		this.btnStop = new Button();
		this.runWorker = new BackgroundWorker();
		this.lstAccounts = new ListBox();
		this.txtAccountType = new TextBox();
		this.txtUserName = new TextBox();
		this.txtPassword = new TextBox();
		this.txtProxy = new TextBox();
		this.btnSaveAccount = new Button();
		this.btnDeleteAccount = new Button();
		this.numBrowserType = new NumericUpDown();
		this.chkFetchProfileDetails = new CheckBox();
		this.cmbProfileDetailsFetchType = new ComboBox();
		this.txtNotifications = new TextBox();
		this.numBidsDelayFrom = new NumericUpDown();
		this.numBidsDelayTo = new NumericUpDown();
		this.btnSaveSettings = new Button();
		this.txtTemplate = new TextBox();
		this.txtClientMessage = new TextBox();
		this.txtConnectionRequest = new TextBox();
		this.chkConsultation = new CheckBox();
		this.chkDontInterested = new CheckBox();
		this.numMinBids = new NumericUpDown();
		this.chkSendMail = new CheckBox();
		this.dtpStartDate = new DateTimePicker();
		this.btnSaveProposals = new Button();
		TabPage responsePage = new TabPage("Keyword replies");
		TabPage followupPage = new TabPage("Follow-up messages");
		TabPage attachmentPage = new TabPage("Attachment");
		TabPage accountPage = new TabPage("Accounts");
		TabPage settingsPage = new TabPage("Settings");
		Panel accountPanel = new Panel();
		GroupBox applicationGroup = new GroupBox();
		GroupBox proposalsGroup = new GroupBox();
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
		// Each tab lists its editor's records on the left; selecting one loads it into the editor.
		this.lstResponses.Dock = DockStyle.Left;
		this.lstResponses.Name = "lstResponses";
		this.lstResponses.SelectedIndexChanged += this.lstResponses_SelectedIndexChanged;
		this.lstFollowups.Dock = DockStyle.Left;
		this.lstFollowups.Name = "lstFollowups";
		this.lstFollowups.SelectedIndexChanged += this.lstFollowups_SelectedIndexChanged;
		this.lstAttachments.Dock = DockStyle.Left;
		this.lstAttachments.Name = "lstAttachments";
		this.lstAttachments.SelectedIndexChanged += this.lstAttachments_SelectedIndexChanged;
		responsePage.Name = "responsePage";
		responsePage.Controls.Add(this.multiResponse);
		responsePage.Controls.Add(this.lstResponses);
		followupPage.Name = "followupPage";
		followupPage.Controls.Add(this.multiProposalMessageFollowups);
		followupPage.Controls.Add(this.lstFollowups);
		attachmentPage.Name = "attachmentPage";
		attachmentPage.Controls.Add(this.downloadPanel);
		attachmentPage.Controls.Add(this.lstAttachments);
		// The Accounts tab: the accounts after "New" on the left, the selected one's boxes beside them.
		this.lstAccounts.Dock = DockStyle.Left;
		this.lstAccounts.Name = "lstAccounts";
		this.lstAccounts.SelectedIndexChanged += this.lstAccounts_SelectedIndexChanged;
		this.txtAccountType.Name = "txtAccountType";
		this.txtUserName.Name = "txtUserName";
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.UseSystemPasswordChar = true;
		this.txtProxy.Name = "txtProxy";
		int top = AddField(accountPanel, "Account type", this.txtAccountType, 8);
		top = AddField(accountPanel, "User name", this.txtUserName, top);
		top = AddField(accountPanel, "Password", this.txtPassword, top);
		top = AddField(accountPanel, "Proxy", this.txtProxy, top);
		this.btnSaveAccount.Location = new Point(130, top);
		this.btnSaveAccount.Name = "btnSaveAccount";
		this.btnSaveAccount.Size = new Size(76, 26);
		this.btnSaveAccount.Text = "Save";
		this.btnSaveAccount.Click += this.btnSaveAccount_Click;
		this.btnDeleteAccount.Location = new Point(214, top);
		this.btnDeleteAccount.Name = "btnDeleteAccount";
		this.btnDeleteAccount.Size = new Size(76, 26);
		this.btnDeleteAccount.Text = "Delete";
		this.btnDeleteAccount.Click += this.btnDeleteAccount_Click;
		accountPanel.Controls.Add(this.btnSaveAccount);
		accountPanel.Controls.Add(this.btnDeleteAccount);
		accountPanel.Dock = DockStyle.Fill;
		accountPage.Name = "accountPage";
		accountPage.Controls.Add(accountPanel);
		accountPage.Controls.Add(this.lstAccounts);
		// The Settings tab: the settings the workflows read, and the proposal pass's settings.
		this.numBrowserType.Maximum = int.MaxValue;
		this.numBrowserType.Name = "numBrowserType";
		this.chkFetchProfileDetails.Name = "chkFetchProfileDetails";
		this.cmbProfileDetailsFetchType.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbProfileDetailsFetchType.Name = "cmbProfileDetailsFetchType";
		foreach (ProfileDetailsFetchTypes type in Enum.GetValues(typeof(ProfileDetailsFetchTypes)))
		{
			this.cmbProfileDetailsFetchType.Items.Add(type);
		}
		this.txtNotifications.Name = "txtNotifications";
		this.numBidsDelayFrom.Maximum = int.MaxValue;
		this.numBidsDelayFrom.Name = "numBidsDelayFrom";
		this.numBidsDelayTo.Maximum = int.MaxValue;
		this.numBidsDelayTo.Name = "numBidsDelayTo";
		top = AddField(applicationGroup, "Browser type", this.numBrowserType, 20);
		top = AddField(applicationGroup, "Fetch profile details", this.chkFetchProfileDetails, top);
		top = AddField(applicationGroup, "Details from", this.cmbProfileDetailsFetchType, top);
		top = AddField(applicationGroup, "Notifications", this.txtNotifications, top);
		top = AddField(applicationGroup, "Bids delay from", this.numBidsDelayFrom, top);
		top = AddField(applicationGroup, "Bids delay to", this.numBidsDelayTo, top);
		this.btnSaveSettings.Location = new Point(130, top);
		this.btnSaveSettings.Name = "btnSaveSettings";
		this.btnSaveSettings.Size = new Size(76, 26);
		this.btnSaveSettings.Text = "Save";
		this.btnSaveSettings.Click += this.btnSaveSettings_Click;
		applicationGroup.Controls.Add(this.btnSaveSettings);
		applicationGroup.Location = new Point(4, 4);
		applicationGroup.Size = new Size(300, 440);
		applicationGroup.Text = "Application";
		this.txtTemplate.Multiline = true;
		this.txtTemplate.Height = 60;
		this.txtTemplate.Name = "txtTemplate";
		this.txtClientMessage.Multiline = true;
		this.txtClientMessage.Height = 60;
		this.txtClientMessage.Name = "txtClientMessage";
		this.txtConnectionRequest.Multiline = true;
		this.txtConnectionRequest.Height = 60;
		this.txtConnectionRequest.Name = "txtConnectionRequest";
		this.chkConsultation.Name = "chkConsultation";
		this.chkDontInterested.Name = "chkDontInterested";
		this.numMinBids.Maximum = int.MaxValue;
		this.numMinBids.Name = "numMinBids";
		this.chkSendMail.Name = "chkSendMail";
		this.dtpStartDate.Name = "dtpStartDate";
		this.dtpStartDate.Format = DateTimePickerFormat.Short;
		this.dtpStartDate.ShowCheckBox = true;
		top = AddField(proposalsGroup, "Template", this.txtTemplate, 20);
		top = AddField(proposalsGroup, "Client message", this.txtClientMessage, top);
		top = AddField(proposalsGroup, "Connection request", this.txtConnectionRequest, top);
		top = AddField(proposalsGroup, "Consultation", this.chkConsultation, top);
		top = AddField(proposalsGroup, "Not interested", this.chkDontInterested, top);
		top = AddField(proposalsGroup, "Min bids", this.numMinBids, top);
		top = AddField(proposalsGroup, "Send mail", this.chkSendMail, top);
		top = AddField(proposalsGroup, "Start date", this.dtpStartDate, top);
		this.btnSaveProposals.Location = new Point(130, top);
		this.btnSaveProposals.Name = "btnSaveProposals";
		this.btnSaveProposals.Size = new Size(76, 26);
		this.btnSaveProposals.Text = "Save";
		this.btnSaveProposals.Click += this.btnSaveProposals_Click;
		proposalsGroup.Controls.Add(this.btnSaveProposals);
		proposalsGroup.Location = new Point(308, 4);
		proposalsGroup.Size = new Size(300, 440);
		proposalsGroup.Text = "Proposals";
		settingsPage.Name = "settingsPage";
		settingsPage.Controls.Add(applicationGroup);
		settingsPage.Controls.Add(proposalsGroup);
		this.tabEditors.Location = new Point(8, 8);
		this.tabEditors.Name = "tabEditors";
		this.tabEditors.Size = new Size(620, 480);
		this.tabEditors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tabEditors.TabPages.Add(responsePage);
		this.tabEditors.TabPages.Add(followupPage);
		this.tabEditors.TabPages.Add(attachmentPage);
		this.tabEditors.TabPages.Add(accountPage);
		this.tabEditors.TabPages.Add(settingsPage);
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
