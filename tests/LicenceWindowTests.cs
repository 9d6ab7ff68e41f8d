using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The licence window and the two licence request windows. The vendor's server address is hidden, so
/// every request fails and the windows' own paths must refuse. Windows are disposed, not closed:
/// frmValidate's FormClosed ends the process and ActivationForm's calls Application.Exit.
/// </summary>
public class LicenceWindowTests : IClassFixture<OwnDatabase>
{
    [Fact]
    public void EmptyKeyIsAskedForByTheLicenceWindow()
    {
        using (var dialogs = new Dialogs())
        using (var form = new frmValidate("x"))
        {
            form.Show();
            Dialogs.WaitFor(() => form.Visible);
            form.Controls.Find("txtkey", true).OfType<StyledTextBox>().First().Text = string.Empty;
            Handler.Click(form, "btnlogin_Click");
            Assert.True(Dialogs.WaitFor(() => dialogs.Seen.Count > 0));
            Assert.Equal(StringTable.Lookup(-61895026), dialogs.Seen[0]);
        }
    }

    [Fact]
    public void TypedKeyIsRefusedWhenTheServerCannotBeReached()
    {
        AppController.ValidationResult = null;
        using (var dialogs = new Dialogs())
        using (var form = new frmValidate("x"))
        {
            form.Show();
            Dialogs.WaitFor(() => form.Visible);
            form.Controls.Find("txtkey", true).OfType<StyledTextBox>().First().Text = "ABCD-1234-EFGH-5678";
            Handler.Click(form, "btnlogin_Click");
            Assert.True(Dialogs.WaitFor(() => dialogs.Seen.Count > 0));
            // The window's timer would open MainForm within this second after a validation.
            Dialogs.WaitFor(() => false, 1);
            Assert.NotEqual(StringTable.Lookup(-61895026), dialogs.Seen[0]);
            Assert.False(AppController.ValidationResult != null && AppController.ValidationResult.IsValidated);
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
            Assert.True(form.Visible);
        }
    }

    [Fact]
    public void TrialKeyRequestComesBackRefused()
    {
        using (var form = new ActivationForm())
        {
            form.Show();
            form.Controls["txtName"].Text = "Ann Example";
            form.Controls["txtEmail"].Text = "ann@example.org";
            Handler.Click(form, "btnRequest_Click");
            Assert.Equal(StringTable.Lookup(-61974451), form.Controls["lblHeading"].Text);
            Assert.Equal(StringTable.Lookup(-61974417), form.Controls["lblMessage"].Text);
            Assert.Empty(Application.OpenForms.OfType<frmValidate>());
        }
    }

    [Fact]
    public void RenewalPriceAndReferralComeBackRefused()
    {
        using (var form = new RenewalForm())
        {
            form.Show();
            Handler.Click(form, "btnGetPrice_Click");
            Assert.Equal(StringTable.Lookup(-61974451), form.Controls["lblReplyHeading"].Text);
            Assert.Equal(StringTable.Lookup(-61974417), form.Controls["lblReplyMessage"].Text);
            form.Controls["lblReplyHeading"].Text = string.Empty;
            form.Controls["txtFriendEmail"].Text = "friend@example.org";
            Handler.Click(form, "btnReferFriend_Click");
            Assert.Equal(StringTable.Lookup(-61974451), form.Controls["lblReplyHeading"].Text);
            Assert.Equal(StringTable.Lookup(-61974417), form.Controls["lblReplyMessage"].Text);
        }
    }
}
