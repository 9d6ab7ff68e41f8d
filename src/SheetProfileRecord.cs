/*
 * Maps one row of the tblSheetProfiles table in SQLite's main database, a profile taken from a
 * spreadsheet, to an object that LINQ to SQL can query, insert and update. Each column has a
 * backing field and a property whose ColumnAttribute names the column, its storage field and its
 * type. Setters skip unchanged values, then call the Changing hook, raise PropertyChanging, store,
 * raise PropertyChanged and call the Changed hook, in that order. The one exception is
 * InvitationStatusID, which raises the two events without calling any hooks. Implementing
 * INotifyPropertyChanging lets a tracking DataContext copy original values only when a row is
 * first changed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq.Expressions;

[global::System.Data.Linq.Mapping.TableAttribute(Name="main.tblSheetProfiles")]
internal sealed partial class SheetProfileRecord : INotifyPropertyChanging, INotifyPropertyChanged
{
    
    /// <summary>
    /// Backing field for the database-generated primary key.
    /// </summary>
    private int _profileID;
    
    private string _source;
    
    private string _title;
    
    private string _jobType;
    
    private string _firstName;
    
    private string _lastName;
    
    private string _profileURL;
    
    private string _profileLocation;

    /// <summary>
    /// Integer link to a proposal; no association is mapped, so it is saved and loaded as a bare
    /// number, and a new record saves 0.
    /// </summary>
    private int _proposalID;
    
    private string _proposalURL;
    
    /// <summary>
    /// Date and time are held as two separate strings, so ordering by both means ordering by
    /// ProposalDate text first and then ProposalTime text.
    /// </summary>
    private string _proposalDate;
    
    private string _proposalTime;
    
    /// <summary>
    /// This and the other bool flags start as false on a new record and are saved that way unless a
    /// setter changes them.
    /// </summary>
    private bool _isProcessed;
    
    private bool _isServerNotified;
    
    private bool _isUploaded;
    
    /// <summary>
    /// An int counter that can't be null; a new record saves 0.
    /// </summary>
    private int _triesCount;

    /// <summary>
    /// This backing field is public, so code can read or write it without the property; a direct
    /// write raises none of the change events.
    /// </summary>
    public int _invitationStatusID;

    /// <summary>
    /// Stored as free text rather than a bool or an int, so its content is whatever string the
    /// setter is given.
    /// </summary>
    private string _connected;
    
    /// <summary>
    /// One shared instance serves every PropertyChanging event from every record; its empty name
    /// means the event does not say which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
    /// <summary>
    /// OnCreated runs on every construction, including each row LINQ to SQL builds from query
    /// results.
    /// </summary>
    public SheetProfileRecord()
    {
        OnCreated();
    }
    
    /// <summary>
    /// The database assigns this key on insert (IsDbGenerated), and AutoSync.OnInsert tells LINQ to
    /// SQL to read the assigned value back into the property after SubmitChanges.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileID", Name="ProfileID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public int ProfileID
    {
        get
        {
            return this._profileID;
        }
        set
        {
            // The equality guard means that assigning the current value raises no events, so the
            // tracker never marks the row as changed by a no-op set.
            if ((this._profileID != value))
            {
                // The Changing hook and PropertyChanging both run while the old value is still in
                // the field, so a tracking DataContext can copy it before the store.
                this.OnProfileIDChanging(value);
                this.RaisePropertyChanging();
                this._profileID = value;
                this.RaisePropertyChanged("ProfileID");
                this.OnProfileIDChanged();
            }
        }
    }
    
    /// <summary>
    /// SQLite gives NVARCHAR(50) text affinity but does not enforce the length, so a longer source
    /// string is stored whole.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_source", Name="Source", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Source
    {
        get
        {
            return this._source;
        }
        set
        {
            // String != compares contents, so the same text from a new spreadsheet read raises no
            // events.
            if ((this._source != value))
            {
                this.OnSourceChanging(value);
                this.RaisePropertyChanging();
                this._source = value;
                this.RaisePropertyChanged("Source");
                this.OnSourceChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", Name="Title", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Title
    {
        get
        {
            return this._title;
        }
        set
        {
            if ((this._title != value))
            {
                this.OnTitleChanging(value);
                this.RaisePropertyChanging();
                this._title = value;
                this.RaisePropertyChanged("Title");
                this.OnTitleChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobType", Name="JobType", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string JobType
    {
        get
        {
            return this._jobType;
        }
        set
        {
            if ((this._jobType != value))
            {
                this.OnJobTypeChanging(value);
                this.RaisePropertyChanging();
                this._jobType = value;
                this.RaisePropertyChanged("JobType");
                this.OnJobTypeChanged();
            }
        }
    }
    
    /// <summary>
    /// CanBeNull=false declares the column non-null in the mapping, but the setter accepts null
    /// without any check.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_firstName", Name="FirstName", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string FirstName
    {
        get
        {
            return this._firstName;
        }
        set
        {
            if ((this._firstName != value))
            {
                this.OnFirstNameChanging(value);
                this.RaisePropertyChanging();
                this._firstName = value;
                this.RaisePropertyChanged("FirstName");
                this.OnFirstNameChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastName", Name="LastName", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string LastName
    {
        get
        {
            return this._lastName;
        }
        set
        {
            if ((this._lastName != value))
            {
                this.OnLastNameChanging(value);
                this.RaisePropertyChanging();
                this._lastName = value;
                this.RaisePropertyChanged("LastName");
                this.OnLastNameChanged();
            }
        }
    }
    
    /// <summary>
    /// As with Source, the 150 in NVARCHAR(150) is not enforced by SQLite.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileURL", Name="ProfileURL", DbType="NVARCHAR(150)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ProfileURL
    {
        get
        {
            return this._profileURL;
        }
        set
        {
            if ((this._profileURL != value))
            {
                this.OnProfileURLChanging(value);
                this.RaisePropertyChanging();
                this._profileURL = value;
                this.RaisePropertyChanged("ProfileURL");
                this.OnProfileURLChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileLocation", Name="ProfileLocation", DbType="NVARCHAR(150)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ProfileLocation
    {
        get
        {
            return this._profileLocation;
        }
        set
        {
            if ((this._profileLocation != value))
            {
                this.OnProfileLocationChanging(value);
                this.RaisePropertyChanging();
                this._profileLocation = value;
                this.RaisePropertyChanged("ProfileLocation");
                this.OnProfileLocationChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proposalURL", Name="ProposalURL", DbType="NVARCHAR(150)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ProposalURL
    {
        get
        {
            return this._proposalURL;
        }
        set
        {
            if ((this._proposalURL != value))
            {
                this.OnProposalURLChanging(value);
                this.RaisePropertyChanging();
                this._proposalURL = value;
                this.RaisePropertyChanged("ProposalURL");
                this.OnProposalURLChanged();
            }
        }
    }
    
    /// <summary>
    /// Kept as text, so comparisons work by character: "9" sorts after "10" because '9' is greater
    /// than '1'.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proposalDate", Name="ProposalDate", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ProposalDate
    {
        get
        {
            return this._proposalDate;
        }
        set
        {
            if ((this._proposalDate != value))
            {
                this.OnProposalDateChanging(value);
                this.RaisePropertyChanging();
                this._proposalDate = value;
                this.RaisePropertyChanged("ProposalDate");
                this.OnProposalDateChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proposalTime", Name="ProposalTime", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ProposalTime
    {
        get
        {
            return this._proposalTime;
        }
        set
        {
            if ((this._proposalTime != value))
            {
                this.OnProposalTimeChanging(value);
                this.RaisePropertyChanging();
                this._proposalTime = value;
                this.RaisePropertyChanged("ProposalTime");
                this.OnProposalTimeChanged();
            }
        }
    }
    
    /// <summary>
    /// SQLite has no boolean storage class; the column holds 0 or 1 and LINQ to SQL converts it to
    /// false or true.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isProcessed", Name="IsProcessed", DbType="BOOLEAN", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsProcessed
    {
        get
        {
            return this._isProcessed;
        }
        set
        {
            if ((this._isProcessed != value))
            {
                this.OnIsProcessedChanging(value);
                this.RaisePropertyChanging();
                this._isProcessed = value;
                this.RaisePropertyChanged("IsProcessed");
                this.OnIsProcessedChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUploaded", Name="IsUploaded", DbType="BOOLEAN", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsUploaded
    {
        get
        {
            return this._isUploaded;
        }
        set
        {
            if ((this._isUploaded != value))
            {
                this.OnIsUploadedChanging(value);
                this.RaisePropertyChanging();
                this._isUploaded = value;
                this.RaisePropertyChanged("IsUploaded");
                this.OnIsUploadedChanged();
            }
        }
    }
    
    /// <summary>
    /// Kept in its own column, separate from IsUploaded; either flag can be true while the other is
    /// false.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isServerNotified", Name="IsServerNotified", DbType="BOOLEAN", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsServerNotified
    {
        get
        {
            return this._isServerNotified;
        }
        set
        {
            if ((this._isServerNotified != value))
            {
                this.OnIsServerNotifiedChanging(value);
                this.RaisePropertyChanging();
                this._isServerNotified = value;
                this.RaisePropertyChanged("IsServerNotified");
                this.OnIsServerNotifiedChanged();
            }
        }
    }
    
    /// <summary>
    /// Not a key and not database-generated, so whatever value is set is saved as it is.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proposalID", Name="ProposalID", DbType="INTEGER", IsPrimaryKey=false, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public int ProposalID
    {
        get
        {
            return this._proposalID;
        }
        set
        {
            if ((this._proposalID != value))
            {
                this.OnProposalIDChanging(value);
                this.RaisePropertyChanging();
                this._proposalID = value;
                this.RaisePropertyChanged("ProposalID");
                this.OnProposalIDChanged();
            }
        }
    }

    /// <summary>
    /// Mapped to the public backing field, so LINQ to SQL also writes straight to that field when
    /// it loads a row.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_invitationStatusID", Name="InvitationStatusID", DbType="INTEGER", IsPrimaryKey=false, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public int InvitationStatusID
    {
        get
        {
            return this._invitationStatusID;
        }
        set
        {
            // This setter declares no partial hooks, so only the PropertyChanging and
            // PropertyChanged events fire here.
            if ((this._invitationStatusID != value))
            {
                this.RaisePropertyChanging();
                this._invitationStatusID = value;
                this.RaisePropertyChanged("InvitationStatusID");
            }
        }
    }

    /// <summary>
    /// Holds a count as a plain int with no upper bound or reset in the setter.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_triesCount", Name="TriesCount", DbType="INTEGER", IsPrimaryKey=false, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public int TriesCount
    {
        get
        {
            return this._triesCount;
        }
        set
        {
            // Worked case: with TriesCount at 3, setting 3 raises nothing, while setting 4 raises
            // PropertyChanging, stores 4, then raises PropertyChanged("TriesCount").
            if ((this._triesCount != value))
            {
                this.OnTriesCountChanging(value);
                this.RaisePropertyChanging();
                this._triesCount = value;
                this.RaisePropertyChanged("TriesCount");
                this.OnTriesCountChanged();
            }
        }
    }
    
    /// <summary>
    /// A string column like Source; SQLite does not enforce the 50 in NVARCHAR(50).
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_connected", Name="Connected", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Connected
    {
        get
        {
            return this._connected;
        }
        set
        {
            if ((this._connected != value))
            {
                this.OnConnectedChanging(value);
                this.RaisePropertyChanging();
                this._connected = value;
                this.RaisePropertyChanged("Connected");
                this.OnConnectedChanged();
            }
        }
    }
    
    /// <summary>
    /// A DataContext that tracks this record subscribes here, and raising this event before each
    /// write is how it records the original state.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
    
    /// <summary>
    /// Carries the real property name, so bound controls can refresh just the changed column.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Partial hooks called by the constructor and most setters; if no other part of this partial
    /// class implements one, the language removes its calls.
    /// </summary>
    partial void OnCreated();
    partial void OnProfileIDChanging(int value);
    partial void OnProfileIDChanged();
    partial void OnSourceChanging(string value);
    partial void OnSourceChanged();
    partial void OnTitleChanging(string value);
    partial void OnTitleChanged();
    partial void OnJobTypeChanging(string value);
    partial void OnJobTypeChanged();
    partial void OnFirstNameChanging(string value);
    partial void OnFirstNameChanged();
    partial void OnLastNameChanging(string value);
    partial void OnLastNameChanged();
    partial void OnProfileURLChanging(string value);
    partial void OnProfileURLChanged();
    partial void OnProfileLocationChanging(string value);
    partial void OnProfileLocationChanged();
    partial void OnProposalURLChanging(string value);
    partial void OnProposalURLChanged();
    partial void OnProposalDateChanging(string value);
    partial void OnProposalDateChanged();
    partial void OnProposalTimeChanging(string value);
    partial void OnProposalTimeChanged();
    partial void OnIsProcessedChanging(bool value);
    partial void OnIsProcessedChanged();
    partial void OnIsUploadedChanging(bool value);
    partial void OnIsUploadedChanged();
    partial void OnIsServerNotifiedChanging(bool value);
    partial void OnIsServerNotifiedChanged();
    partial void OnProposalIDChanging(int value);
    partial void OnProposalIDChanged();
    partial void OnTriesCountChanging(int value);
    partial void OnTriesCountChanged();
    partial void OnConnectedChanging(string value);
    partial void OnConnectedChanged();

    /// <summary>
    /// Reuses the shared empty-name arguments rather than allocating new ones per set, because the
    /// tracker needs only the signal.
    /// </summary>
    protected void RaisePropertyChanging()
    {
        // With no subscribers the event field is null, so the check lets a record outside any
        // DataContext be set without error.
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    
    /// <summary>
    /// Allocates new arguments on each call because each one must carry the name of the property
    /// that changed.
    /// </summary>
    protected void RaisePropertyChanged(String propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
