/*
 * Maps rows of tblProjectDurations: for a profile, the project address and the follow-up
 * duration with its type. Setters do nothing on equal values; otherwise they raise
 * PropertyChanging before storing the value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblProjectDurations")]
internal sealed class ProfileRecord2 : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private string _profileID;

    private string _name;

    private string _projectURL;

    private int _duration;

    private int _durationType;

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
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_projectURL", Name = "ProjectURL", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string ProjectURL
    {
        get
        {
            return this._projectURL;
        }
        set
        {
            if ((this._projectURL != value))
            {
                this.RaisePropertyChanging();
                this._projectURL = value;
                this.RaisePropertyChanged("ProjectURL");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_duration", Name = "Duration", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    public int Duration
    {
        get
        {
            return this._duration;
        }
        set
        {
            if ((this._duration != value))
            {
                this.RaisePropertyChanging();
                this._duration = value;
                this.RaisePropertyChanged("Duration");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_durationType", Name = "DurationType", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    public int DurationType
    {
        get
        {
            return this._durationType;
        }
        set
        {
            if ((this._durationType != value))
            {
                this.RaisePropertyChanging();
                this._durationType = value;
                this.RaisePropertyChanged("DurationType");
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
