/*
 * Maps rows of tblProfileDetails: a profile whose details are scraped and uploaded. Details holds
 * the ProfileDetails XML; IsCompleted is set once the details are in, IsUploaded once they are
 * sent. Setters do nothing on equal values; otherwise they raise PropertyChanging before storing
 * the value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblProfileDetails")]
internal sealed class Profile2 : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private string _profileID;

    private string _name;

    private string _occupation;

    private string _email;

    private string _details;

    private bool _isCompleted;

    private bool _isUploaded;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_profileID", Name = "ProfileID", DbType = "varchar(50)", IsPrimaryKey = true, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false)]
    public string ProfileID
    {
        get
        {
            return this._profileID;
        }
        set
        {
            if ((this._profileID != value))
            {
                this.RaisePropertyChanging();
                this._profileID = value;
                this.RaisePropertyChanged("ProfileID");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", Name = "Name", DbType = "NVARCHAR(100)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Name
    {
        get
        {
            return this._name;
        }
        set
        {
            if ((this._name != value))
            {
                this.RaisePropertyChanging();
                this._name = value;
                this.RaisePropertyChanged("Name");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_occupation", Name = "Occupation", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Occupation
    {
        get
        {
            return this._occupation;
        }
        set
        {
            if ((this._occupation != value))
            {
                this.RaisePropertyChanging();
                this._occupation = value;
                this.RaisePropertyChanged("Occupation");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email", Name = "Email", DbType = "NVARCHAR(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Email
    {
        get
        {
            return this._email;
        }
        set
        {
            if ((this._email != value))
            {
                this.RaisePropertyChanging();
                this._email = value;
                this.RaisePropertyChanged("Email");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_details", Name = "Details", DbType = "TEXT", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Details
    {
        get
        {
            return this._details;
        }
        set
        {
            if ((this._details != value))
            {
                this.RaisePropertyChanging();
                this._details = value;
                this.RaisePropertyChanged("Details");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isCompleted", Name = "IsCompleted", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    public bool IsCompleted
    {
        get
        {
            return this._isCompleted;
        }
        set
        {
            if ((this._isCompleted != value))
            {
                this.RaisePropertyChanging();
                this._isCompleted = value;
                this.RaisePropertyChanged("IsCompleted");
            }
        }
    }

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
