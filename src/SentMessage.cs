/*
 * Maps rows of tblSentMessages to objects for the LINQ data context. Each row holds a
 * database-generated RecordID, a profile key, a template number, the send date as text and an
 * upload flag. Setters do nothing on equal values; otherwise they raise PropertyChanging before
 * storing the value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblSentMessages")]
internal sealed class SentMessage : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// These shared arguments have an empty property name and are sent before any property changes.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _recordID;

    private string _contactID;

    private int _templateID;

    private string _sentDate;

    private bool _isUploaded;

    /// <summary>
    /// The database generates this key. AutoSync.Never asks the mapper not to refresh it after an
    /// insert.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_recordID", Name = "RecordID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    public int RecordID
    {
        get
        {
            return this._recordID;
        }
        set
        {
            if ((this._recordID != value))
            {
                this.RaisePropertyChanging();
                this._recordID = value;
                this.RaisePropertyChanged("RecordID");
            }
        }
    }

    /// <summary>
    /// The backing field is _contactID, but the property and the column are both ProfileID. The
    /// column is declared nvarchar(250) and non-null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_contactID", Name = "ProfileID", DbType = "nvarchar(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string ProfileID
    {
        get
        {
            return this._contactID;
        }
        set
        {
            if ((this._contactID != value))
            {
                this.RaisePropertyChanging();
                this._contactID = value;
                this.RaisePropertyChanged("ProfileID");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_templateID", Name = "TemplateID", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    public int TemplateID
    {
        get
        {
            return this._templateID;
        }
        set
        {
            if ((this._templateID != value))
            {
                this.RaisePropertyChanging();
                this._templateID = value;
                this.RaisePropertyChanged("TemplateID");
            }
        }
    }

    /// <summary>
    /// The date is mapped as text, so nothing here parses it or checks its format; whatever string
    /// is assigned is stored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sentDate", Name = "SentDate", DbType = "varchar(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string SentDate
    {
        get
        {
            return this._sentDate;
        }
        set
        {
            if ((this._sentDate != value))
            {
                this.RaisePropertyChanging();
                this._sentDate = value;
                this.RaisePropertyChanged("SentDate");
            }
        }
    }

    /// <summary>
    /// Mapped to a BOOLEAN column. A new object starts as false until this is set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isUploaded", Name = "IsUploaded", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool IsUploaded
    {
        get
        {
            return this._isUploaded;
        }
        set
        {
            // Equal assignments raise no events, so the context sees no change.
            if ((this._isUploaded != value))
            {
                this.RaisePropertyChanging();
                this._isUploaded = value;
                this.RaisePropertyChanged("IsUploaded");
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
