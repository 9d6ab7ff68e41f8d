/*
 * Maps rows of tblUploadedFiles: a file attached to a template, by upload type, with its relative
 * and absolute paths. Setters do nothing on equal values; otherwise they raise PropertyChanging
 * before storing the value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblUploadedFiles")]
internal sealed class AttachmentFile : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _recordID;

    private int _templateID;

    private int _uploadTypeID;

    private string _fileRelativePath;

    private string _fileAbsolutePath;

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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_uploadTypeID", Name = "UploadTypeID", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    public int UploadTypeID
    {
        get
        {
            return this._uploadTypeID;
        }
        set
        {
            if ((this._uploadTypeID != value))
            {
                this.RaisePropertyChanging();
                this._uploadTypeID = value;
                this.RaisePropertyChanged("UploadTypeID");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fileRelativePath", Name = "FileRelativePath", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string FileRelativePath
    {
        get
        {
            return this._fileRelativePath;
        }
        set
        {
            if ((this._fileRelativePath != value))
            {
                this.RaisePropertyChanging();
                this._fileRelativePath = value;
                this.RaisePropertyChanged("FileRelativePath");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fileAbsolutePath", Name = "FileAbsolutePath", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string FileAbsolutePath
    {
        get
        {
            return this._fileAbsolutePath;
        }
        set
        {
            if ((this._fileAbsolutePath != value))
            {
                this.RaisePropertyChanging();
                this._fileAbsolutePath = value;
                this.RaisePropertyChanged("FileAbsolutePath");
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
