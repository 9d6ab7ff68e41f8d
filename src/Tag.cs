/*
 * Maps rows of tblTags: a message tag, keyed by its upper-case @NAME@ form, and the text it
 * stands for. Setters do nothing on equal values; otherwise they raise PropertyChanging before
 * storing the value and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblTags")]
internal sealed class Tag : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private string _tagID;

    private string _value;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tagID", Name = "TagID", DbType = "NVARCHAR(100)", IsPrimaryKey = true, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false)]
    public string TagID
    {
        get
        {
            return this._tagID;
        }
        set
        {
            if ((this._tagID != value))
            {
                this.RaisePropertyChanging();
                this._tagID = value;
                this.RaisePropertyChanged("TagID");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_value", Name = "Value", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Value
    {
        get
        {
            return this._value;
        }
        set
        {
            if ((this._value != value))
            {
                this.RaisePropertyChanging();
                this._value = value;
                this.RaisePropertyChanged("Value");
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
