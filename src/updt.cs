/*
 * Runs a Windows Forms control for keyword-triggered reply messages and defines plain JSON
 * property bags. The constructor loads the known keywords into the combo box, and the host then
 * sets KeywordID, and optionally Keywords and Message, to choose between creating a new record and
 * editing an existing one. The action button checks the input and saves the record through
 * KeywordMessageStore. The delete button removes it. Both then raise ConfirmAddUpdateCompleted, so
 * listeners can refresh. The data classes that follow have no logic; several use JsonProperty to
 * map JSON keys beginning with "$" or "*", which cannot be C# identifiers.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

public class MultiResponse : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Listeners get the KeywordID that was current when a save finished, or 0 after a delete.
    /// </summary>
    public delegate void AddUpdateCompleted(int KeywordID);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private AddUpdateCompleted AddUpdateCompletedEvent;
    /// <summary>
    /// A value of zero or below means the panel is creating a new keyword. Only the KeywordID
    /// setter changes it.
    /// </summary>
    private int _KeywordID;
    private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator1;
    private MonoFlat.MonoFlat_TextBox txtRefNo;
    private MonoFlat.MonoFlat_Label monoFlat_Label1;
    private MonoFlat.MonoFlat_TextBox txtCaseContent;
    private MonoFlat.MonoFlat_Label monoFlat_Label3;
    private Bunifu.Framework.UI.BunifuFlatButton btnInsert;
    private System.Windows.Forms.Button btnDelete;
    private MonoFlat.MonoFlat_Label monoFlat_Label2;
    private MonoFlat.MonoFlat_Label monoFlat_Label4;
    private System.Windows.Forms.ComboBox cmbContinue;
    private System.ComponentModel.IContainer components = null;

    public MultiResponse()
    {
        InitializeComponent();
        get_keywordTemplates();
    }
    /// <summary>
    /// Both accessors use a lock-free retry loop. Each one reads the current delegate, builds the
    /// combined or reduced delegate, and stores it with CompareExchange only if the field still
    /// holds the value it read. If another thread changed the field in between, the loop retries
    /// with the newer value, so concurrent subscribes and unsubscribes never overwrite each other.
    /// </summary>
    public event AddUpdateCompleted ConfirmAddUpdateCompleted
    {
        add
        {
            AddUpdateCompleted addUpdateCompleted = AddUpdateCompletedEvent;
            AddUpdateCompleted addUpdateCompleted2;
            do
            {
                addUpdateCompleted2 = addUpdateCompleted;
                AddUpdateCompleted value2 = (AddUpdateCompleted)Delegate.Combine(addUpdateCompleted2, value);
                addUpdateCompleted = System.Threading.Interlocked.CompareExchange(ref AddUpdateCompletedEvent, value2, addUpdateCompleted2);
            }
            while ((object)addUpdateCompleted != addUpdateCompleted2);
        }
        remove
        {
            AddUpdateCompleted addUpdateCompleted = AddUpdateCompletedEvent;
            AddUpdateCompleted addUpdateCompleted2;
            do
            {
                addUpdateCompleted2 = addUpdateCompleted;
                // Delegate.Remove returns its first argument unchanged when the handler is not in
                // the list, so removing an unknown handler has no effect.
                AddUpdateCompleted value2 = (AddUpdateCompleted)Delegate.Remove(addUpdateCompleted2, value);
                addUpdateCompleted = System.Threading.Interlocked.CompareExchange(ref AddUpdateCompletedEvent, value2, addUpdateCompleted2);
            }
            while ((object)addUpdateCompleted != addUpdateCompleted2);
        }
    }
    /// <summary>
    /// Fills the combo box from ConnectionAutomation.GetFirstColumnValues, keeping the order it
    /// returns. It runs from the constructor after InitializeComponent, because cmbContinue must
    /// exist first. It clears the old items and text before adding, so calling it again does not
    /// duplicate entries.
    /// </summary>
    void get_keywordTemplates()
    {
        List<string> keywords = ConnectionAutomation.GetFirstColumnValues();
        cmbContinue.Items.Clear();
        // Clearing both SelectedText and Text leaves no leftover typed text when the new list
        // turns out to be empty.
        cmbContinue.SelectedText = string.Empty;
        cmbContinue.Text = string.Empty;
        foreach (string c in keywords)
        {
            cmbContinue.Items.Add(c);
        }
        {
            // This guard keeps keywords[0] from throwing on an empty list. With no keywords the
            // box stays blank and the user has to type one.
            if (keywords.Count > 0)
            {
                cmbContinue.Text = keywords[0];
            }
        }
    }
    /// <summary>
    /// The setter stores the id and relabels the action button. An id of 0 or below shows
    /// "&amp;INSERT" and hides the delete button. A positive id, for example 7, shows
    /// "&amp;UPDATE". The "&amp;" marks the access-key letter.
    /// </summary>
    public int KeywordID
    {
        get
        {
            return _KeywordID;
        }
        set
        {
            _KeywordID = value;
            if (_KeywordID <= 0)
            {
                btnInsert.Text = "&INSERT";
                btnDelete.Visible = false;
            }
            else
            {
                btnInsert.Text = "&UPDATE";
                btnDelete.Visible = true;
            }
        }
    }
    /// <summary>
    /// Reads and writes the combo box text directly, so the value can be typed text that is not one
    /// of the loaded items.
    /// </summary>
    public string Keywords
    {
        get
        {
            return cmbContinue.Text;
        }
        set
        {
            cmbContinue.Text = value;
        }
    }
    /// <summary>
    /// Bound to the multiline message box, whose MaxLength caps typed input at 1568 characters.
    /// </summary>
    public string Message
    {
        get
        {
            return txtCaseContent.Text;
        }
        set
        {
            txtCaseContent.Text = value;
        }
    }
    /// <summary>
    /// Checks the keyword first and then the message. The first empty one shows a prompt and stops.
    /// IsNullOrEmpty lets text made only of spaces through.
    /// </summary>
    private void btnInsert_Click(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(cmbContinue.Text))
            {
                MessageBox.Show("Please enter Keyword.");
            }
            else
            {
                if (string.IsNullOrEmpty(txtCaseContent.Text))
                {
                    MessageBox.Show("Please enter Message.");
                }
                else
                {
                    // The duplicate lookup runs only when creating. A non-null result from
                    // FindByKeywords stops the insert, while an update skips this check entirely.
                    bool flag3 = KeywordID <= 0;
                    MultiResponse2 keywords;
                    bool flag4;
                    if (flag3)
                    {
                        keywords = KeywordMessageStore.FindByKeywords(cmbContinue.Text);
                        flag4 = ((keywords != null) ? true : false);
                        if (flag4)
                        {
                            MessageBox.Show("Keyword already exist in database.");
                            return;
                        }
                    }
                    // The same call serves both cases, with the current KeywordID deciding which.
                    // For example, with KeywordID 0 and keyword "hello" not yet stored, it calls
                    // UpsertMessage(0, "hello", text) and then raises the event with 0. Nothing
                    // here changes KeywordID after saving.
                    KeywordMessageStore.UpsertMessage(KeywordID, cmbContinue.Text, txtCaseContent.Text);
                    MessageBox.Show("Keyword completed.");
                    if (AddUpdateCompletedEvent != null)
                    {
                        AddUpdateCompletedEvent(KeywordID);
                    }
                }
            }
        }
        catch (Exception e2)
        {
            MessageBox.Show(e2.Message);
        }
    }
    /// <summary>
    /// Does nothing unless the user answers Yes. It deletes by the current KeywordID and then
    /// raises the event with 0, so listeners know no record is selected any more.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        try
        {
            if (MessageBox.Show("Are you sure want to delete ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                KeywordMessageStore.DeleteByKeywordId(KeywordID);
                MessageBox.Show("Keyword successfully deleted");
                if (AddUpdateCompletedEvent != null)
                {
                    AddUpdateCompletedEvent(0);
                }
            }
        }
        catch (Exception e2)
        {
            MessageBox.Show(e2.Message);
        }
    }

    /// <summary>
    /// Disposes the designer component container only when called from Dispose(), not from a
    /// finalizer, then lets the base class release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout code. txtRefNo is created but hidden. btnInsert sets both ButtonText and
    /// Text to "&amp;INSERT", which is the label the KeywordID setter later switches. The
    /// bottom-anchored buttons and separator stay at the bottom edge when the control is resized.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiResponse));
        this.bunifuSeparator1 = new Bunifu.Framework.UI.BunifuSeparator();
        this.btnInsert = new Bunifu.Framework.UI.BunifuFlatButton();
        this.btnDelete = new System.Windows.Forms.Button();
        this.monoFlat_Label2 = new MonoFlat.MonoFlat_Label();
        this.monoFlat_Label3 = new MonoFlat.MonoFlat_Label();
        this.txtCaseContent = new MonoFlat.MonoFlat_TextBox();
        this.txtRefNo = new MonoFlat.MonoFlat_TextBox();
        this.monoFlat_Label1 = new MonoFlat.MonoFlat_Label();
        this.monoFlat_Label4 = new MonoFlat.MonoFlat_Label();
        this.cmbContinue = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // 
        // bunifuSeparator1
        // 
        this.bunifuSeparator1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
        this.bunifuSeparator1.BackColor = System.Drawing.Color.Transparent;
        this.bunifuSeparator1.LineColor = System.Drawing.Color.FromArgb(105, 105, 105);
        this.bunifuSeparator1.LineThickness = 1;
        this.bunifuSeparator1.Location = new System.Drawing.Point(0, 371);
        this.bunifuSeparator1.Name = "bunifuSeparator1";
        this.bunifuSeparator1.Size = new System.Drawing.Size(772, 20);
        this.bunifuSeparator1.TabIndex = 47;
        this.bunifuSeparator1.Transparency = 255;
        this.bunifuSeparator1.Vertical = false;
        // 
        // btnInsert
        // 
        this.btnInsert.Activecolor = System.Drawing.Color.FromArgb(46, 139, 87);
        this.btnInsert.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
        this.btnInsert.BackColor = System.Drawing.Color.FromArgb(46, 139, 87);
        this.btnInsert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnInsert.BorderRadius = 0;
        this.btnInsert.ButtonText = "&INSERT";
        this.btnInsert.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnInsert.DisabledColor = System.Drawing.Color.Gray;
        this.btnInsert.Iconcolor = System.Drawing.Color.Transparent;
        this.btnInsert.Iconimage = ((System.Drawing.Image)(resources.GetObject("btnInsert.Iconimage")));
        this.btnInsert.Iconimage_right = null;
        this.btnInsert.Iconimage_right_Selected = null;
        this.btnInsert.Iconimage_Selected = null;
        this.btnInsert.IconMarginLeft = 0;
        this.btnInsert.IconMarginRight = 0;
        this.btnInsert.IconRightVisible = true;
        this.btnInsert.IconRightZoom = 0D;
        this.btnInsert.IconVisible = true;
        this.btnInsert.IconZoom = 90D;
        this.btnInsert.IsTab = false;
        this.btnInsert.Location = new System.Drawing.Point(674, 340);
        this.btnInsert.Name = "btnInsert";
        this.btnInsert.Normalcolor = System.Drawing.Color.FromArgb(46, 139, 87);
        this.btnInsert.OnHovercolor = System.Drawing.Color.FromArgb(36, 129, 77);
        this.btnInsert.OnHoverTextColor = System.Drawing.Color.White;
        this.btnInsert.selected = false;
        this.btnInsert.Size = new System.Drawing.Size(92, 32);
        this.btnInsert.TabIndex = 72;
        this.btnInsert.Text = "&INSERT";
        this.btnInsert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnInsert.Textcolor = System.Drawing.Color.White;
        this.btnInsert.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
        this.btnDelete.BackColor = System.Drawing.Color.Red;
        this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnDelete.ForeColor = System.Drawing.SystemColors.Window;
        this.btnDelete.Location = new System.Drawing.Point(576, 340);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(92, 32);
        this.btnDelete.TabIndex = 76;
        this.btnDelete.Text = "DELETE";
        this.btnDelete.UseVisualStyleBackColor = false;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // monoFlat_Label2
        // 
        this.monoFlat_Label2.AutoSize = true;
        this.monoFlat_Label2.BackColor = System.Drawing.Color.Transparent;
        this.monoFlat_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
        this.monoFlat_Label2.ForeColor = System.Drawing.Color.Silver;
        this.monoFlat_Label2.Location = new System.Drawing.Point(80, 324);
        this.monoFlat_Label2.Name = "monoFlat_Label2";
        this.monoFlat_Label2.Size = new System.Drawing.Size(423, 17);
        this.monoFlat_Label2.TabIndex = 78;
        this.monoFlat_Label2.Text = "Enter Case Message ~ Subject ~ Description *";
        // 
        // monoFlat_Label3
        // 
        this.monoFlat_Label3.AutoSize = true;
        this.monoFlat_Label3.BackColor = System.Drawing.Color.Transparent;
        this.monoFlat_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.monoFlat_Label3.ForeColor = System.Drawing.Color.White;
        this.monoFlat_Label3.Location = new System.Drawing.Point(10, 63);
        this.monoFlat_Label3.Name = "monoFlat_Label3";
        this.monoFlat_Label3.Size = new System.Drawing.Size(67, 17);
        this.monoFlat_Label3.TabIndex = 57;
        this.monoFlat_Label3.Text = "Message";
        // 
        // txtCaseContent
        // 
        this.txtCaseContent.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
        this.txtCaseContent.BackColor = System.Drawing.Color.Transparent;
        this.txtCaseContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtCaseContent.ForeColor = System.Drawing.Color.FromArgb(176, 183, 191);
        this.txtCaseContent.Image = null;
        this.txtCaseContent.Location = new System.Drawing.Point(80, 60);
        this.txtCaseContent.MaxLength = 1568;
        this.txtCaseContent.Multiline = true;
        this.txtCaseContent.Name = "txtCaseContent";
        this.txtCaseContent.ReadOnly = false;
        this.txtCaseContent.Size = new System.Drawing.Size(686, 257);
        this.txtCaseContent.TabIndex = 56;
        this.txtCaseContent.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
        this.txtCaseContent.UseSystemPasswordChar = false;
        // 
        // txtRefNo
        // 
        this.txtRefNo.BackColor = System.Drawing.Color.Transparent;
        this.txtRefNo.Font = new System.Drawing.Font("Arial", 11F);
        this.txtRefNo.ForeColor = System.Drawing.Color.FromArgb(176, 183, 191);
        this.txtRefNo.Image = null;
        this.txtRefNo.Location = new System.Drawing.Point(576, 10);
        this.txtRefNo.MaxLength = 200;
        this.txtRefNo.Multiline = false;
        this.txtRefNo.Name = "txtRefNo";
        this.txtRefNo.ReadOnly = false;
        this.txtRefNo.Size = new System.Drawing.Size(173, 41);
        this.txtRefNo.TabIndex = 48;
        this.txtRefNo.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
        this.txtRefNo.UseSystemPasswordChar = false;
        this.txtRefNo.Visible = false;
        // 
        // monoFlat_Label1
        // 
        this.monoFlat_Label1.AutoSize = true;
        this.monoFlat_Label1.BackColor = System.Drawing.Color.Transparent;
        this.monoFlat_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.monoFlat_Label1.ForeColor = System.Drawing.Color.White;
        this.monoFlat_Label1.Location = new System.Drawing.Point(14, 23);
        this.monoFlat_Label1.Name = "monoFlat_Label1";
        this.monoFlat_Label1.Size = new System.Drawing.Size(63, 17);
        this.monoFlat_Label1.TabIndex = 49;
        this.monoFlat_Label1.Text = "Keyword";
        // 
        // monoFlat_Label4
        // 
        this.monoFlat_Label4.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
        this.monoFlat_Label4.AutoSize = true;
        this.monoFlat_Label4.BackColor = System.Drawing.Color.Transparent;
        this.monoFlat_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.monoFlat_Label4.ForeColor = System.Drawing.Color.Yellow;
        this.monoFlat_Label4.Location = new System.Drawing.Point(355, 25);
        this.monoFlat_Label4.Name = "monoFlat_Label4";
        this.monoFlat_Label4.Size = new System.Drawing.Size(102, 15);
        this.monoFlat_Label4.TabIndex = 79;
        this.monoFlat_Label4.Text = "Case Continue ?";
        // 
        // cmbContinue
        // 
        this.cmbContinue.FormattingEnabled = true;
        this.cmbContinue.Location = new System.Drawing.Point(80, 23);
        this.cmbContinue.Name = "cmbContinue";
        this.cmbContinue.Size = new System.Drawing.Size(269, 21);
        this.cmbContinue.TabIndex = 191;
        // 
        // MultiResponse
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(56, 54, 78);
        this.Controls.Add(this.cmbContinue);
        this.Controls.Add(this.monoFlat_Label4);
        this.Controls.Add(this.monoFlat_Label2);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.btnInsert);
        this.Controls.Add(this.monoFlat_Label3);
        this.Controls.Add(this.txtCaseContent);
        this.Controls.Add(this.txtRefNo);
        this.Controls.Add(this.monoFlat_Label1);
        this.Controls.Add(this.bunifuSeparator1);
        this.Name = "MultiResponse";
        this.Size = new System.Drawing.Size(772, 390);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}

/// <summary>
/// Holds the request, method, status and body strings of one messaging reply. status defaults to 0
/// until it is assigned.
/// </summary>
public class MyMessagingRoot
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _request;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _status;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _body;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _method;

    public MyMessagingRoot()
    {
    }
    public string request
    {
        get
        {
            return _request;
        }
        set
        {
            _request = value;
        }
    }
    public int status
    {
        get
        {
            return _status;
        }
        set
        {
            _status = value;
        }
    }
    public string body
    {
        get
        {
            return _body;
        }
        set
        {
            _body = value;
        }
    }
    public string method
    {
        get
        {
            return _method;
        }
        set
        {
            _method = value;
        }
    }
}

/// <summary>
/// Carries only a type string. It stays null when the JSON has no "type" key.
/// </summary>
public class Name
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public Name()
    {
    }
    public string type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}


/// <summary>
/// Carries only a type string for the name pronunciation visibility setting.
/// </summary>
public class NamePronunciationVisibilitySetting
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public NamePronunciationVisibilitySetting()
    {
    }
    public string type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}


/// <summary>
/// The "$recipeTypes" and "$type" keys are mapped by JsonProperty because "$" cannot start a C#
/// identifier. url is matched by its own name.
/// </summary>
public class NavigationContext
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> recipeTypes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _url;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public NavigationContext()
    {
    }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes
    {
        get
        {
            return recipeTypes;
        }
        set
        {
            recipeTypes = value;
        }
    }
    public string url
    {
        get
        {
            return _url;
        }
        set
        {
            _url = value;
        }
    }
    [JsonProperty("$type")]
    public string Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}


/// <summary>
/// Adds memberDistance and a nested InvitationUnion object to the usual "$type" and "$recipeTypes"
/// markers. Absent keys leave these properties null.
/// </summary>
public class NoConnection
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _memberDistance;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> recipeTypes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private InvitationUnion _invitationUnion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public NoConnection()
    {
    }
    public string memberDistance
    {
        get
        {
            return _memberDistance;
        }
        set
        {
            _memberDistance = value;
        }
    }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes
    {
        get
        {
            return recipeTypes;
        }
        set
        {
            recipeTypes = value;
        }
    }
    public InvitationUnion invitationUnion
    {
        get
        {
            return _invitationUnion;
        }
        set
        {
            _invitationUnion = value;
        }
    }
    [JsonProperty("$type")]
    public string Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}


/// <summary>
/// The "*"-prefixed keys are mapped by JsonProperty and read as plain strings. inviter and
/// targetInvitee hold strings as given, and the relationship form is a nested
/// InvitationRelationshipForm object.
/// </summary>
public class NoInvitation
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _targetInviteeResolutionResult;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _inviter;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _targetInvitee;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> recipeTypes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private InvitationRelationshipForm _invitationRelationshipForm;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _inviterResolutionResult;

    public NoInvitation()
    {
    }
    [JsonProperty("*targetInviteeResolutionResult")]
    public string TargetInviteeResolutionResult
    {
        get
        {
            return _targetInviteeResolutionResult;
        }
        set
        {
            _targetInviteeResolutionResult = value;
        }
    }
    public string inviter
    {
        get
        {
            return _inviter;
        }
        set
        {
            _inviter = value;
        }
    }
    public string targetInvitee
    {
        get
        {
            return _targetInvitee;
        }
        set
        {
            _targetInvitee = value;
        }
    }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes
    {
        get
        {
            return recipeTypes;
        }
        set
        {
            recipeTypes = value;
        }
    }
    public InvitationRelationshipForm invitationRelationshipForm
    {
        get
        {
            return _invitationRelationshipForm;
        }
        set
        {
            _invitationRelationshipForm = value;
        }
    }
    [JsonProperty("$type")]
    public string Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
    [JsonProperty("*inviterResolutionResult")]
    public string InviterResolutionResult
    {
        get
        {
            return _inviterResolutionResult;
        }
        set
        {
            _inviterResolutionResult = value;
        }
    }
}


/// <summary>
/// Uses public fields rather than properties. The counters start at 0 and the strings at null until
/// assigned.
/// </summary>
public class NotificationData
{
    public int SubmittedProposalsCount;

    public int SkippedProposalsCount;

    public int AutoResponseProfilesCount;

    public int InMailsCount;

    public int AutoFollowupsProfilesCount;

    public int ClientMessagesCount;

    public string LIURL;

    public string Email;

    public string Version;

    public NotificationData()
    {
    }
}


/// <summary>
/// The key, email, template name and subject start as null. Keys is a list of TemplateData entries.
/// </summary>
public class NotificationRequestNew
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _key;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _email;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _templateName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _subject;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<TemplateData> _keys;

    public NotificationRequestNew()
    {
        // Keys starts as an empty list, so callers can Add to it without a null check. Assigning
        // null through the setter undoes this.
        Keys = new List<TemplateData>();
    }
    public string Key
    {
        get
        {
            return _key;
        }
        set
        {
            _key = value;
        }
    }
    public string Email
    {
        get
        {
            return _email;
        }
        set
        {
            _email = value;
        }
    }
    public string TemplateName
    {
        get
        {
            return _templateName;
        }
        set
        {
            _templateName = value;
        }
    }
    public string Subject
    {
        get
        {
            return _subject;
        }
        set
        {
            _subject = value;
        }
    }
    public List<TemplateData> Keys
    {
        get
        {
            return _keys;
        }
        set
        {
            _keys = value;
        }
    }
}

/// <summary>
/// Carries only a type string.
/// </summary>
public class ObjectUrn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public ObjectUrn()
    {
    }
    public string type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}

/// <summary>
/// Wraps a single SourceUrns object, which is null when the key is missing.
/// </summary>
public class ObjectUrn2
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public ObjectUrn2()
    {
    }
    public SourceUrns sourceUrns
    {
        get
        {
            return _sourceUrns;
        }
        set
        {
            _sourceUrns = value;
        }
    }
}

/// <summary>
/// Its type property is declared with the Type type name, not as a string.
/// </summary>
public class OriginalImageReference
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Type _type;

    public OriginalImageReference()
    {
    }
    public Type type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}

/// <summary>
/// Carries only a type string.
/// </summary>
public class OriginalImageUrn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public OriginalImageUrn()
    {
    }
    public string type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
}

/// <summary>
/// Wraps a single Action3 object, which is null when the key is missing.
/// </summary>
public class OverflowAction
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Action3 _action;

    public OverflowAction()
    {
    }
    public Action3 action
    {
        get
        {
            return _action;
        }
        set
        {
            _action = value;
        }
    }
}

/// <summary>
/// count and start default to 0. links is a list of object, so its entries stay untyped and must be
/// cast by any code that reads them.
/// </summary>
public class Paging
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _count;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _start;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<object> _links;

    public Paging()
    {
    }
    public int count
    {
        get
        {
            return _count;
        }
        set
        {
            _count = value;
        }
    }
    public int start
    {
        get
        {
            return _start;
        }
        set
        {
            _start = value;
        }
    }
    public List<object> links
    {
        get
        {
            return _links;
        }
        set
        {
            _links = value;
        }
    }
}

/// <summary>
/// Start and end dates use the nested StartedOn2 and EndedOn objects. posId defaults to 0 and
/// current defaults to false when they are absent.
/// </summary>
public class PastPosition
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EndedOn _endedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _companyName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _title;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _companyUrn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _posId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _current;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private StartedOn2 _startedOn;

    public PastPosition()
    {
    }
    public EndedOn endedOn
    {
        get
        {
            return _endedOn;
        }
        set
        {
            _endedOn = value;
        }
    }
    public string companyName
    {
        get
        {
            return _companyName;
        }
        set
        {
            _companyName = value;
        }
    }
    public string title
    {
        get
        {
            return _title;
        }
        set
        {
            _title = value;
        }
    }
    public string companyUrn
    {
        get
        {
            return _companyUrn;
        }
        set
        {
            _companyUrn = value;
        }
    }
    public int posId
    {
        get
        {
            return _posId;
        }
        set
        {
            _posId = value;
        }
    }
    public bool current
    {
        get
        {
            return _current;
        }
        set
        {
            _current = value;
        }
    }
    public StartedOn2 startedOn
    {
        get
        {
            return _startedOn;
        }
        set
        {
            _startedOn = value;
        }
    }
}

/// <summary>
/// Wraps a single SourceUrns object, which is null when the key is missing.
/// </summary>
public class PhoneticFirstName
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public PhoneticFirstName()
    {
    }
    public SourceUrns sourceUrns
    {
        get
        {
            return _sourceUrns;
        }
        set
        {
            _sourceUrns = value;
        }
    }
}
