/*
 * The renewal window that frmValidate shows modally, also from its validation worker. For the
 * stored key (AppController.ReadStoredKey) it asks LicenseFacade.GetPrice for a duration, duration
 * type and promo code, and LicenseFacade.ReferFriend to invite a friend by e-mail; each reply's
 * heading, message and, for the price, the amount are shown below. Requests run in the click
 * handlers, so the window works on whichever thread created it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class RenewalForm : Form
{
	private Label lblDuration;

	private NumericUpDown numDuration;

	private Label lblDurationType;

	private NumericUpDown numDurationType;

	private Label lblPromoCode;

	private TextBox txtPromoCode;

	private Button btnGetPrice;

	private Label lblFriendEmail;

	private TextBox txtFriendEmail;

	private Label lblSubject;

	private TextBox txtSubject;

	private Label lblMessage;

	private TextBox txtMessage;

	private Button btnReferFriend;

	private Label lblReplyHeading;

	private Label lblReplyMessage;

	private Label lblReplyPrice;

	public RenewalForm()
	{
		this.InitializeComponent();
	}

	public void GetPrice()
	{
		try
		{
			GetPriceResponse response = LicenseFacade.GetPrice(AppController.ReadStoredKey(), Convert.ToInt32(this.numDuration.Value), Convert.ToInt32(this.numDurationType.Value), this.txtPromoCode.Text);
			this.lblReplyHeading.Text = response.Heading;
			this.lblReplyMessage.Text = response.Message;
			this.lblReplyPrice.Text = response.Price.ToString();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	public void ReferFriend()
	{
		try
		{
			ReferFriendResponse response = LicenseFacade.ReferFriend(AppController.ReadStoredKey(), this.txtFriendEmail.Text, this.txtSubject.Text, this.txtMessage.Text);
			this.lblReplyHeading.Text = response.Heading;
			this.lblReplyMessage.Text = response.Message;
			this.lblReplyPrice.Text = string.Empty;
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void btnGetPrice_Click(object sender, EventArgs e)
	{
		this.GetPrice();
	}

	private void btnReferFriend_Click(object sender, EventArgs e)
	{
		this.ReferFriend();
	}

	private static void Place(Control control, string name, int x, int y, int width, string text)
	{
		control.Name = name;
		control.Location = new Point(x, y);
		control.Size = new Size(width, (control is Button) ? 26 : 22);
		if (text != null)
		{
			control.Text = text;
		}
	}

	private void InitializeComponent()
	{
		this.lblDuration = new Label();
		this.numDuration = new NumericUpDown();
		this.lblDurationType = new Label();
		this.numDurationType = new NumericUpDown();
		this.lblPromoCode = new Label();
		this.txtPromoCode = new TextBox();
		this.btnGetPrice = new Button();
		this.lblFriendEmail = new Label();
		this.txtFriendEmail = new TextBox();
		this.lblSubject = new Label();
		this.txtSubject = new TextBox();
		this.lblMessage = new Label();
		this.txtMessage = new TextBox();
		this.btnReferFriend = new Button();
		this.lblReplyHeading = new Label();
		this.lblReplyMessage = new Label();
		this.lblReplyPrice = new Label();
		this.SuspendLayout();
		RenewalForm.Place(this.lblDuration, "lblDuration", 12, 15, 100, "Duration");
		RenewalForm.Place(this.numDuration, "numDuration", 120, 12, 80, null);
		RenewalForm.Place(this.lblDurationType, "lblDurationType", 12, 45, 100, "Type");
		RenewalForm.Place(this.numDurationType, "numDurationType", 120, 42, 80, null);
		RenewalForm.Place(this.lblPromoCode, "lblPromoCode", 12, 75, 100, "Promo code");
		RenewalForm.Place(this.txtPromoCode, "txtPromoCode", 120, 72, 250, null);
		RenewalForm.Place(this.btnGetPrice, "btnGetPrice", 270, 102, 100, "Get price");
		RenewalForm.Place(this.lblFriendEmail, "lblFriendEmail", 12, 145, 100, "Friend's e-mail");
		RenewalForm.Place(this.txtFriendEmail, "txtFriendEmail", 120, 142, 250, null);
		RenewalForm.Place(this.lblSubject, "lblSubject", 12, 175, 100, "Subject");
		RenewalForm.Place(this.txtSubject, "txtSubject", 120, 172, 250, null);
		RenewalForm.Place(this.lblMessage, "lblMessage", 12, 205, 100, "Message");
		RenewalForm.Place(this.txtMessage, "txtMessage", 120, 202, 250, null);
		RenewalForm.Place(this.btnReferFriend, "btnReferFriend", 270, 232, 100, "Refer friend");
		RenewalForm.Place(this.lblReplyHeading, "lblReplyHeading", 12, 275, 358, null);
		RenewalForm.Place(this.lblReplyMessage, "lblReplyMessage", 12, 299, 358, null);
		RenewalForm.Place(this.lblReplyPrice, "lblReplyPrice", 12, 323, 358, null);
		this.lblReplyHeading.Font = new Font(this.Font, FontStyle.Bold);
		this.btnGetPrice.Click += this.btnGetPrice_Click;
		this.btnReferFriend.Click += this.btnReferFriend_Click;
		this.ClientSize = new Size(384, 356);
		this.Controls.AddRange(new Control[]
		{
			this.lblDuration, this.numDuration, this.lblDurationType, this.numDurationType, this.lblPromoCode, this.txtPromoCode, this.btnGetPrice,
			this.lblFriendEmail, this.txtFriendEmail, this.lblSubject, this.txtSubject, this.lblMessage, this.txtMessage, this.btnReferFriend,
			this.lblReplyHeading, this.lblReplyMessage, this.lblReplyPrice
		});
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "RenewalForm";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.ResumeLayout(false);
	}
}
