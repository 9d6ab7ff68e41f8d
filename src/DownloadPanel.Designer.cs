using Bunifu.Framework.UI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

internal sealed partial class DownloadPanel : UserControl
{
	public delegate void ValueChangedHandler(int pMacroId);

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ValueChangedHandler OnuploadCompleteEvent;

	private int MDMacroId;

	private int MDTemplateId;

	private int UserId;

	private BunifuSeparator BunifuSeparator1;

	private MonoFlat.MonoFlat_TextBox txt_FilePath;

	private MonoFlat.MonoFlat_Label MonoFlat_Label3;

	private Bunifu.Framework.UI.BunifuFlatButton btn_MDUpload;

	private MonoFlat.MonoFlat_Label MonoFlat_Label4;

	private MonoFlat.MonoFlat_Label lbl_MDName;

	private MonoFlat.MonoFlat_Label lbl_MDTriggerKeyword;

	private MonoFlat.MonoFlat_Label MonoFlat_Label5;

	private MonoFlat.MonoFlat_Label m_MDInfo;

	private MonoFlat.MonoFlat_Label MonoFlat_Label6;

	private Button btn_MDDelete;

	private Bunifu.Framework.UI.BunifuFlatButton btn_MDBrowse;

	private OpenFileDialog openFileDialog1;

	private IContainer components = null;

	public DownloadPanel()
	{
		InitializeComponent();
	}

	public void AddValueChangedHandler(ValueChangedHandler value)
	{
		ValueChangedHandler obj = OnuploadCompleteEvent;
		ValueChangedHandler onuploadCompleteEventHandler;
		do
		{
			onuploadCompleteEventHandler = obj;
			ValueChangedHandler value2 = (ValueChangedHandler)Delegate.Combine(onuploadCompleteEventHandler, value);
			obj = System.Threading.Interlocked.CompareExchange(ref OnuploadCompleteEvent, value2, onuploadCompleteEventHandler);
		}
		while (obj != onuploadCompleteEventHandler);
	}

	public void RemoveValueChangedHandler(ValueChangedHandler value)
	{
		ValueChangedHandler obj = OnuploadCompleteEvent;
		ValueChangedHandler onuploadCompleteEventHandler;
		do
		{
			onuploadCompleteEventHandler = obj;
			ValueChangedHandler value2 = (ValueChangedHandler)Delegate.Remove(onuploadCompleteEventHandler, value);
			obj = System.Threading.Interlocked.CompareExchange(ref OnuploadCompleteEvent, value2, onuploadCompleteEventHandler);
		}
		while (obj != onuploadCompleteEventHandler);
	}

	public int GetPendingCount()
	{
		return this.MDMacroId;
	}

	public void SetPendingCount(int value)
	{
		this.MDMacroId = value;
		if (MDMacroId <= 0)
		{
			btn_MDDelete.Visible = (false);
		}
	}

	public int GetSelectedIndex()
	{
		return this.MDTemplateId;
	}

	public void SetSelectedIndex(int value)
	{
		this.MDTemplateId = value;
	}

	public int GetItemType()
	{
		return this.UserId;
	}

	public void SetItemType(int value)
	{
		this.UserId = value;
	}

	public string GetStatusText()
	{
		return this.lbl_MDName.Text;
	}

	public void SetStatusText(string value)
	{
		this.lbl_MDName.Text = value;
	}

	public string GetSizeText()
	{
		return this.lbl_MDTriggerKeyword.Text;
	}

	public void SetSizeText(string value)
	{
		this.lbl_MDTriggerKeyword.Text = value;
	}

	public string GetFilePath()
	{
		return this.m_MDInfo.Text;
	}

	public void SetFilePath(string value)
	{
		this.m_MDInfo.Text = value;
	}

	private void btn_MDUpload_Click(object sender, EventArgs e)
	{
		try
		{
			if (!string.IsNullOrEmpty(txt_FilePath.Text))
			{
				if (AppController.MatchesPattern(txt_FilePath.Text))
				{
					DownloadContext context = new DownloadContext();
					context.Owner = this;
					if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + "PeopleDB"))
					{
						System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + "PeopleDB");
					}
					if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId))
					{
						System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId);
					}
					context.SourceUri = new Uri(txt_FilePath.Text);
					if (context.SourceUri.IsFile)
					{
						BackgroundWorker bw = new BackgroundWorker();
						bw.DoWork += delegate
						{
							btn_MDUpload.Text = ("...");
							btn_MDUpload.Enabled = (false);
						};
						bw.RunWorkerCompleted += context.OnUploadCompleted;
						bw.RunWorkerAsync();
					}
				}
				else
				{
					MessageBox.Show("Invalid file path.");
				}
			}
			else
			{
				MessageBox.Show("failed to process");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		btn_MDUpload.Text = ("Upload");
		btn_MDUpload.Enabled = (true);
	}

	private void btn_MDDelete_Click(object sender, EventArgs e)
	{
		try
		{
			if (MessageBox.Show("Are you sure you want to delete this file?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				UploadRecordRepository.DeleteRecord(GetPendingCount());
				MessageBox.Show("Deleted successfully!");
				if (OnuploadCompleteEvent != null)
				{
					OnuploadCompleteEvent(0);
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void DownloadPanel_Load(object sender, EventArgs e)
	{
		try
		{
			if (GetItemType() == Convert.ToInt32(AppController.FollowupKind.ClientMessaging))
			{
				if (MDTemplateId > 0)
				{
					ClientMessageInfo keyword = KeywordRepository.GetKeywordById(MDTemplateId);
					lbl_MDName.Text = keyword.Keywords;
				}
				else
				{
					lbl_MDName.Text = "None";
				}
				SetSizeText("Client Messaging");
			}
			else
			{
				string plural = MDTemplateId > 1 ? "s" : string.Empty;
				AutoFollowUpTemplate template = TemplateRepository.FindByPersonalMessageTemplateId(MDTemplateId);
				lbl_MDName.Text = template.TemplateName + template.TemplateName + (template.Duration == Convert.ToInt32(AppController.TimeUnit.Days) ? " Day" + plural : " Hour" + plural);
				SetSizeText("Auto Follow-up");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void btn_MDBrowse_Click(object sender, EventArgs e)
	{
		openFileDialog1.Filter = "Excel Workbook(*.xlsx*)|*.xlsx*";
		openFileDialog1.DefaultExt = ".xlsx*";
		if (openFileDialog1.ShowDialog() == DialogResult.OK)
		{
			try
			{
				if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + "PeopleDB"))
				{
					System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + "PeopleDB");
				}
				if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId))
				{
					System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId);
				}
				AttachmentFile fileLocalPath = UploadRecordRepository.GetRecordByAbsolutePath(Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId + "\\" + new System.IO.FileInfo(openFileDialog1.FileName).Name);
				if (fileLocalPath != null)
				{
					MessageBox.Show("warning already exist!");
					return;
				}
				string sourceFileName = openFileDialog1.FileName;
				string destFileName = Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId + "\\" + new System.IO.FileInfo(openFileDialog1.FileName).Name;
				System.IO.File.Copy(sourceFileName, destFileName, true);
				int macroId = GetPendingCount();
				int userid = GetItemType();
				int tempid = GetSelectedIndex();
				string name = txt_FilePath.Text;
				string localPath = Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId + "\\" + new System.IO.FileInfo(openFileDialog1.FileName).Name;
				SetPendingCount(UploadRecordRepository.SaveRecord(macroId, tempid, userid, name, localPath));
				if (GetPendingCount() > 0)
				{
					if (!string.IsNullOrEmpty(m_MDInfo.Text))
					{
						try
						{
							System.IO.File.Delete(m_MDInfo.Text);
						}
						catch (Exception ex2)
						{
							new ErrorLogger(ex2, string.Empty);
						}
					}
					MessageBox.Show("Successfull!");
					SetFilePath(Application.StartupPath + "\\" + "PeopleDB\\" + UserId + "\\" + MDTemplateId + "\\" + new System.IO.FileInfo(openFileDialog1.FileName).Name);
					btn_MDDelete.Visible = (true);
					if (OnuploadCompleteEvent != null)
					{
						OnuploadCompleteEvent(GetPendingCount());
					}
				}
				else
				{
					MessageBox.Show("failed to process");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}

	private void MDInfo_Click(object sender, EventArgs e)
	{
		try
		{
			if (!string.IsNullOrEmpty(m_MDInfo.Text))
			{
				Process.Start(m_MDInfo.Text);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadPanel));
		BunifuSeparator1 = new Bunifu.Framework.UI.BunifuSeparator();
		txt_FilePath = new MonoFlat.MonoFlat_TextBox();
		MonoFlat_Label3 = new MonoFlat.MonoFlat_Label();
		btn_MDUpload = new Bunifu.Framework.UI.BunifuFlatButton();
		MonoFlat_Label4 = new MonoFlat.MonoFlat_Label();
		lbl_MDName = new MonoFlat.MonoFlat_Label();
		lbl_MDTriggerKeyword = new MonoFlat.MonoFlat_Label();
		MonoFlat_Label5 = new MonoFlat.MonoFlat_Label();
		m_MDInfo = new MonoFlat.MonoFlat_Label();
		MonoFlat_Label6 = new MonoFlat.MonoFlat_Label();
		btn_MDDelete = new System.Windows.Forms.Button();
		btn_MDBrowse = new Bunifu.Framework.UI.BunifuFlatButton();
		openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		SuspendLayout();
		BunifuSeparator1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		BunifuSeparator1.BackColor = System.Drawing.Color.Transparent;
		BunifuSeparator1.Enabled = false;
		BunifuSeparator1.LineColor = System.Drawing.Color.FromArgb(105, 105, 105);
		BunifuSeparator1.LineThickness = 1;
		BunifuSeparator1.Location = new System.Drawing.Point(0, 135);
		BunifuSeparator1.Name = "BunifuSeparator1";
		BunifuSeparator1.Size = new System.Drawing.Size(772, 20);
		BunifuSeparator1.TabIndex = 47;
		BunifuSeparator1.Transparency = 255;
		BunifuSeparator1.Vertical = false;
		txt_FilePath.BackColor = System.Drawing.Color.Transparent;
		txt_FilePath.Enabled = false;
		txt_FilePath.Font = new System.Drawing.Font("Tahoma", 11f);
		txt_FilePath.ForeColor = System.Drawing.Color.FromArgb(176, 183, 191);
		txt_FilePath.Image = null;
		txt_FilePath.Location = new System.Drawing.Point(96, 147);
		txt_FilePath.MaxLength = 200;
		txt_FilePath.Multiline = false;
		txt_FilePath.Name = "txt_FilePath";
		txt_FilePath.ReadOnly = false;
		txt_FilePath.Size = new System.Drawing.Size(540, 41);
		txt_FilePath.TabIndex = 50;
		txt_FilePath.TextAlignment = HorizontalAlignment.Left;
		txt_FilePath.UseSystemPasswordChar = false;
		txt_FilePath.Visible = false;
		MonoFlat_Label3.AutoSize = true;
		MonoFlat_Label3.BackColor = System.Drawing.Color.Transparent;
		MonoFlat_Label3.Enabled = false;
		MonoFlat_Label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9f);
		MonoFlat_Label3.ForeColor = System.Drawing.Color.White;
		MonoFlat_Label3.Location = new System.Drawing.Point(24, 158);
		MonoFlat_Label3.Name = "MonoFlat_Label3";
		MonoFlat_Label3.Size = new System.Drawing.Size(63, 17);
		MonoFlat_Label3.TabIndex = 51;
		MonoFlat_Label3.Text = "File Path:";
		btn_MDUpload.Activecolor = System.Drawing.Color.FromArgb(46, 139, 87);
		btn_MDUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btn_MDUpload.BackColor = System.Drawing.Color.FromArgb(46, 139, 87);
		btn_MDUpload.BackgroundImageLayout = ImageLayout.Stretch;
		btn_MDUpload.BorderRadius = 0;
		btn_MDUpload.ButtonText = "Upload";
		btn_MDUpload.Cursor = Cursors.Hand;
		btn_MDUpload.DisabledColor = System.Drawing.Color.Gray;
		btn_MDUpload.Enabled = false;
		btn_MDUpload.Iconcolor = System.Drawing.Color.Transparent;
		btn_MDUpload.Iconimage = (System.Drawing.Image)resources.GetObject("btn_MDUpload.Iconimage");
		btn_MDUpload.Iconimage_right = null;
		btn_MDUpload.Iconimage_right_Selected = null;
		btn_MDUpload.Iconimage_Selected = null;
		btn_MDUpload.IconMarginLeft = 0;
		btn_MDUpload.IconMarginRight = 0;
		btn_MDUpload.IconRightVisible = true;
		btn_MDUpload.IconRightZoom = 0d;
		btn_MDUpload.IconVisible = true;
		btn_MDUpload.IconZoom = 90d;
		btn_MDUpload.IsTab = false;
		btn_MDUpload.Location = new System.Drawing.Point(504, 121);
		btn_MDUpload.Name = "btn_MDUpload";
		btn_MDUpload.Normalcolor = System.Drawing.Color.FromArgb(46, 139, 87);
		btn_MDUpload.OnHovercolor = System.Drawing.Color.FromArgb(36, 129, 77);
		btn_MDUpload.OnHoverTextColor = System.Drawing.Color.White;
		btn_MDUpload.selected = false;
		btn_MDUpload.Size = new System.Drawing.Size(120, 32);
		btn_MDUpload.TabIndex = 73;
		btn_MDUpload.Text = "Upload";
		btn_MDUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		btn_MDUpload.Textcolor = System.Drawing.Color.White;
		btn_MDUpload.TextFont = new System.Drawing.Font("Century Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		btn_MDUpload.Visible = false;
		btn_MDUpload.Click += btn_MDUpload_Click;
		MonoFlat_Label4.AutoSize = true;
		MonoFlat_Label4.BackColor = System.Drawing.Color.Transparent;
		MonoFlat_Label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9f);
		MonoFlat_Label4.ForeColor = System.Drawing.Color.White;
		MonoFlat_Label4.Location = new System.Drawing.Point(20, 16);
		MonoFlat_Label4.Name = "MonoFlat_Label4";
		MonoFlat_Label4.Size = new System.Drawing.Size(67, 17);
		MonoFlat_Label4.TabIndex = 75;
		MonoFlat_Label4.Text = "Template:";
		lbl_MDName.AutoSize = true;
		lbl_MDName.BackColor = System.Drawing.Color.Transparent;
		lbl_MDName.Font = new System.Drawing.Font("Segoe UI", 9f);
		lbl_MDName.ForeColor = System.Drawing.Color.Yellow;
		lbl_MDName.Location = new System.Drawing.Point(93, 18);
		lbl_MDName.Name = "lbl_MDName";
		lbl_MDName.Size = new System.Drawing.Size(70, 15);
		lbl_MDName.TabIndex = 80;
		lbl_MDName.Text = "Template Name";
		lbl_MDTriggerKeyword.AutoSize = true;
		lbl_MDTriggerKeyword.BackColor = System.Drawing.Color.Transparent;
		lbl_MDTriggerKeyword.Font = new System.Drawing.Font("Segoe UI", 9f);
		lbl_MDTriggerKeyword.ForeColor = System.Drawing.Color.Yellow;
		lbl_MDTriggerKeyword.Location = new System.Drawing.Point(93, 48);
		lbl_MDTriggerKeyword.Name = "lbl_MDTriggerKeyword";
		lbl_MDTriggerKeyword.Size = new System.Drawing.Size(97, 15);
		lbl_MDTriggerKeyword.TabIndex = 82;
		lbl_MDTriggerKeyword.Text = "N/A";
		MonoFlat_Label5.AutoSize = true;
		MonoFlat_Label5.BackColor = System.Drawing.Color.Transparent;
		MonoFlat_Label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9f);
		MonoFlat_Label5.ForeColor = System.Drawing.Color.White;
		MonoFlat_Label5.Location = new System.Drawing.Point(49, 46);
		MonoFlat_Label5.Name = "MonoFlat_Label5";
		MonoFlat_Label5.Size = new System.Drawing.Size(38, 17);
		MonoFlat_Label5.TabIndex = 81;
		MonoFlat_Label5.Text = "Type:";
		m_MDInfo.AutoSize = true;
		m_MDInfo.BackColor = System.Drawing.Color.Transparent;
		m_MDInfo.Cursor = Cursors.Hand;
		m_MDInfo.Font = new System.Drawing.Font("Segoe UI", 9f);
		m_MDInfo.ForeColor = System.Drawing.Color.Yellow;
		m_MDInfo.Location = new System.Drawing.Point(93, 84);
		m_MDInfo.Name = "m_MDInfo";
		m_MDInfo.Size = new System.Drawing.Size(97, 15);
		m_MDInfo.TabIndex = 84;
		m_MDInfo.Text = "N/A";
		m_MDInfo.Click += MDInfo_Click;
		MonoFlat_Label6.AutoSize = true;
		MonoFlat_Label6.BackColor = System.Drawing.Color.Transparent;
		MonoFlat_Label6.Font = new System.Drawing.Font("Segoe UI Semibold", 9f);
		MonoFlat_Label6.ForeColor = System.Drawing.Color.White;
		MonoFlat_Label6.Location = new System.Drawing.Point(49, 82);
		MonoFlat_Label6.Name = "MonoFlat_Label6";
		MonoFlat_Label6.Size = new System.Drawing.Size(31, 17);
		MonoFlat_Label6.TabIndex = 83;
		MonoFlat_Label6.Text = "File:";
		btn_MDDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		btn_MDDelete.BackColor = System.Drawing.Color.Red;
		btn_MDDelete.FlatStyle = FlatStyle.Flat;
		btn_MDDelete.ForeColor = System.Drawing.SystemColors.Window;
		btn_MDDelete.Location = new System.Drawing.Point(516, 103);
		btn_MDDelete.Name = "btn_MDDelete";
		btn_MDDelete.Size = new System.Drawing.Size(120, 32);
		btn_MDDelete.TabIndex = 85;
		btn_MDDelete.Text = "Delete";
		btn_MDDelete.UseVisualStyleBackColor = false;
		btn_MDDelete.Click += btn_MDDelete_Click;
		btn_MDBrowse.Activecolor = System.Drawing.Color.FromArgb(46, 139, 87);
		btn_MDBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btn_MDBrowse.BackColor = System.Drawing.Color.FromArgb(46, 139, 87);
		btn_MDBrowse.BackgroundImageLayout = ImageLayout.Stretch;
		btn_MDBrowse.BorderRadius = 0;
		btn_MDBrowse.ButtonText = "Browse";
		btn_MDBrowse.Cursor = Cursors.Hand;
		btn_MDBrowse.DisabledColor = System.Drawing.Color.Gray;
		btn_MDBrowse.Iconcolor = System.Drawing.Color.Transparent;
		btn_MDBrowse.Iconimage = (System.Drawing.Image)resources.GetObject("btn_MDBrowse.Iconimage");
		btn_MDBrowse.Iconimage_right = null;
		btn_MDBrowse.Iconimage_right_Selected = null;
		btn_MDBrowse.Iconimage_Selected = null;
		btn_MDBrowse.IconMarginLeft = 0;
		btn_MDBrowse.IconMarginRight = 0;
		btn_MDBrowse.IconRightVisible = true;
		btn_MDBrowse.IconRightZoom = 0d;
		btn_MDBrowse.IconVisible = true;
		btn_MDBrowse.IconZoom = 90d;
		btn_MDBrowse.IsTab = false;
		btn_MDBrowse.Location = new System.Drawing.Point(642, 103);
		btn_MDBrowse.Name = "btn_MDBrowse";
		btn_MDBrowse.Normalcolor = System.Drawing.Color.FromArgb(46, 139, 87);
		btn_MDBrowse.OnHovercolor = System.Drawing.Color.FromArgb(36, 129, 77);
		btn_MDBrowse.OnHoverTextColor = System.Drawing.Color.White;
		btn_MDBrowse.selected = false;
		btn_MDBrowse.Size = new System.Drawing.Size(120, 32);
		btn_MDBrowse.TabIndex = 86;
		btn_MDBrowse.Text = "Browse";
		btn_MDBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		btn_MDBrowse.Textcolor = System.Drawing.Color.White;
		btn_MDBrowse.TextFont = new System.Drawing.Font("Century Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		btn_MDBrowse.Click += btn_MDBrowse_Click;
		openFileDialog1.FileName = "openFileDialog1";
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = System.Drawing.Color.FromArgb(56, 54, 78);
		Controls.Add(btn_MDBrowse);
		Controls.Add(btn_MDDelete);
		Controls.Add(m_MDInfo);
		Controls.Add(MonoFlat_Label6);
		Controls.Add(lbl_MDTriggerKeyword);
		Controls.Add(MonoFlat_Label5);
		Controls.Add(lbl_MDName);
		Controls.Add(MonoFlat_Label4);
		Controls.Add(btn_MDUpload);
		Controls.Add(txt_FilePath);
		Controls.Add(MonoFlat_Label3);
		Controls.Add(BunifuSeparator1);
		Name = "DownloadPanel";
		Size = new System.Drawing.Size(772, 154);
		Load += DownloadPanel_Load;
		ResumeLayout(false);
		PerformLayout();
	}

	private sealed partial class DownloadContext
	{
		public Uri SourceUri;

		public DownloadPanel Owner;
	}
}
