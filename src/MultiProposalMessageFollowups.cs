/*
 * A Windows Forms user control with a multiline message box, a delay spinner, hidden order, unit
 * and condition lists, an option check box, and save and delete buttons. Setting KeywordID sets
 * the save button's caption and may hide delete. Message reads and writes the text box directly.
 * The constructor builds all controls before any property can touch them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using MonoFlat;

public class MultiProposalMessageFollowups : global::System.Windows.Forms.UserControl
{
    /// <summary>
    /// The completion event hands back an int keyword id.
    /// </summary>
    public delegate void AddUpdateCompleted(int KeywordID);

    private int keywordId;

    private global::Bunifu.Framework.UI.BunifuSeparator separator;

    private global::MonoFlat.MonoFlat_TextBox messageTextBox;

    private global::MonoFlat.MonoFlat_Label messageLabel;

    private global::Bunifu.Framework.UI.BunifuFlatButton saveButton;

    private global::System.Windows.Forms.Button deleteButton;

    private global::MonoFlat.MonoFlat_Label hintLabel;

    private global::MonoFlat.MonoFlat_Label orderLabel;

    private global::MonoFlat.MonoFlat_Label delayLabel;

    private global::System.Windows.Forms.ComboBox delayUnitComboBox;

    private global::System.Windows.Forms.NumericUpDown delayNumericUpDown;

    private global::System.Windows.Forms.ComboBox orderComboBox;

    private global::System.Windows.Forms.ComboBox conditionComboBox;

    private global::MonoFlat.MonoFlat_Label conditionLabel;

    private global::MonoFlat.MonoFlat_CheckBox optionCheckBox;

    private global::MonoFlat.MonoFlat_Label optionLabel;

    private global::System.ComponentModel.IContainer components = null;

    public event global::MultiProposalMessageFollowups.AddUpdateCompleted ConfirmAddUpdateCompleted;

    public MultiProposalMessageFollowups()
    {
        // This must run first, because KeywordID and Message dereference the controls it creates.
        this.InitializeComponent();
        this.InitializeState();
    }

    private void InitializeState()
    {
    }

    public int KeywordID
    {
        get
        {
            return this.keywordId;
        }
        set
        {
            this.keywordId = value;
            // At zero or below, for example KeywordID = 0, the button keeps its starting caption
            // and delete is hidden. A positive id only swaps the caption.
            if (this.keywordId <= 0)
            {
                this.saveButton.Text = global::StringTable.Lookup(-61988131);
                this.deleteButton.Visible = false;
                return;
            }
            this.saveButton.Text = global::StringTable.Lookup(-61986201);
        }
    }

    public string Message
    {
        get
        {
            return this.messageTextBox.Text;
        }
        set
        {
            this.messageTextBox.Text = value;
        }
    }

    /// <summary>
    /// Saves the proposals follow-up of the current account: the delay number is the template
    /// name, which the follow-up worker reads as the age threshold, the unit list gives the
    /// AppController.TimeUnit, the condition list the AppController.ClientFilter, the option the
    /// auto-connect flag and the order list the category. Seniority starts empty, since the worker
    /// splits it. KeywordID chooses insert or update, and listeners then get the KeywordID, as in
    /// the keyword reply editor.
    /// </summary>
    private void SaveButton_Click(object sender, global::System.EventArgs e)
    {
        try
        {
            global::TemplateRepository.SaveTemplate(new global::AutoFollowUpTemplate
            {
                PersonalMessageTemplateID = this.KeywordID,
                AccountID = global::AppController.Counter,
                Type = global::System.Convert.ToInt32(global::AppController.ProposalKind.Proposals),
                TemplateName = this.delayNumericUpDown.Value.ToString(),
                Duration = this.delayUnitComboBox.SelectedIndex,
                ClientType = this.conditionComboBox.SelectedIndex,
                AutoConnect = this.optionCheckBox.Checked,
                CategoryID = this.orderComboBox.SelectedIndex,
                Message = this.messageTextBox.Text,
                Seniority = string.Empty
            });
            global::System.Windows.Forms.MessageBox.Show("Follow-up completed.");
            if (this.ConfirmAddUpdateCompleted != null)
            {
                this.ConfirmAddUpdateCompleted(this.KeywordID);
            }
        }
        catch (global::System.Exception ex)
        {
            global::System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Does nothing unless the user answers Yes; then deletes the template with the current
    /// KeywordID and gives listeners 0.
    /// </summary>
    private void DeleteButton_Click(object sender, global::System.EventArgs e)
    {
        try
        {
            if (global::System.Windows.Forms.MessageBox.Show("Are you sure want to delete ?", "Confirmation", global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question) == global::System.Windows.Forms.DialogResult.Yes)
            {
                global::TemplateRepository.DeleteTemplate(this.KeywordID);
                global::System.Windows.Forms.MessageBox.Show("Follow-up successfully deleted");
                if (this.ConfirmAddUpdateCompleted != null)
                {
                    this.ConfirmAddUpdateCompleted(0);
                }
            }
        }
        catch (global::System.Exception ex)
        {
            global::System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here, and base.Dispose releases the child
        // controls.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The spinner is wrapped in BeginInit/EndInit so that Maximum 1000 and Value 1 apply together,
    /// and it starts disabled.
    /// </summary>
    private void InitializeComponent()
    {
        global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::MultiProposalMessageFollowups));
        this.separator = new global::Bunifu.Framework.UI.BunifuSeparator();
        this.saveButton = new global::Bunifu.Framework.UI.BunifuFlatButton();
        this.deleteButton = new global::System.Windows.Forms.Button();
        this.hintLabel = new global::MonoFlat.MonoFlat_Label();
        this.messageLabel = new global::MonoFlat.MonoFlat_Label();
        this.messageTextBox = new global::MonoFlat.MonoFlat_TextBox();
        this.orderLabel = new global::MonoFlat.MonoFlat_Label();
        this.delayLabel = new global::MonoFlat.MonoFlat_Label();
        this.delayUnitComboBox = new global::System.Windows.Forms.ComboBox();
        this.delayNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
        this.orderComboBox = new global::System.Windows.Forms.ComboBox();
        this.conditionComboBox = new global::System.Windows.Forms.ComboBox();
        this.conditionLabel = new global::MonoFlat.MonoFlat_Label();
        this.optionCheckBox = new global::MonoFlat.MonoFlat_CheckBox();
        this.optionLabel = new global::MonoFlat.MonoFlat_Label();
        ((global::System.ComponentModel.ISupportInitialize)this.delayNumericUpDown).BeginInit();
        this.SuspendLayout();
        this.separator.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        this.separator.BackColor = global::System.Drawing.Color.Transparent;
        this.separator.LineColor = global::System.Drawing.Color.FromArgb(105, 105, 105);
        this.separator.LineThickness = 1;
        this.separator.Location = new global::System.Drawing.Point(0, 469);
        this.separator.Name = global::StringTable.Lookup(-61986007);
        this.separator.Size = new global::System.Drawing.Size(772, 20);
        this.separator.TabIndex = 47;
        this.separator.Transparency = 255;
        this.separator.Vertical = false;
        this.saveButton.Activecolor = global::System.Drawing.Color.FromArgb(46, 139, 87);
        this.saveButton.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
        this.saveButton.BackColor = global::System.Drawing.Color.FromArgb(46, 139, 87);
        this.saveButton.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
        this.saveButton.BorderRadius = 0;
        this.saveButton.ButtonText = global::StringTable.Lookup(-61988131);
        this.saveButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
        this.saveButton.DisabledColor = global::System.Drawing.Color.Gray;
        this.saveButton.Iconcolor = global::System.Drawing.Color.Transparent;
        this.saveButton.Iconimage = (global::System.Drawing.Image)componentResourceManager.GetObject(global::StringTable.Lookup(-61992669));
        this.saveButton.Iconimage_right = null;
        this.saveButton.Iconimage_right_Selected = null;
        this.saveButton.Iconimage_Selected = null;
        this.saveButton.IconMarginLeft = 0;
        this.saveButton.IconMarginRight = 0;
        this.saveButton.IconRightVisible = true;
        this.saveButton.IconRightZoom = 0.0;
        this.saveButton.IconVisible = true;
        this.saveButton.IconZoom = 90.0;
        this.saveButton.IsTab = false;
        this.saveButton.Location = new global::System.Drawing.Point(674, 438);
        this.saveButton.Name = global::StringTable.Lookup(-61989157);
        this.saveButton.Normalcolor = global::System.Drawing.Color.FromArgb(46, 139, 87);
        this.saveButton.OnHovercolor = global::System.Drawing.Color.FromArgb(36, 129, 77);
        this.saveButton.OnHoverTextColor = global::System.Drawing.Color.White;
        this.saveButton.selected = false;
        this.saveButton.Size = new global::System.Drawing.Size(92, 32);
        this.saveButton.TabIndex = 72;
        this.saveButton.Text = global::StringTable.Lookup(-61988131);
        this.saveButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        this.saveButton.Textcolor = global::System.Drawing.Color.White;
        this.saveButton.TextFont = new global::System.Drawing.Font(global::StringTable.Lookup(-61989171), 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
        this.saveButton.Click += new global::System.EventHandler(this.SaveButton_Click);
        this.deleteButton.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
        this.deleteButton.BackColor = global::System.Drawing.Color.Red;
        this.deleteButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
        this.deleteButton.ForeColor = global::System.Drawing.SystemColors.Window;
        this.deleteButton.Location = new global::System.Drawing.Point(576, 438);
        this.deleteButton.Name = global::StringTable.Lookup(-61987434);
        this.deleteButton.Size = new global::System.Drawing.Size(92, 32);
        this.deleteButton.TabIndex = 76;
        this.deleteButton.Text = global::StringTable.Lookup(-61990856);
        this.deleteButton.UseVisualStyleBackColor = false;
        this.deleteButton.Click += new global::System.EventHandler(this.DeleteButton_Click);
        this.hintLabel.AutoSize = true;
        this.hintLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.hintLabel.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61946353), 10f, global::System.Drawing.FontStyle.Bold);
        this.hintLabel.ForeColor = global::System.Drawing.Color.Silver;
        this.hintLabel.Location = new global::System.Drawing.Point(80, 430);
        this.hintLabel.Name = global::StringTable.Lookup(-61989083);
        this.hintLabel.Size = new global::System.Drawing.Size(423, 17);
        this.hintLabel.TabIndex = 78;
        this.hintLabel.Text = global::StringTable.Lookup(-61986622);
        this.messageLabel.AutoSize = true;
        this.messageLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.messageLabel.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61946353), 9f);
        this.messageLabel.ForeColor = global::System.Drawing.Color.White;
        this.messageLabel.Location = new global::System.Drawing.Point(7, 172);
        this.messageLabel.Name = global::StringTable.Lookup(-61945910);
        this.messageLabel.Size = new global::System.Drawing.Size(67, 17);
        this.messageLabel.TabIndex = 57;
        this.messageLabel.Text = global::StringTable.Lookup(-61985502);
        this.messageTextBox.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        this.messageTextBox.BackColor = global::System.Drawing.Color.Transparent;
        this.messageTextBox.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61989171), 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
        this.messageTextBox.ForeColor = global::System.Drawing.Color.FromArgb(176, 183, 191);
        this.messageTextBox.Image = null;
        this.messageTextBox.Location = new global::System.Drawing.Point(80, 172);
        this.messageTextBox.MaxLength = 1568;
        this.messageTextBox.Multiline = true;
        this.messageTextBox.Name = global::StringTable.Lookup(-61986112);
        this.messageTextBox.ReadOnly = false;
        this.messageTextBox.Size = new global::System.Drawing.Size(686, 255);
        this.messageTextBox.TabIndex = 56;
        this.messageTextBox.TextAlignment = global::System.Windows.Forms.HorizontalAlignment.Left;
        this.messageTextBox.UseSystemPasswordChar = false;
        this.orderLabel.AutoSize = true;
        this.orderLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.orderLabel.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61946353), 9f);
        this.orderLabel.ForeColor = global::System.Drawing.Color.White;
        this.orderLabel.Location = new global::System.Drawing.Point(10, 27);
        this.orderLabel.Name = global::StringTable.Lookup(-61989331);
        this.orderLabel.Size = new global::System.Drawing.Size(64, 17);
        this.orderLabel.TabIndex = 79;
        this.orderLabel.Text = global::StringTable.Lookup(-61983769);
        this.delayLabel.AutoSize = true;
        this.delayLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.delayLabel.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61946353), 9f);
        this.delayLabel.ForeColor = global::System.Drawing.Color.White;
        this.delayLabel.Location = new global::System.Drawing.Point(33, 62);
        this.delayLabel.Name = global::StringTable.Lookup(-61946310);
        this.delayLabel.Size = new global::System.Drawing.Size(41, 17);
        this.delayLabel.TabIndex = 238;
        this.delayLabel.Text = global::StringTable.Lookup(-61983849);
        this.delayUnitComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.delayUnitComboBox.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61989171), 8f);
        this.delayUnitComboBox.FormattingEnabled = true;
        this.delayUnitComboBox.Items.AddRange(new object[]
        {
            global::StringTable.Lookup(-61989646),
            global::StringTable.Lookup(-61974385)
        });
        this.delayUnitComboBox.Location = new global::System.Drawing.Point(137, 62);
        this.delayUnitComboBox.Name = global::StringTable.Lookup(-61987035);
        this.delayUnitComboBox.Size = new global::System.Drawing.Size(60, 21);
        this.delayUnitComboBox.TabIndex = 239;
        this.delayUnitComboBox.Visible = false;
        this.delayNumericUpDown.Enabled = false;
        this.delayNumericUpDown.Location = new global::System.Drawing.Point(83, 62);
        this.delayNumericUpDown.Maximum = new decimal(new int[]
        {
            1000,
            0,
            0,
            0
        });
        this.delayNumericUpDown.Name = global::StringTable.Lookup(-61983846);
        this.delayNumericUpDown.Size = new global::System.Drawing.Size(48, 20);
        this.delayNumericUpDown.TabIndex = 240;
        this.delayNumericUpDown.Value = new decimal(new int[]
        {
            1,
            0,
            0,
            0
        });
        this.orderComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.orderComboBox.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61989171), 8f);
        this.orderComboBox.FormattingEnabled = true;
        this.orderComboBox.Items.AddRange(new object[]
        {
            global::StringTable.Lookup(-61980631),
            global::StringTable.Lookup(-61980193),
            global::StringTable.Lookup(-61983819),
            global::StringTable.Lookup(-61983813),
            global::StringTable.Lookup(-61983839),
            global::StringTable.Lookup(-61983913),
            global::StringTable.Lookup(-61983907),
            global::StringTable.Lookup(-61983933),
            global::StringTable.Lookup(-61983927)
        });
        this.orderComboBox.Location = new global::System.Drawing.Point(83, 27);
        this.orderComboBox.Name = global::StringTable.Lookup(-61983874);
        this.orderComboBox.Size = new global::System.Drawing.Size(60, 21);
        this.orderComboBox.TabIndex = 241;
        this.orderComboBox.Visible = false;
        this.conditionComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.conditionComboBox.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61989171), 8f);
        this.conditionComboBox.FormattingEnabled = true;
        this.conditionComboBox.Items.AddRange(new object[]
        {
            global::StringTable.Lookup(-61989739),
            global::StringTable.Lookup(-61989757),
            global::StringTable.Lookup(-61989698)
        });
        this.conditionComboBox.Location = new global::System.Drawing.Point(83, 103);
        this.conditionComboBox.Name = global::StringTable.Lookup(-61983892);
        this.conditionComboBox.Size = new global::System.Drawing.Size(150, 21);
        this.conditionComboBox.TabIndex = 243;
        this.conditionComboBox.Visible = false;
        this.conditionLabel.AutoSize = true;
        this.conditionLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.conditionLabel.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61946353), 9f);
        this.conditionLabel.ForeColor = global::System.Drawing.Color.White;
        this.conditionLabel.Location = new global::System.Drawing.Point(-2, 103);
        this.conditionLabel.Name = global::StringTable.Lookup(-61989820);
        this.conditionLabel.Size = new global::System.Drawing.Size(76, 17);
        this.conditionLabel.TabIndex = 242;
        this.conditionLabel.Text = global::StringTable.Lookup(-61989762);
        this.optionCheckBox.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
        this.optionCheckBox.Checked = false;
        this.optionCheckBox.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61989171), 9f);
        this.optionCheckBox.Location = new global::System.Drawing.Point(83, 141);
        this.optionCheckBox.Name = global::StringTable.Lookup(-61989781);
        this.optionCheckBox.Size = new global::System.Drawing.Size(170, 16);
        this.optionCheckBox.TabIndex = 244;
        this.optionCheckBox.Text = global::StringTable.Lookup(-61983976);
        this.optionLabel.AutoSize = true;
        this.optionLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.optionLabel.Font = new global::System.Drawing.Font(global::StringTable.Lookup(-61946353), 9f);
        this.optionLabel.ForeColor = global::System.Drawing.Color.White;
        this.optionLabel.Location = new global::System.Drawing.Point(3, 140);
        this.optionLabel.Name = global::StringTable.Lookup(-61986691);
        this.optionLabel.Size = new global::System.Drawing.Size(63, 17);
        this.optionLabel.TabIndex = 245;
        this.optionLabel.Text = global::StringTable.Lookup(-61983944);
        this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = global::System.Drawing.Color.FromArgb(56, 54, 78);
        this.Controls.Add(this.optionLabel);
        this.Controls.Add(this.optionCheckBox);
        this.Controls.Add(this.conditionComboBox);
        this.Controls.Add(this.conditionLabel);
        this.Controls.Add(this.orderComboBox);
        this.Controls.Add(this.delayNumericUpDown);
        this.Controls.Add(this.delayUnitComboBox);
        this.Controls.Add(this.delayLabel);
        this.Controls.Add(this.orderLabel);
        this.Controls.Add(this.hintLabel);
        this.Controls.Add(this.deleteButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.messageTextBox);
        this.Controls.Add(this.separator);
        this.Name = global::StringTable.Lookup(-61983959);
        this.Size = new global::System.Drawing.Size(772, 488);
        ((global::System.ComponentModel.ISupportInitialize)this.delayNumericUpDown).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
