/*
 * Maps rows of tblInvitationTemplates: an invitation or InMail template chosen by keywords and
 * seniority, with its subject, message and invitation note and whether to send an invitation or
 * an InMail. Setters do nothing on equal values; otherwise they raise PropertyChanging before
 * storing the value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblInvitationTemplates")]
internal sealed class InvitationRecord : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _keywordID;

    private string _keywords;

    private string _subject;

    private string _message;

    private string _invitationNote;

    private string _seniority;

    private bool _sendInvitation;

    private bool _sendInMail;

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
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_subject", Name = "Subject", DbType = "NVARCHAR(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Subject
    {
        get
        {
            return this._subject;
        }
        set
        {
            if ((this._subject != value))
            {
                this.RaisePropertyChanging();
                this._subject = value;
                this.RaisePropertyChanged("Subject");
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
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_invitationNote", Name = "InvitationNote", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string InvitationNote
    {
        get
        {
            return this._invitationNote;
        }
        set
        {
            if ((this._invitationNote != value))
            {
                this.RaisePropertyChanging();
                this._invitationNote = value;
                this.RaisePropertyChanged("InvitationNote");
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
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sendInvitation", Name = "SendInvitation", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool SendInvitation
    {
        get
        {
            return this._sendInvitation;
        }
        set
        {
            if ((this._sendInvitation != value))
            {
                this.RaisePropertyChanging();
                this._sendInvitation = value;
                this.RaisePropertyChanged("SendInvitation");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sendInMail", Name = "SendInMail", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool SendInMail
    {
        get
        {
            return this._sendInMail;
        }
        set
        {
            if ((this._sendInMail != value))
            {
                this.RaisePropertyChanging();
                this._sendInMail = value;
                this.RaisePropertyChanged("SendInMail");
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
