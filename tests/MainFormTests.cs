using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window, opened directly as the tests begin behind the licence. Its load reads the
/// settings and the first account from the class's own database.
/// </summary>
public class MainFormTests : IClassFixture<OwnDatabase>
{
    private static MainForm Open()
    {
        if (AccountData.GetFirstAccount() == null)
        {
            AccountData.AddAccount("Standard", "ann@example.org", "secret", string.Empty);
        }
        var main = new MainForm();
        main.Show();
        Dialogs.WaitFor(() => main.Visible);
        return main;
    }

    private static void Start(MainForm main, string workflow)
    {
        main.Controls.Find("cmbWorkflow", true).OfType<ComboBox>().First().SelectedItem = workflow;
        Handler.Click(main, "btnStart_Click");
    }

    private static void Discard(MainForm main)
    {
        if (main.ProcessingWindow != null)
        {
            main.ProcessingWindow.Dispose();
        }
        main.Dispose();
    }

    private static T Find<T>(MainForm main, string name) where T : Control
    {
        return main.Controls.Find(name, true).OfType<T>().Single();
    }

    [Fact]
    public void MainFormOpensWithTheThreeEditorsTheAccountsAndSettingsTabsAndTheFirstAccount()
    {
        using (var dialogs = new Dialogs())
        {
            MainForm main = Open();
            var tabs = (TabControl)main.Controls["tabEditors"];
            Control[] editors =
            {
                tabs.Controls.Find("multiResponse", true).OfType<MultiResponse>().Single(),
                tabs.Controls.Find("multiProposalMessageFollowups", true).OfType<MultiProposalMessageFollowups>().Single(),
                tabs.Controls.Find("downloadPanel", true).OfType<DownloadPanel>().Single(),
                Find<ListBox>(main, "lstAccounts"),
                Find<Button>(main, "btnSaveSettings").Parent,
            };
            foreach (Control editor in editors)
            {
                tabs.SelectedTab = (TabPage)editor.Parent;
                Assert.True(Dialogs.WaitFor(() => editor.Visible, 5));
            }
            Assert.Empty(dialogs.Seen);
            Assert.NotNull(AppController.Settings);
            Assert.Equal(AccountData.GetFirstAccount().AccountID, AppController.Counter);
            Discard(main);
        }
    }

    [Theory]
    [InlineData("Invitation cycle")]
    [InlineData("Messaging cycle")]
    [InlineData("Auto follow-ups")]
    [InlineData("Connection batch")]
    [InlineData("Profile details")]
    [InlineData("Proposals")]
    [InlineData("Sheets to files")]
    [InlineData("Contact details")]
    [InlineData("Proposal message stream")]
    [InlineData("Usage report")]
    public void WorkflowStartsFromTheRunAreaAndEnds(string workflow)
    {
        using (new Dialogs())
        {
            MainForm main = Open();
            Start(main, workflow);
            frmProcessingNewEmbed window = main.ProcessingWindow;
            Assert.Equal(workflow, window.Text);
            Assert.True(Dialogs.WaitFor(() => window.EndText != null, 30));
            Assert.True(window.Visible);
            Assert.False(AppController.IsRunning);
            Assert.True(main.Controls["btnStart"].Enabled);
            Discard(main);
        }
    }

    /// <summary>
    /// An account added through the tab becomes the current one; another selected takes its place;
    /// an update and a delete reach the stored row.
    /// </summary>
    [Fact]
    public void AccountsAreAddedUpdatedAndDeletedThroughTheTabAndTheSelectedOneIsCurrent()
    {
        using (var dialogs = new Dialogs())
        {
            MainForm main = Open();
            ListBox list = Find<ListBox>(main, "lstAccounts");
            int first = AccountData.GetFirstAccount().AccountID;
            Assert.Equal(first, AppController.Counter);
            list.SelectedIndex = 0;
            Find<TextBox>(main, "txtAccountType").Text = "Standard";
            Find<TextBox>(main, "txtUserName").Text = "bob@example.org";
            Find<TextBox>(main, "txtPassword").Text = "one";
            Find<TextBox>(main, "txtProxy").Text = "proxy.example.org:8080";
            Handler.Click(main, "btnSaveAccount_Click");
            AccountRecord2 added = AccountData.FindAccountByUserAndType("bob@example.org", "Standard");
            Assert.Equal(added.AccountID, AppController.Counter);
            Assert.Equal("bob@example.org", list.SelectedItem);

            Find<TextBox>(main, "txtPassword").Text = "two";
            Handler.Click(main, "btnSaveAccount_Click");
            Assert.Equal("two", AccountData.FindAccountById(added.AccountID).Password);
            Assert.Equal("proxy.example.org:8080", AccountData.FindAccountById(added.AccountID).Proxy);

            list.SelectedIndex = 1 + AccountData.GetAllAccounts().FindIndex(a => a.AccountID == first);
            Assert.Equal(first, AppController.Counter);
            list.SelectedIndex = list.Items.IndexOf("bob@example.org");
            Handler.Click(main, "btnDeleteAccount_Click");
            Assert.Null(AccountData.FindAccountById(added.AccountID));
            Assert.DoesNotContain("bob@example.org", list.Items.Cast<string>());
            Assert.Equal("New", list.SelectedItem);
            Assert.False(Find<Button>(main, "btnDeleteAccount").Enabled);
            Assert.Empty(dialogs.Seen);
            Discard(main);
        }
    }

    /// <summary>
    /// Both parts of the Settings tab are read back by the code that the workflows call.
    /// </summary>
    [Fact]
    public void SettingsSavedThroughTheTabAreReadBack()
    {
        using (new Dialogs())
        {
            MainForm main = Open();
            Find<NumericUpDown>(main, "numBrowserType").Value = 3;
            Find<CheckBox>(main, "chkFetchProfileDetails").Checked = true;
            Find<ComboBox>(main, "cmbProfileDetailsFetchType").SelectedItem = ProfileDetailsFetchTypes.GetProspects;
            Find<TextBox>(main, "txtNotifications").Text = "ann@example.org";
            Find<NumericUpDown>(main, "numBidsDelayFrom").Value = 7;
            Find<NumericUpDown>(main, "numBidsDelayTo").Value = 40;
            Handler.Click(main, "btnSaveSettings_Click");
            ApplicationSettings settings = SettingsManager.GetApplicationSettings();
            Assert.Equal(new object[] { 3, true, 2, "ann@example.org", 7, 40, 1000 },
                new object[] { settings.BrowserType, settings.FetchProfileDetails, settings.ProfileDetailsFetchType, settings.Notifications, settings.BidsDelayFrom, settings.BidsDelayTo, settings.BidsLimit });
            Assert.Equal("ann@example.org", AppController.Settings.Notifications);

            var start = new DateTime(2026, 3, 1);
            Find<TextBox>(main, "txtTemplate").Text = "Hello";
            Find<TextBox>(main, "txtClientMessage").Text = "Thanks";
            Find<TextBox>(main, "txtConnectionRequest").Text = "Connect";
            Find<CheckBox>(main, "chkConsultation").Checked = true;
            Find<CheckBox>(main, "chkDontInterested").Checked = true;
            Find<NumericUpDown>(main, "numMinBids").Value = 4;
            Find<CheckBox>(main, "chkSendMail").Checked = true;
            var date = Find<DateTimePicker>(main, "dtpStartDate");
            date.Checked = true;
            date.Value = start;
            Handler.Click(main, "btnSaveProposals_Click");
            ProposalsProcessing proposals = ConnectionAutomation.LoadProposalsProcessing();
            Assert.Equal(new object[] { AppController.Counter, "Hello", "Thanks", "Connect", true, true, 4, true, start },
                new object[] { proposals.AccountID, proposals.Template, proposals.ClientMessage, proposals.ConnectionRequest, proposals.Consultation, proposals.DontInterested, proposals.MinBids, proposals.SendMail, proposals.StartDate });

            date.Checked = false;
            Handler.Click(main, "btnSaveProposals_Click");
            Assert.Equal(DateTime.MinValue, ConnectionAutomation.LoadProposalsProcessing().StartDate);
            Discard(main);
        }
    }

    /// <summary>
    /// With the account and the proposal settings saved through the tabs, the proposal pass finds
    /// its account and takes that account's branch, which resolves the page start index.
    /// </summary>
    [Fact]
    public void ProposalsRunForASavedAccountGetsPastTheAccountLookup()
    {
        using (new Dialogs())
        {
            MainForm main = Open();
            Handler.Click(main, "btnSaveProposals_Click");
            FieldInfo pageStartIndex = typeof(ConnectionAutomation).GetField("PageStartIndex", BindingFlags.NonPublic | BindingFlags.Static);
            pageStartIndex.SetValue(null, -1);
            Start(main, "Proposals");
            Assert.True(Dialogs.WaitFor(() => main.ProcessingWindow.EndText != null, 30));
            Assert.Equal(0, pageStartIndex.GetValue(null));
            Discard(main);
        }
    }

    /// <summary>
    /// No workflow here reaches a long wait (each ends at its first hidden text or licence check),
    /// so the run is held in the two-second wait the proposal pass makes for an account on its
    /// candidate list, which the program otherwise fills from a marker file.
    /// </summary>
    [Fact]
    public void StopEndsARunThatIsWaiting()
    {
        using (new Dialogs())
        {
            MainForm main = Open();
            string user = AccountData.GetFirstAccount().UserName;
            ConnectionAutomation.CandidateNames.Add(user);
            try
            {
                Start(main, "Proposals");
                ListBox status = main.ProcessingWindow.Controls.Find("lstStatus", true).OfType<ListBox>().First();
                Assert.True(Dialogs.WaitFor(() => status.Items.Count > 0, 10));
                Assert.Equal(user + StringTable.Lookup(-61955446), status.Items[0]);
                DateTime stopped = DateTime.Now;
                main.StopWorkflow();
                Assert.True(Dialogs.WaitFor(() => main.ProcessingWindow.EndText != null, 10));
                Assert.True(DateTime.Now - stopped < TimeSpan.FromSeconds(1));
                Assert.False(AppController.IsRunning);
            }
            finally
            {
                ConnectionAutomation.CandidateNames.Remove(user);
                Discard(main);
            }
        }
    }

    /// <summary>
    /// The program's message loop belongs to the hidden licence window; here a loop without a form
    /// stands for it, and closing MainForm must end it and close every window. No frmValidate may be
    /// open then: its FormClosed would end the test process.
    /// </summary>
    [Fact]
    public void ClosingMainFormEndsTheProgram()
    {
        Assert.Empty(Application.OpenForms.OfType<frmValidate>());
        using (new Dialogs())
        {
            MainForm main = Open();
            Start(main, "Usage report");
            frmProcessingNewEmbed window = main.ProcessingWindow;
            Assert.True(Dialogs.WaitFor(() => window.EndText != null));
            var loop = new ApplicationContext();
            bool timedOut = false;
            var limit = new System.Windows.Forms.Timer { Interval = 10000 };
            limit.Tick += (s, e) => { timedOut = true; limit.Stop(); loop.ExitThread(); };
            limit.Start();
            main.BeginInvoke(new Action(main.Close));
            Application.Run(loop);
            limit.Dispose();
            Assert.False(timedOut);
            Assert.True(main.IsDisposed);
            Assert.True(window.IsDisposed);
        }
    }
}
