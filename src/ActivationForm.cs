/*
 * The trial-key request window that frmValidate shows while it hides itself. It sends the name and
 * e-mail to LicenseFacade.RequestDemoKey and shows the reply's heading and message. A validated
 * reply that carries a key goes on to a new frmValidate with that key filled in. The hidden
 * frmValidate is the Application.Run form, so closing this window without a key ends the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class ActivationForm : Form
{
	private bool continued;

	private Label lblName;

	private TextBox txtName;

	private Label lblEmail;

	private TextBox txtEmail;

	private Button btnRequest;

	private Label lblHeading;

	private Label lblMessage;

	public ActivationForm()
	{
		this.InitializeComponent();
	}

	public void RequestDemoKey()
	{
		try
		{
			DemoKeyResponse response = LicenseFacade.RequestDemoKey(this.txtName.Text, this.txtEmail.Text);
			this.lblHeading.Text = response.Heading;
			this.lblMessage.Text = response.Message;
			if (response.IsValidated && !string.IsNullOrEmpty(response.DemoKey))
			{
				this.continued = true;
				new frmValidate(response.DemoKey).Show();
				base.Close();
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void btnRequest_Click(object sender, EventArgs e)
	{
		this.RequestDemoKey();
	}

	private void ActivationForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (!this.continued)
		{
			Application.Exit();
		}
	}

	private void InitializeComponent()
	{
		this.lblName = new Label();
		this.txtName = new TextBox();
		this.lblEmail = new Label();
		this.txtEmail = new TextBox();
		this.btnRequest = new Button();
		this.lblHeading = new Label();
		this.lblMessage = new Label();
		this.SuspendLayout();
		this.lblName.Location = new Point(12, 15);
		this.lblName.Name = "lblName";
		this.lblName.Size = new Size(70, 20);
		this.lblName.Text = "Name";
		this.txtName.Location = new Point(90, 12);
		this.txtName.Name = "txtName";
		this.txtName.Size = new Size(260, 22);
		this.lblEmail.Location = new Point(12, 45);
		this.lblEmail.Name = "lblEmail";
		this.lblEmail.Size = new Size(70, 20);
		this.lblEmail.Text = "E-mail";
		this.txtEmail.Location = new Point(90, 42);
		this.txtEmail.Name = "txtEmail";
		this.txtEmail.Size = new Size(260, 22);
		this.btnRequest.Location = new Point(250, 74);
		this.btnRequest.Name = "btnRequest";
		this.btnRequest.Size = new Size(100, 26);
		this.btnRequest.Text = "Request";
		this.btnRequest.Click += this.btnRequest_Click;
		this.lblHeading.Font = new Font(this.Font, FontStyle.Bold);
		this.lblHeading.Location = new Point(12, 110);
		this.lblHeading.Name = "lblHeading";
		this.lblHeading.Size = new Size(338, 20);
		this.lblMessage.Location = new Point(12, 134);
		this.lblMessage.Name = "lblMessage";
		this.lblMessage.Size = new Size(338, 60);
		this.AcceptButton = this.btnRequest;
		this.ClientSize = new Size(364, 206);
		this.Controls.Add(this.lblName);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.lblEmail);
		this.Controls.Add(this.txtEmail);
		this.Controls.Add(this.btnRequest);
		this.Controls.Add(this.lblHeading);
		this.Controls.Add(this.lblMessage);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.Name = "ActivationForm";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.FormClosed += this.ActivationForm_FormClosed;
		this.ResumeLayout(false);
	}
}
