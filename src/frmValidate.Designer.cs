using System;

using System.Windows.Forms;



using Ambiance;





using System.Drawing;

using Bunifu.Framework.UI;




using System.ComponentModel;

using System.Diagnostics;

using System.Net;

using System.Net.Security;

using System.Security.Cryptography.X509Certificates;

using solmeVio;

using System.Management;

using Timer = System.Windows.Forms.Timer;

using Google.Apis.Auth.OAuth2;

using Google.Apis.Services;

using Google.Apis.Sheets.v4;

using System.Threading;

using Google.Apis.Auth.OAuth2.Flows;

using System.Net.Http.Headers;

using Newtonsoft.Json;

using File = System.IO.File;

using System.Reflection;

using System.IO;

using ICSharpCode.SharpZipLib.Zip;

using System.Runtime.CompilerServices;



public class frmValidate : Form

{

	public frmValidate(string KeyName = "")

	{

		Control.CheckForIllegalCrossThreadCalls = false;

		this.InitializeComponent();

		this.txtkey.Text = KeyName;

		if (!string.IsNullOrEmpty(KeyName))

		{

			this.isKeyNameAvailable = true;

		}

	}



	private bool isGetDataCompleted;



	private bool isValidated;



	private bool IsFormLoaded;



	private bool isPluginZipFound;



	private bool isPluginDownloaded;



	private bool isLatestInstaller;



	private bool isKeyNameAvailable;



	private BackgroundWorker worker = new BackgroundWorker();



	private Ambiance_ThemeContainer BunifuMainTheme1;

	private Label imglogo;

	private GradientButton btnlogin;

	private BunifuCircleProgressbar bunifuCircleProgressbar1;

	private GradientButton btn_renew;

	private GradientButton btn_contact;

	private StyledTextBox txtkey;

	private System.Windows.Forms.Button btncancel;

	private System.Windows.Forms.PictureBox pictureBox1;

	private Label bunifuLabel2;

	private Timer bunifuFormFadeTransition1;

	private System.ComponentModel.IContainer components;



	private void frmValidate_Load(object sender, EventArgs e)

	{

		if (!this.IsFormLoaded)

		{

			this.btncancel.Visible = false;

			Application.DoEvents();

			this.IsFormLoaded = true;

			Application.DoEvents();

			if (!this.isKeyNameAvailable)

			{

				this.LoadSavedKey();

				this.worker.DoWork -= this.worker_DoWork;

				this.worker.DoWork += this.worker_DoWork;

				this.worker.RunWorkerCompleted += this.worker_RunWorkerCompleted;

				this.worker.RunWorkerAsync();

			}

			else

			{

				this.BunifuMainTheme1.Text = StringTable.Lookup(-61895018);

				this.bunifuFormFadeTransition1.Stop();

				this.bunifuFormFadeTransition1.Enabled = false;

				this.bunifuLabel2.Visible = false;

				this.pictureBox1.Visible = false;

				this.imglogo.Visible = true;

				this.txtkey.Visible = true;

				this.btnlogin.Visible = true;

				this.btn_renew.Visible = false;

				this.btn_contact.Visible = true;

			}

		}

	}



	private void frmValidate_Activated(object sender, EventArgs e)

	{

	}



	private void btnlogin_Click(object sender, EventArgs e)

	{

		if (string.IsNullOrEmpty(this.txtkey.Text.Trim()))

		{

			MessageBox.Show(StringTable.Lookup(-61895026), StringTable.Lookup(-61894996), MessageBoxButtons.OK, MessageBoxIcon.Hand);

		}

		else

		{

			this.Text = StringTable.Lookup(-61895076);

			this.bunifuFormFadeTransition1.Start();

			this.bunifuFormFadeTransition1.Enabled = true;

			this.pictureBox1.Visible = true;

			this.isGetDataCompleted = false;

			this.worker.DoWork -= this.worker_DoWork;

			this.worker.DoWork += this.worker_DoWork;

			this.worker.RunWorkerCompleted -= this.worker_RunWorkerCompleted;

			this.worker.RunWorkerCompleted += this.worker_RunWorkerCompleted;

			this.worker.RunWorkerAsync();

		}

	}



	private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)

	{

		try

		{

			if (AppController.ValidationResult != null

				&& AppController.ValidationResult.Heading != null

				&& !AppController.ValidationResult.Heading.Equals(StringTable.Lookup(-61974451))

				&& AppController.ValidationResult.RemainingDays <= 0

				&& AppController.ValidationResult.ShowRenewOption)

			{

				RenewalForm renewalForm = new RenewalForm();

				renewalForm.ShowDialog();

			}

		}

		catch (Exception)

		{

		}

	}



	private void CloseApplication_Click(object sender, EventArgs e)

	{

		if (AppController.ValidationResult == null || !AppController.ValidationResult.IsValidated)

		{

			Process[] processes = Process.GetProcessesByName(StringTable.Lookup(-61895041));

			if (processes.Length != 0)

			{

				processes[0].Kill();

			}

		}

		Application.Exit();

		Process.GetCurrentProcess().Kill();

	}



	private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)

	{

		return sslPolicyErrors == SslPolicyErrors.None;

	}



	private void worker_DoWork(object sender, DoWorkEventArgs e)

	{

		try

		{

			ServicePointManager.Expect100Continue = true;

			ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			AppController.ServiceUrl = LicenseFacade.GetToken();

			LicenseFacade.sharedToken = AppController.ServiceUrl + StringTable.Lookup(-61874424);

			AppController.ValidationResult = LicenseFacade.ValidateKey(this.txtkey.Text);

			if (AppController.ValidationResult.IsValidated)

			{

				if (AppController.ValidationResult.RemainingDays <= 0)

				{

					this.btn_renew.Visible = false;

					MessageBox.Show(StringTable.Lookup(-61895145));

					if (AppController.ValidationResult.ShowRenewOption)

					{

						RenewalForm renewalForm = new RenewalForm();

						renewalForm.ShowDialog();

					}

				}

				else

				{

					this.isValidated = true;

					this.InvokeInstallPanel();

				}

			}

			else

			{

				this.isValidated = false;

				Process[] processes = Process.GetProcessesByName(StringTable.Lookup(-61876835));

				if (processes.Length != 0)

				{

					processes[0].Kill();

				}

				if (this.txtkey.Text != StringTable.Lookup(-61973753) && this.txtkey.Text != string.Empty)

				{

					MessageBox.Show(AppController.ValidationResult.Message, AppController.ValidationResult.Heading, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				}

			}

			this.isGetDataCompleted = true;

		}

		catch (Exception ex)

		{

			MessageBox.Show(ex.Message);

		}

	}



	private void btncancel_Click(object sender, EventArgs e)

	{

		Application.Exit();

		Process.GetCurrentProcess().Kill();

	}



	private void bunifuFormFadeTransition1_Tick(object sender, EventArgs e)

	{

		if (this.isGetDataCompleted && !AppController.ValidationResult.IsValidated && this.txtkey.Text != string.Empty)

		{

			this.BunifuMainTheme1.Text = StringTable.Lookup(-61895018);

			this.bunifuFormFadeTransition1.Stop();

			this.bunifuFormFadeTransition1.Enabled = false;

			this.bunifuLabel2.Visible = false;

			this.pictureBox1.Visible = false;

			this.imglogo.Visible = true;

			this.txtkey.Visible = true;

			this.btnlogin.Visible = true;

			this.btn_renew.Visible = true;

			this.btn_contact.Visible = true;

			this.txtkey.Text = string.Empty;

		}

		else if (this.isGetDataCompleted && !this.isValidated)

		{

			this.bunifuFormFadeTransition1.Stop();

			this.bunifuFormFadeTransition1.Enabled = false;

			this.bunifuLabel2.Visible = false;

			this.pictureBox1.Visible = false;

			this.imglogo.Visible = true;

			this.txtkey.Visible = true;

			this.btnlogin.Visible = true;

			this.btn_contact.Visible = true;

			this.btn_renew.Visible = true;

			if (!string.IsNullOrEmpty(this.txtkey.Text))

			{

				this.btn_renew.Text = "Renew";

			}

		}

		else if (this.isGetDataCompleted && this.isValidated)

		{

			this.bunifuFormFadeTransition1.Stop();

			this.bunifuFormFadeTransition1.Enabled = false;

			Application.DoEvents();

			this.SaveKey(this.txtkey.Text);

			base.Hide();

			MainForm mainForm = new MainForm();

			mainForm.Show();

		}

	}



	public void ShowDownloadingTab()

	{

		this.txtkey.Visible = false;

		this.btnlogin.Visible = false;

		this.btn_contact.Visible = false;

		this.btncancel.Visible = false;

		this.imglogo.Visible = false;

		this.bunifuLabel2.Visible = false;

		this.bunifuCircleProgressbar1.Visible = true;

		this.pictureBox1.Visible = false;

	}



	private long GetDirectorySize(string path)

	{

		string[] files = Directory.GetFiles(path, StringTable.Lookup(-61895131));

		long size = 0L;

		foreach (string file in files)

		{

			FileInfo fileInfo = new FileInfo(file);

			size += fileInfo.Length;

		}

		return size;

	}



	private void InvokeInstallPanel()

	{

		try

		{

			this.Invoke(new Action(this._InstallPanel));

		}

		catch (Exception ex)

		{

			MessageBox.Show(ex.Message);

		}

	}



	private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)

	{

		this.UpdateProgress(e.ProgressPercentage);

		if (e.ProgressPercentage == 100)

		{

			Application.DoEvents();

		}

	}



	private void UpdateProgress(int value)

	{

		if (this.InvokeRequired)

		{

			this.BeginInvoke(new ProgressUpdater(this.UpdateProgress), new object[] { value });

		}

		else

		{

			this.bunifuCircleProgressbar1.Value = value;

		}

	}



	private void PluginDownloadCompleted(object sender, AsyncCompletedEventArgs e)

	{

		this.isPluginZipFound = true;

	}



	private void ValidationDownloadCompleted(object sender, AsyncCompletedEventArgs e)

	{

		this.isPluginDownloaded = true;

		ZipInputStream zipStream = new ZipInputStream(File.OpenRead(AppController.AppFolder + StringTable.Lookup(-61895125)));

		ZipEntry entry;

		byte[] buffer;

		string targetPath = AppController.AppFolder + StringTable.Lookup(-61942901);

		string targetFullPath = Path.GetFullPath(targetPath);

		if (!targetFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))

		{

			targetFullPath += Path.DirectorySeparatorChar;

		}

		while ((entry = zipStream.GetNextEntry()) != null)

		{

			string entryPath = Path.GetFullPath(targetPath + entry.Name);

			if (!entryPath.StartsWith(targetFullPath, StringComparison.OrdinalIgnoreCase))

			{

				continue;

			}

			string directoryName = Path.GetDirectoryName(entry.Name);

			string fileName = Path.GetFileName(entry.Name);

			Directory.CreateDirectory(targetPath + directoryName);

			if (fileName != string.Empty)

			{

				FileStream output = File.Create(entryPath);

				buffer = new byte[2048];

				int read;

				while ((read = zipStream.Read(buffer, 0, buffer.Length)) > 0)

				{

					output.Write(buffer, 0, read);

				}

				output.Close();

			}

		}

		zipStream.Close();

		try

		{

			if (File.Exists(Application.StartupPath + StringTable.Lookup(-61895125)))

			{

				File.Delete(Application.StartupPath + StringTable.Lookup(-61895125));

			}

		}

		catch { }

	}



	private void InstallerDownloadCompleted(object sender, AsyncCompletedEventArgs e)

	{

		this.isLatestInstaller = true;

	}



	private void SaveKey(string key)

	{

		string location = Assembly.GetEntryAssembly().Location;

		string fileName = Path.GetFileName(location);

		string keyPath = Path.GetDirectoryName(location) + StringTable.Lookup(-61942901) + fileName.Replace(StringTable.Lookup(-61944867), StringTable.Lookup(-61942861));

		if (!File.Exists(keyPath))

		{

			keyPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Lookup(-61942901) + fileName.Replace(StringTable.Lookup(-61944867), StringTable.Lookup(-61942861));

			if (key != string.Empty)

			{

				StreamWriter writer = new StreamWriter(keyPath);

				writer.Write(key);

				writer.Close();

			}

		}

	}



	private void LoadSavedKey()

	{

		string location = Assembly.GetEntryAssembly().Location;

		string fileName = Path.GetFileName(location);

		string keyPath = Path.GetDirectoryName(location) + StringTable.Lookup(-61942901) + fileName.Replace(StringTable.Lookup(-61944867), StringTable.Lookup(-61942861));

		if (File.Exists(keyPath))

		{

			StreamReader reader = new StreamReader(keyPath);

			this.txtkey.Text = reader.ReadLine();

			reader.Close();

		}

		else

		{

			keyPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Lookup(-61942901) + fileName.Replace(StringTable.Lookup(-61944867), StringTable.Lookup(-61942861));

			if (File.Exists(keyPath))

			{

				StreamReader reader = new StreamReader(keyPath);

				this.txtkey.Text = reader.ReadLine();

				reader.Close();

			}

			else

			{

				keyPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Lookup(-61894696);

				if (File.Exists(keyPath))

				{

					StreamReader reader = new StreamReader(keyPath);

					this.txtkey.Text = reader.ReadLine();

					reader.Close();

					keyPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Lookup(-61942901) + fileName.Replace(StringTable.Lookup(-61944867), StringTable.Lookup(-61942861));

					File.WriteAllText(keyPath, this.txtkey.Text);

				}

			}

		}

	}



	protected override void Dispose(bool disposing)

	{

		if (disposing && this.components != null)

		{

			this.components.Dispose();

		}

		base.Dispose(disposing);

	}



	private void InitializeComponent()

	{

		this.components = new System.ComponentModel.Container();

		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidate));

		this.bunifuFormFadeTransition1 = new Timer(this.components);

		this.BunifuMainTheme1 = new Ambiance_ThemeContainer();

		this.bunifuCircleProgressbar1 = new BunifuCircleProgressbar();

		this.btn_renew = new GradientButton();

		this.btn_contact = new GradientButton();

		this.btnlogin = new GradientButton();

		this.imglogo = new Label();

		this.txtkey = new StyledTextBox();

		this.btncancel = new System.Windows.Forms.Button();

		this.pictureBox1 = new PictureBox();

		this.bunifuLabel2 = new Label();

		this.BunifuMainTheme1.SuspendLayout();

		((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();

		this.SuspendLayout();

		this.bunifuFormFadeTransition1.Enabled = true;

		this.bunifuFormFadeTransition1.Tick += this.bunifuFormFadeTransition1_Tick;

		this.BunifuMainTheme1.BackColor = Color.FromArgb(244, 241, 243);

		this.BunifuMainTheme1.Controls.Add(this.bunifuCircleProgressbar1);

		this.BunifuMainTheme1.Controls.Add(this.btn_renew);

		this.BunifuMainTheme1.Controls.Add(this.btn_contact);

		this.BunifuMainTheme1.Controls.Add(this.btnlogin);

		this.BunifuMainTheme1.Controls.Add(this.imglogo);

		this.BunifuMainTheme1.Controls.Add(this.txtkey);

		this.BunifuMainTheme1.Controls.Add(this.btncancel);

		this.BunifuMainTheme1.Controls.Add(this.pictureBox1);

		this.BunifuMainTheme1.Controls.Add(this.bunifuLabel2);

		this.BunifuMainTheme1.Dock = DockStyle.Fill;

		this.BunifuMainTheme1.Font = new Font("Segoe UI", 9f);

		this.BunifuMainTheme1.Location = new Point(0, 0);

		this.BunifuMainTheme1.Name = "BunifuMainTheme1";

		this.BunifuMainTheme1.Padding = new Padding(20, 56, 20, 16);

		this.BunifuMainTheme1.RoundCorners = true;

		this.BunifuMainTheme1.Sizable = true;

		this.BunifuMainTheme1.Size = new Size(502, 223);

		this.BunifuMainTheme1.SmartBounds = true;

		this.BunifuMainTheme1.StartPosition = FormStartPosition.CenterScreen;

		this.BunifuMainTheme1.TabIndex = 0;

		this.BunifuMainTheme1.Text = "Login Form";

		this.bunifuCircleProgressbar1.animated = false;

		this.bunifuCircleProgressbar1.animationIterval = 5;

		this.bunifuCircleProgressbar1.animationSpeed = 300;

		this.bunifuCircleProgressbar1.BackColor = Color.FromArgb(244, 241, 243);

		this.bunifuCircleProgressbar1.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");

		this.bunifuCircleProgressbar1.Font = new Font("Microsoft Sans Serif", 26.25f);

		this.bunifuCircleProgressbar1.ForeColor = Color.SeaGreen;

		this.bunifuCircleProgressbar1.LabelVisible = true;

		this.bunifuCircleProgressbar1.LineProgressThickness = 8;

		this.bunifuCircleProgressbar1.LineThickness = 5;

		this.bunifuCircleProgressbar1.Location = new Point(182, 68);

		this.bunifuCircleProgressbar1.Margin = new Padding(10, 9, 10, 9);

		this.bunifuCircleProgressbar1.MaxValue = 100;

		this.bunifuCircleProgressbar1.Name = "bunifuCircleProgressbar1";

		this.bunifuCircleProgressbar1.ProgressBackColor = Color.Gainsboro;

		this.bunifuCircleProgressbar1.ProgressColor = Color.SeaGreen;

		this.bunifuCircleProgressbar1.Size = new Size(130, 130);

		this.bunifuCircleProgressbar1.TabIndex = 18;

		this.bunifuCircleProgressbar1.Value = 0;

		this.bunifuCircleProgressbar1.Visible = false;

		this.btn_renew.BackColor = Color.Transparent;

		this.btn_renew.Cursor = Cursors.Hand;

		this.btn_renew.Font = new Font("Segoe UI", 11f, FontStyle.Bold);

		this.btn_renew.SetImage((Image)null);

		this.btn_renew.SetImageAlignment(ContentAlignment.MiddleLeft);

		this.btn_renew.Location = new Point(325, 179);

		this.btn_renew.Name = "btn_renew";

		this.btn_renew.Size = new Size(161, 30);

		this.btn_renew.TabIndex = 17;

		this.btn_renew.Text = StringTable.Lookup(-61894776);

		this.btn_renew.SetTextAlignment(StringAlignment.Center);

		this.btn_renew.Visible = false;

		this.btn_renew.Click += this.btn_renew_Click;

		this.btn_contact.BackColor = Color.Transparent;

		this.btn_contact.Cursor = Cursors.Hand;

		this.btn_contact.Font = new Font("Microsoft Sans Serif", 8.25f);

		this.btn_contact.SetImage((Image)null);

		this.btn_contact.SetImageAlignment(ContentAlignment.MiddleLeft);

		this.btn_contact.Location = new Point(175, 150);

		this.btn_contact.Name = "btn_contact";

		this.btn_contact.Size = new Size(110, 32);

		this.btn_contact.TabIndex = 15;

		this.btn_contact.Text = "Get Free Trial";

		this.btn_contact.SetTextAlignment(StringAlignment.Center);

		this.btn_contact.Visible = false;

		this.btn_contact.Click += this.CloseApplication_Click;

		this.btnlogin.BackColor = Color.Transparent;

		this.btnlogin.Cursor = Cursors.Hand;

		this.btnlogin.Font = new Font("Microsoft Sans Serif", 8.25f);

		this.btnlogin.SetImage((Image)null);

		this.btnlogin.SetImageAlignment(ContentAlignment.MiddleLeft);

		this.btnlogin.Location = new Point(64, 150);

		this.btnlogin.Name = "btnlogin";

		this.btnlogin.Size = new Size(105, 32);

		this.btnlogin.TabIndex = 14;

		this.btnlogin.Text = "Validate";

		this.btnlogin.SetTextAlignment(StringAlignment.Center);

		this.btnlogin.Visible = false;

		this.btnlogin.Click += this.btnlogin_Click;

		this.imglogo.AutoSize = true;

		this.imglogo.Font = new Font("Microsoft Sans Serif", 10f);

		this.imglogo.ForeColor = SystemColors.Highlight;

		this.imglogo.Location = new Point(67, 89);

		this.imglogo.Name = "imglogo";

		this.imglogo.Size = new Size(135, 17);

		this.imglogo.TabIndex = 13;

		this.imglogo.Text = "Enter Activation Key";

		this.imglogo.Visible = false;

		this.txtkey.BackColor = Color.Transparent;

		this.txtkey.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);

		this.txtkey.ForeColor = Color.DimGray;

		this.txtkey.Location = new Point(65, 114);

		this.txtkey.SetMaxLength(32767);

		this.txtkey.SetMultiline(false);

		this.txtkey.Name = "txtkey";

		this.txtkey.SetPasswordChar(false);

		this.txtkey.Size = new Size(333, 26);

		this.txtkey.TabIndex = 12;

		this.txtkey.SetTextAlignment(HorizontalAlignment.Left);

		this.txtkey.SetUnderlinedStyle(false);

		this.txtkey.Visible = false;

		this.btncancel.Cursor = Cursors.Hand;

		this.btncancel.FlatAppearance.BorderColor = Color.Silver;

		this.btncancel.FlatStyle = FlatStyle.Flat;

		this.btncancel.Font = new Font("Microsoft Sans Serif", 8.25f);

		this.btncancel.ForeColor = SystemColors.ControlDarkDark;

		this.btncancel.Location = new Point(192, 158);

		this.btncancel.Name = "btncancel";

		this.btncancel.Size = new Size(93, 22);

		this.btncancel.TabIndex = 11;

		this.btncancel.Text = "Cancel";

		this.btncancel.UseVisualStyleBackColor = true;

		this.pictureBox1.Image = (Image)Resources2.GetBitmapResource22();

		this.pictureBox1.Location = new Point(404, 108);

		this.pictureBox1.Name = "pictureBox1";

		this.pictureBox1.Size = new Size(36, 34);

		this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

		this.pictureBox1.TabIndex = 9;

		this.pictureBox1.TabStop = false;

		this.bunifuLabel2.AutoSize = true;

		this.bunifuLabel2.Font = new Font("Microsoft Sans Serif", 15f);

		this.bunifuLabel2.ForeColor = SystemColors.ControlDarkDark;

		this.bunifuLabel2.Location = new Point(69, 114);

		this.bunifuLabel2.Name = "bunifuLabel2";

		this.bunifuLabel2.Size = new Size(296, 25);

		this.bunifuLabel2.TabIndex = 8;

		this.bunifuLabel2.Text = "Validating and Getting Data Please wait!";

		this.AutoScaleDimensions = new SizeF(6f, 13f);

		this.AutoScaleMode = AutoScaleMode.Font;

		this.BackColor = Color.FromArgb(244, 241, 243);

		this.ClientSize = new Size(502, 223);

		this.ControlBox = false;

		this.Controls.Add(this.BunifuMainTheme1);

		this.FormBorderStyle = FormBorderStyle.None;

		this.Icon = (Icon)resources.GetObject("$this.Icon");

		this.MinimumSize = new Size(261, 65);

		this.Name = "frmValidate";

		this.StartPosition = FormStartPosition.CenterScreen;

		this.Text = "Login Form";

		this.TransparencyKey = Color.Fuchsia;

		this.Activated += this.frmValidate_Activated;

		this.FormClosed += this.frmValidate_FormClosed;

		this.Load += this.frmValidate_Load;

		this.BunifuMainTheme1.ResumeLayout(false);

		this.BunifuMainTheme1.PerformLayout();

		((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();

		this.ResumeLayout(false);

	}



	private void frmValidate_FormClosed(object sender, FormClosedEventArgs e)

	{

		Environment.Exit(0);

	}



	private void btn_renew_Click(object sender, EventArgs e)

	{

		if (!this.btn_renew.Text.Equals("Renew"))

		{

			base.Hide();

			ActivationForm activation = new ActivationForm();

			activation.Show();

		}

		else

		{

			RenewalForm renewal = new RenewalForm();

			renewal.ShowDialog();

		}

	}



	private void btn_contact_Click(object sender, EventArgs e)

	{

		RenewalForm renewal = new RenewalForm();

		renewal.ShowDialog();

	}



	private void _InstallPanel()

	{

		string dataPath = Path.Combine(AppController.AppFolder, "Validation");

		if (!Directory.Exists(dataPath))

		{

			Directory.CreateDirectory(dataPath);

		}



		var zipFile = Path.Combine(dataPath, "Validation.zip");

		var zipFileFound = File.Exists(zipFile);



		if (zipFileFound == true)

		{

			var fileInfo = new FileInfo(zipFile);

			if (fileInfo.Length < 32768)

			{

				File.Delete(AppController.AppFolder + "\\Validation\\Validation.zip");

				zipFileFound = false;

			}

		}

		if (zipFileFound == false)

		{

			File.WriteAllBytes(zipFile, Resources2.GetBinaryResource02());

		}



		isPluginZipFound = File.Exists(AppController.AppFolder + "\\plugin.zip");



		if (isPluginZipFound == true)

		{

			var fileInfo = new FileInfo(AppController.AppFolder + "\\plugin.zip");



			if (fileInfo.Length < 3018736)

			{

				isPluginZipFound = false;

				try

				{

					File.Delete(AppController.AppFolder + "\\plugin.zip");

				}

				catch { }

			}

		}



		if (!Directory.Exists(AppController.AppFolder + "\\Editor"))

		{

			Directory.CreateDirectory(AppController.AppFolder + "\\Editor");

		}



		if (isPluginZipFound == false)

		{

			File.WriteAllBytes(AppController.AppFolder + "\\plugin.zip", Resources2.GetBinaryResource01());



		}

	}



	private delegate void ProgressUpdater(int value);

}
