/*
 * The processing window that also hosts the browser: besides the lines of frmProcessingNew it has
 * the panel that ActivityLog.GetBrowserPanel() hands to BrowserAutomation.StartBrowser for docking Firefox, the
 * notification box that workflows show for limits and pending items, and the Processing line (the
 * page in hand).
 */
using System.Drawing;
using System.Windows.Forms;

public class frmProcessingNewEmbed : frmProcessingNew
{
	/// <summary>
	/// Workflows toggle Visible and call ShowMessage on it directly; it starts hidden.
	/// </summary>
	public MessageNotificationBox messageNotificationBox;

	public Panel pnlBrowser;

	private Label lblProcessing;

	public frmProcessingNewEmbed()
	{
		this.InitializeEmbed();
	}

	public string Processing
	{
		set
		{
			base.OnWindowThread(delegate
			{
				this.lblProcessing.Text = value;
			});
		}
	}

	private void InitializeEmbed()
	{
		this.lblProcessing = new Label();
		this.messageNotificationBox = new MessageNotificationBox();
		this.pnlBrowser = new Panel();
		this.SuspendLayout();
		this.lblProcessing.Dock = DockStyle.Top;
		this.lblProcessing.Name = "lblProcessing";
		this.lblProcessing.Size = new Size(800, 20);
		this.messageNotificationBox.Dock = DockStyle.Top;
		this.messageNotificationBox.Name = "messageNotificationBox";
		this.messageNotificationBox.Visible = false;
		this.pnlBrowser.Dock = DockStyle.Bottom;
		this.pnlBrowser.Name = "pnlBrowser";
		this.pnlBrowser.Size = new Size(800, 420);
		this.ClientSize = new Size(800, 660);
		this.Controls.Add(this.lblProcessing);
		this.Controls.Add(this.messageNotificationBox);
		this.Controls.Add(this.pnlBrowser);
		this.Name = "frmProcessingNewEmbed";
		this.ResumeLayout(false);
	}
}
