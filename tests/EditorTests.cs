using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The three record editors MainForm hosts, through their own handlers, each test on a fresh
/// SQLite file.
/// </summary>
public sealed class EditorTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "outreach-editors-" + Guid.NewGuid().ToString("N"));

    private readonly string connectionString;

    public EditorTests()
    {
        Directory.CreateDirectory(this.folder);
        connectionString = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(this.folder, "data.sqlite") }.ConnectionString;
        AppController.SetConnectionString(connectionString);
        AppController.Database = new SQLiteConnection(connectionString);
        AccountData.Connection = AppController.Database;
        // Creates the tables, among them Query, which the keyword editor's constructor reads.
        new AppDataContext(AppController.Database).Dispose();
    }

    public void Dispose()
    {
        SQLiteConnection.ClearAllPools();
        Directory.Delete(this.folder, true);
    }

    [Fact]
    public void KeywordReplyIsInsertedFoundUpdatedAndDeleted()
    {
        using (var dialogs = new Dialogs("Yes"))
        {
            var raised = new List<int>();
            var editor = new MultiResponse { KeywordID = 0, Keywords = "hello", Message = "first" };
            editor.ConfirmAddUpdateCompleted += id => raised.Add(id);
            Handler.Click(editor, "btnInsert_Click");
            MultiResponse2 row = KeywordMessageStore.FindByKeywords("hello");
            Assert.Equal("first", row.Message);

            editor = new MultiResponse { KeywordID = row.KeywordID, Keywords = "hello", Message = "second" };
            editor.ConfirmAddUpdateCompleted += id => raised.Add(id);
            Handler.Click(editor, "btnInsert_Click");
            Assert.Equal("second", KeywordMessageStore.FindByKeywords("hello").Message);

            Handler.Click(editor, "btnDelete_Click");
            Assert.Null(KeywordMessageStore.FindByKeywords("hello"));
            Assert.Equal(new[] { 0, row.KeywordID, 0 }, raised);
        }
    }

    [Fact]
    public void KeywordAlreadyStoredOrEmptyIsRefused()
    {
        using (var dialogs = new Dialogs())
        {
            KeywordMessageStore.UpsertMessage(0, "hello", "first");
            var editor = new MultiResponse { KeywordID = 0, Keywords = "hello", Message = "second" };
            Handler.Click(editor, "btnInsert_Click");
            editor.Keywords = string.Empty;
            Handler.Click(editor, "btnInsert_Click");
            Assert.Equal(new[] { "Keyword already exist in database.", "Please enter Keyword." }, dialogs.Seen);
            Assert.Equal("first", KeywordMessageStore.GetAllMessages().Single().Message);
        }
    }

    /// <summary>
    /// A save or delete the database refuses, while another connection holds its write lock, is
    /// shown to the user and raises no completion; the stored reply stays as it was.
    /// </summary>
    [Fact]
    public void KeywordSaveAndDeleteRefusedByALockedDatabaseAreReportedNotConfirmed()
    {
        KeywordMessageStore.UpsertMessage(0, "hello", "first");
        MultiResponse2 row = KeywordMessageStore.FindByKeywords("hello");
        AppController.Database = new SQLiteConnection(connectionString + ";Default Timeout=1");
        using (var dialogs = new Dialogs("Yes"))
        using (var holder = new SQLiteConnection(connectionString))
        {
            var raised = new List<int>();
            var editor = new MultiResponse { KeywordID = row.KeywordID, Keywords = "hello", Message = "second" };
            editor.ConfirmAddUpdateCompleted += id => raised.Add(id);
            holder.Open();
            new SQLiteCommand("BEGIN EXCLUSIVE", holder).ExecuteNonQuery();
            Handler.Click(editor, "btnInsert_Click");
            Handler.Click(editor, "btnDelete_Click");
            new SQLiteCommand("ROLLBACK", holder).ExecuteNonQuery();

            Assert.Empty(raised);
            Assert.DoesNotContain("Keyword completed.", dialogs.Seen);
            Assert.DoesNotContain("Keyword successfully deleted", dialogs.Seen);
            Assert.Equal("first", KeywordMessageStore.FindByKeywords("hello").Message);
        }
    }

    /// <summary>
    /// Two attachments of the same template: each panel must keep its own record, so deleting the
    /// second leaves the first and its file.
    /// </summary>
    [Fact]
    public void AttachmentsAreAddedAndDeletedWithTheirFiles()
    {
        using (var dialogs = new Dialogs("Yes"))
        {
            DownloadPanel first = this.Attach("first.xlsx");
            DownloadPanel second = this.Attach("second.xlsx");
            List<AttachmentFile> stored = UploadRecordRepository.GetRecordsByTemplate(0, 1);
            Assert.Equal(new[] { first.GetPendingCount(), second.GetPendingCount() }, stored.Select(f => f.RecordID));
            Assert.True(stored.All(f => File.Exists(f.FileAbsolutePath)));

            Handler.Click(second, "btn_MDDelete_Click");
            Assert.Equal(first.GetPendingCount(), UploadRecordRepository.GetRecordsByTemplate(0, 1).Single().RecordID);
            Assert.False(File.Exists(stored[1].FileAbsolutePath));
            Assert.True(File.Exists(stored[0].FileAbsolutePath));

            Handler.Click(first, "btn_MDDelete_Click");
            Assert.Empty(UploadRecordRepository.GetRecordsByTemplate(0, 1));
            Assert.False(File.Exists(stored[0].FileAbsolutePath));
        }
    }

    [Fact]
    public void FollowupTemplateIsSavedUpdatedAndDeleted()
    {
        using (var dialogs = new Dialogs("Yes"))
        {
            AppController.Counter = 7;
            var raised = new List<int>();
            var editor = new MultiProposalMessageFollowups { KeywordID = 0, Message = "first" };
            editor.ConfirmAddUpdateCompleted += id => raised.Add(id);
            Handler.Click(editor, "SaveButton_Click");
            AutoFollowUpTemplate saved = Templates().Single();
            Assert.Equal(new object[] { 7, 1, 1, "first", string.Empty }, new object[] { saved.AccountID, saved.Type, Convert.ToInt32(saved.TemplateName), saved.Message, saved.Seniority });

            editor = new MultiProposalMessageFollowups { KeywordID = saved.PersonalMessageTemplateID, Message = "second" };
            editor.ConfirmAddUpdateCompleted += id => raised.Add(id);
            Handler.Click(editor, "SaveButton_Click");
            Assert.Equal("second", Templates().Single().Message);

            Handler.Click(editor, "DeleteButton_Click");
            Assert.Empty(Templates());
            Assert.Equal(new[] { 0, saved.PersonalMessageTemplateID, 0 }, raised);
        }
    }

    private static List<AutoFollowUpTemplate> Templates()
    {
        using (var context = new AppDataContext(AppController.Database))
        {
            return context.GetTable<AutoFollowUpTemplate>().ToList();
        }
    }

    /// <summary>
    /// Adds a new file to client messaging's default template through a fresh panel's Browse
    /// button, the way MainForm sets the panel up for a new attachment.
    /// </summary>
    private DownloadPanel Attach(string name)
    {
        string file = Path.Combine(this.folder, name);
        File.WriteAllText(file, name);
        var panel = new DownloadPanel();
        panel.SetItemType(1);
        panel.SetSelectedIndex(0);
        panel.SetPendingCount(0);
        AnswerFileDialog(file);
        Handler.Click(panel, "btn_MDBrowse_Click");
        return panel;
    }

    /// <summary>
    /// Answers the next file dialog (Mono's own form) with the file, as a user typing its path and
    /// pressing Open would.
    /// </summary>
    private static void AnswerFileDialog(string file)
    {
        new Thread(() =>
        {
            for (int i = 0; i < 400; i++)
            {
                Thread.Sleep(50);
                Form dialog = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.IsHandleCreated);
                if (dialog != null)
                {
                    dialog.Invoke(new Action(() =>
                    {
                        // The folder first, then the name in it: the dialog may start in a virtual folder.
                        foreach (string entry in new[] { Path.GetDirectoryName(file), Path.GetFileName(file) })
                        {
                            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = entry;
                            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        }
                    }));
                    Thread.Sleep(250);
                    if (!Application.OpenForms.Cast<Form>().Contains(dialog))
                    {
                        return;
                    }
                }
            }
        }) { IsBackground = true }.Start();
    }
}
