using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void EmptyKeyIsAskedForByTheLicenceWindow()
    {
        using (var dialogs = new Dialogs())
        {
            var form = new frmValidate("x");
            form.Show();
            Dialogs.WaitFor(() => form.Visible);
            form.Controls.Find("txtkey", true).OfType<StyledTextBox>().First().Text = string.Empty;
            Handler.Click(form, "btnlogin_Click");
            Assert.True(Dialogs.WaitFor(() => dialogs.Seen.Count > 0));
            Assert.Equal(StringTable.Lookup(-61895026), dialogs.Seen[0]);
            form.Hide();
        }
    }
}
