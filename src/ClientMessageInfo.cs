/*
 * Maps rows of tblClientMessages: a reply template picked by keywords and seniority, with the
 * message, the client message, the connection request text and the flags that go with it.
 * Setters do nothing on equal values; otherwise they raise PropertyChanging before storing the
 * value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblClientMessages")]
internal sealed class ClientMessageInfo : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _keywordID;

    private string _keywords;

    private string _message;

    private bool _exactMatch;

    private string _seniority;

    private string _clientMessage;

    private string _connectionRequest;

    private bool _replaceTemplateBreak;

    private bool _replaceMessageBreak;

    private bool _consultation;

    private bool _declineExcluded;

    private string _jobType;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_keywordID", Name = "KeywordID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    public int KeywordID
    {
        get
        {
            return this._keywordID;
        }
        set
        {
            if ((this._keywordID != value))
            {
                this.RaisePropertyChanging();
                this._keywordID = value;
                this.RaisePropertyChanged("KeywordID");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_keywords", Name = "Keywords", DbType = "NVARCHAR(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Keywords
    {
        get
        {
            return this._keywords;
        }
        set
        {
            if ((this._keywords != value))
            {
                this.RaisePropertyChanging();
                this._keywords = value;
                this.RaisePropertyChanged("Keywords");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message", Name = "Message", DbType = "NVARCHAR(8000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Message
    {
        get
        {
            return this._message;
        }
        set
        {
            if ((this._message != value))
            {
                this.RaisePropertyChanging();
                this._message = value;
                this.RaisePropertyChanged("Message");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exactMatch", Name = "ExactMatch", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool ExactMatch
    {
        get
        {
            return this._exactMatch;
        }
        set
        {
            if ((this._exactMatch != value))
            {
                this.RaisePropertyChanging();
                this._exactMatch = value;
                this.RaisePropertyChanged("ExactMatch");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_seniority", Name = "Seniority", DbType = "NVARCHAR(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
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
                this.RaisePropertyChanging();
                this._seniority = value;
                this.RaisePropertyChanged("Seniority");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_clientMessage", Name = "ClientMessage", DbType = "NVARCHAR(8000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string ClientMessage
    {
        get
        {
            return this._clientMessage;
        }
        set
        {
            if ((this._clientMessage != value))
            {
                this.RaisePropertyChanging();
                this._clientMessage = value;
                this.RaisePropertyChanged("ClientMessage");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_connectionRequest", Name = "ConnectionRequest", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string ConnectionRequest
    {
        get
        {
            return this._connectionRequest;
        }
        set
        {
            if ((this._connectionRequest != value))
            {
                this.RaisePropertyChanging();
                this._connectionRequest = value;
                this.RaisePropertyChanged("ConnectionRequest");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_replaceTemplateBreak", Name = "ReplaceTemplateBreak", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool ReplaceTemplateBreak
    {
        get
        {
            return this._replaceTemplateBreak;
        }
        set
        {
            if ((this._replaceTemplateBreak != value))
            {
                this.RaisePropertyChanging();
                this._replaceTemplateBreak = value;
                this.RaisePropertyChanged("ReplaceTemplateBreak");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_replaceMessageBreak", Name = "ReplaceMessageBreak", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool ReplaceMessageBreak
    {
        get
        {
            return this._replaceMessageBreak;
        }
        set
        {
            if ((this._replaceMessageBreak != value))
            {
                this.RaisePropertyChanging();
                this._replaceMessageBreak = value;
                this.RaisePropertyChanged("ReplaceMessageBreak");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_consultation", Name = "Consultation", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool Consultation
    {
        get
        {
            return this._consultation;
        }
        set
        {
            if ((this._consultation != value))
            {
                this.RaisePropertyChanging();
                this._consultation = value;
                this.RaisePropertyChanged("Consultation");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_declineExcluded", Name = "DeclineExcluded", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool DeclineExcluded
    {
        get
        {
            return this._declineExcluded;
        }
        set
        {
            if ((this._declineExcluded != value))
            {
                this.RaisePropertyChanging();
                this._declineExcluded = value;
                this.RaisePropertyChanged("DeclineExcluded");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_jobType", Name = "JobType", DbType = "NVARCHAR(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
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
                this.RaisePropertyChanging();
                this._jobType = value;
                this.RaisePropertyChanged("JobType");
            }
        }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    protected void RaisePropertyChanged(String propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
