/*
 * Maps one row of the tblProposals table in SQLite's main database to an object that LINQ to SQL
 * can query, insert and update. Each column has a private backing field and a public property, and
 * the property's ColumnAttribute gives LINQ to SQL the column name, the storage field and the
 * type. Every setter runs the same steps in the same order: skip an unchanged value, call the
 * Changing hook, raise PropertyChanging, store the value, raise PropertyChanged, then call the
 * Changed hook. The class implements INotifyPropertyChanging, so a DataContext that tracks it can
 * copy a row's original values when its first change arrives instead of keeping a copy of every
 * loaded row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq.Expressions;

[global::System.Data.Linq.Mapping.TableAttribute(Name="main.tblProposals")]
internal sealed partial class ProposalRecord : INotifyPropertyChanging, INotifyPropertyChanged
{
    
    private int _profileID;
    
    /// <summary>
    /// Plain integer column; no association is mapped here, so LINQ to SQL loads and saves it as a
    /// bare number and joins on it only in queries.
    /// </summary>
    private int _accountID;
    
    private string _name;
    
    private string _profileURL;
    
    /// <summary>
    /// The date is held as a string, so the database compares and sorts it as text: "9" sorts after
    /// "10" because '9' is greater than '1'.
    /// </summary>
    private string _proposalDate;
    
    private string _template;
    
    /// <summary>
    /// An int can't be null, so a record never given a value saves 0 in this non-null column.
    /// </summary>
    private int _consultation;
    
    /// <summary>
    /// This and the bool fields below start as false on a new record and are saved as false unless
    /// a setter changes them.
    /// </summary>
    private bool _isSubmitted;

    private string _jobType;

    private string _clientProfileID;

    private bool _isNotified;

    private bool _isUploaded;

    private bool _isUploadedtoServer;

    private bool _isReplied;

    private bool _isMessageSent;

    private string _seniority;

    private string _clientName;
    
    /// <summary>
    /// One shared instance serves every PropertyChanging event from every record; its empty
    /// property name means the event does not say which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
    /// <summary>
    /// OnCreated runs on every construction, including each row LINQ to SQL builds when it
    /// materializes query results.
    /// </summary>
    public ProposalRecord()
    {
        OnCreated();
    }
    
    /// <summary>
    /// The database assigns this key on insert (IsDbGenerated), and AutoSync.OnInsert tells LINQ to
    /// SQL to read the assigned value back into the property after SubmitChanges inserts the row.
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
            // The equality guard keeps a repeated assignment from raising events, so setting 5
            // when the value is already 5 does not mark the row as changed.
            if ((this._profileID != value))
            {
                // Changing is raised before the field is overwritten so that a tracking
                // DataContext can still copy the old value; Changed comes after the store so that
                // handlers read the new value.
                this.OnProfileIDChanging(value);
                this.RaisePropertyChanging();
                this._profileID = value;
                this.RaisePropertyChanged("ProfileID");
                this.OnProfileIDChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountID", Name="AccountID", DbType="INTEGER", IsPrimaryKey=false, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public int AccountID
    {
        get
        {
            return this._accountID;
        }
        set
        {
            if ((this._accountID != value))
            {
                this.OnAccountIDChanging(value);
                this.RaisePropertyChanging();
                this._accountID = value;
                this.RaisePropertyChanged("AccountID");
                this.OnAccountIDChanged();
            }
        }
    }
    
    /// <summary>
    /// CanBeNull=false declares the column as non-null in the mapping, but the setter itself
    /// accepts null without any check.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="Name", DbType="Text", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Name
    {
        get
        {
            return this._name;
        }
        set
        {
            // String != compares contents, so assigning an equal string from another source raises
            // no events.
            if ((this._name != value))
            {
                this.OnNameChanging(value);
                this.RaisePropertyChanging();
                this._name = value;
                this.RaisePropertyChanged("Name");
                this.OnNameChanged();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileURL", Name="ProfileURL", DbType="Text", AutoSync=AutoSync.Never, CanBeNull=false)]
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
    
    /// <summary>
    /// Same text-ordering rule as the backing field: any date range filter on this column compares
    /// characters, not calendar values.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proposalDate", Name="ProposalDate", DbType="Text", AutoSync=AutoSync.Never, CanBeNull=false)]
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
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_template", Name="Template", DbType="Text", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Template
    {
        get
        {
            return this._template;
        }
        set
        {
            if ((this._template != value))
            {
                this.OnTemplateChanging(value);
                this.RaisePropertyChanging();
                this._template = value;
                this.RaisePropertyChanged("Template");
                this.OnTemplateChanged();
            }
        }
    }
    
    /// <summary>
    /// Stored as INTEGER with no range check in the setter; negative values pass through unchanged.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_consultation", Name="Consultation", DbType="INTEGER", IsPrimaryKey=false, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public int Consultation
    {
        get
        {
            return this._consultation;
        }
        set
        {
            if ((this._consultation != value))
            {
                this.OnConsultationChanging(value);
                this.RaisePropertyChanging();
                this._consultation = value;
                this.RaisePropertyChanged("Consultation");
                this.OnConsultationChanged();
            }
        }
    }
    
    /// <summary>
    /// SQLite has no separate boolean storage class, so this column holds 0 or 1 and LINQ to SQL
    /// converts it to false or true.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSubmitted", Name="IsSubmitted", DbType="Boolean", IsPrimaryKey=false, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsSubmitted
    {
        get
        {
            return this._isSubmitted;
        }
        set
        {
            if ((this._isSubmitted != value))
            {
                this.OnIsSubmittedChanging(value);
                this.RaisePropertyChanging();
                this._isSubmitted = value;
                this.RaisePropertyChanged("IsSubmitted");
                this.OnIsSubmittedChanged();
            }
        }
    }

    /// <summary>
    /// SQLite gives varchar(50) text affinity but does not enforce the length, so longer strings
    /// are stored whole.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobType", Name="JobType", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
    /// Held as a string rather than an int, so values with leading zeros or letters survive a round
    /// trip exactly.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clientProfileID", Name="ClientProfileID", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ClientProfileID
    {
        get
        {
            return this._clientProfileID;
        }
        set
        {
            if ((this._clientProfileID != value))
            {
                this.OnClientProfileIDChanging(value);
                this.RaisePropertyChanging();
                this._clientProfileID = value;
                this.RaisePropertyChanged("ClientProfileID");
                this.OnClientProfileIDChanged();
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNotified", Name="IsNotified", DbType="Boolean", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsNotified
    {
        get
        {
            return this._isNotified;
        }
        set
        {
            if ((this._isNotified != value))
            {
                this.OnIsNotifiedChanging(value);
                this.RaisePropertyChanging();
                this._isNotified = value;
                this.RaisePropertyChanged("IsNotified");
                this.OnIsNotifiedChanged();
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUploaded", Name="IsUploaded", DbType="Boolean", AutoSync=AutoSync.Never, CanBeNull=false)]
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
    /// Separate from IsUploaded; the two flags are stored in their own columns and either one can
    /// be true while the other is false.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUploadedtoServer", Name="IsUploadedtoServer", DbType="Boolean", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsUploadedtoServer
    {
        get
        {
            return this._isUploadedtoServer;
        }
        set
        {
            if ((this._isUploadedtoServer != value))
            {
                this.OnIsUploadedtoServerChanging(value);
                this.RaisePropertyChanging();
                this._isUploadedtoServer = value;
                this.RaisePropertyChanged("IsUploadedtoServer");
                this.OnIsUploadedtoServerChanged();
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isReplied", Name="IsReplied", DbType="Boolean", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsReplied
    {
        get
        {
            return this._isReplied;
        }
        set
        {
            if ((this._isReplied != value))
            {
                this.OnIsRepliedChanging(value);
                this.RaisePropertyChanging();
                this._isReplied = value;
                this.RaisePropertyChanged("IsReplied");
                this.OnIsRepliedChanged();
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMessageSent", Name="IsMessageSent", DbType="Boolean", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool IsMessageSent
    {
        get
        {
            return this._isMessageSent;
        }
        set
        {
            if ((this._isMessageSent != value))
            {
                this.OnIsMessageSentChanging(value);
                this.RaisePropertyChanging();
                this._isMessageSent = value;
                this.RaisePropertyChanged("IsMessageSent");
                this.OnIsMessageSentChanged();
            }
        }
    }

    /// <summary>
    /// As with JobType, SQLite does not enforce the 250 limit in NVARCHAR(250).
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seniority", Name="Seniority", DbType="NVARCHAR(250)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string Seniority
    {
        get
        {
            return this._seniority;
        }
        set
        {
            if ((this._seniority != value))
            {
                this.OnSeniorityChanging(value);
                this.RaisePropertyChanging();
                this._seniority = value;
                this.RaisePropertyChanged("Seniority");
                this.OnSeniorityChanged();
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clientName", Name="ClientName", DbType="NVARCHAR(250)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public string ClientName
    {
        get
        {
            return this._clientName;
        }
        set
        {
            if ((this._clientName != value))
            {
                this.OnClientNameChanging(value);
                this.RaisePropertyChanging();
                this._clientName = value;
                this.RaisePropertyChanged("ClientName");
                this.OnClientNameChanged();
            }
        }
    }
    
    /// <summary>
    /// A DataContext that tracks this record subscribes here; raising this event before any write
    /// is what lets it record the original state.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
    
    /// <summary>
    /// Carries the real property name, unlike PropertyChanging, so UI bindings can refresh just the
    /// one changed column.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Partial hooks called by the constructor and setters; if no other part of this partial class
    /// implements one, the language removes its calls and they cost nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnProfileIDChanging(int value);
    partial void OnProfileIDChanged();
    partial void OnAccountIDChanging(int value);
    partial void OnAccountIDChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnProfileURLChanging(string value);
    partial void OnProfileURLChanged();
    partial void OnProposalDateChanging(string value);
    partial void OnProposalDateChanged();
    partial void OnTemplateChanging(string value);
    partial void OnTemplateChanged();
    partial void OnConsultationChanging(int value);
    partial void OnConsultationChanged();
    partial void OnIsSubmittedChanging(bool value);
    partial void OnIsSubmittedChanged();
    partial void OnJobTypeChanging(string value);
    partial void OnJobTypeChanged();
    partial void OnClientProfileIDChanging(string value);
    partial void OnClientProfileIDChanged();
    partial void OnIsNotifiedChanging(bool value);
    partial void OnIsNotifiedChanged();
    partial void OnIsUploadedChanging(bool value);
    partial void OnIsUploadedChanged();
    partial void OnIsUploadedtoServerChanging(bool value);
    partial void OnIsUploadedtoServerChanged();
    partial void OnIsRepliedChanging(bool value);
    partial void OnIsRepliedChanged();
    partial void OnIsMessageSentChanging(bool value);
    partial void OnIsMessageSentChanged();
    partial void OnSeniorityChanging(string value);
    partial void OnSeniorityChanged();
    partial void OnClientNameChanging(string value);
    partial void OnClientNameChanged();

    /// <summary>
    /// Reuses the shared empty-name arguments rather than allocating new arguments on each set,
    /// since the change tracker needs only the signal and not the name.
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
    /// Unlike RaisePropertyChanging, this allocates new arguments per call because each one must
    /// carry the name of the property that changed.
    /// </summary>
    protected void RaisePropertyChanged(String propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
