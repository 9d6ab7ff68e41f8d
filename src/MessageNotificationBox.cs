/*
 * Wraps one docked MonoFlat_NotificationBox in a user control so callers can change its message
 * and style through ShowMessage.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MonoFlat;

public class MessageNotificationBox : UserControl
{
	private MonoFlat_NotificationBox notificationBox;

	private IContainer components = null;

	public MessageNotificationBox()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Sets the style, then the text, and passes both through unchecked.
	/// </summary>
	public void ShowMessage(string Message, MonoFlat_NotificationBox.Type Type)
	{
		notificationBox.NotificationType = Type;
		notificationBox.Text = Message;
	}

	private void InitializeComponent()
	{
		this.notificationBox = new MonoFlat.MonoFlat_NotificationBox();
		this.SuspendLayout();
		this.notificationBox.BorderCurve = 8;
		this.notificationBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.notificationBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.notificationBox.Image = null;
		this.notificationBox.Location = new System.Drawing.Point(0, 0);
		this.notificationBox.MinimumSize = new System.Drawing.Size(100, 40);
		this.notificationBox.Name = "notificationBox";
		this.notificationBox.NotificationType = MonoFlat.MonoFlat_NotificationBox.Type.Notice;
		this.notificationBox.RoundCorners = true;
		this.notificationBox.ShowCloseButton = true;
		this.notificationBox.Size = new System.Drawing.Size(317, 48);
		this.notificationBox.TabIndex = 0;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.notificationBox);
		this.Name = "MessageNotificationBox";
		this.Size = new System.Drawing.Size(317, 48);
		this.ResumeLayout(false);
	}
}
