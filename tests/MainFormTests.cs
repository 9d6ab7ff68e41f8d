using System;
using System.Linq;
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

    [Fact]
    public void MainFormOpensWithTheThreeEditorsAndTheFirstAccount()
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
