/*
 * Maps one row of main.tblAccounts for LINQ to SQL and reports each column edit to change
 * tracking. Every setter follows the same order: skip when the value is equal, raise
 * PropertyChanging, store the value, then raise PropertyChanged with the column's name. A
 * DataContext can snapshot the original row on the changing event, which is why that event must
 * come before the field is written.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Diagnostics;

[global::System.Data.Linq.Mapping.TableAttribute(Name="main.tblAccounts")]
internal sealed class AccountRecord2 : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// One shared instance with an empty name serves every changing event, so listeners learn only
    /// that some property on this row is about to change, not which one.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    private int _accountID;
    private string _accountType;
    private string _password;
    private string _proxy;
    private string _userName;

    public AccountRecord2()
    {
    }

    /// <summary>
    /// The database assigns the key on insert; with AutoSync.Never the mapping does not read the
    /// generated value back into this object.
    /// </summary>
    [DebuggerNonUserCode]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountID", Name="AccountID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
                this.RaisePropertyChanging();
                this._accountID = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61990107));
            }
        }
    }

    [DebuggerNonUserCode]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountType", Name="AccountType", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    public string AccountType
    {
        get
        {
            return this._accountType;
        }
        set
        {
            // String != compares contents, so assigning an equal string raises no events, while
            // null against any text counts as a change.
            if ((this._accountType != value))
            {
                this.RaisePropertyChanging();
                this._accountType = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61984493));
            }
        }
    }

    [DebuggerNonUserCode]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", Name="Password", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    public string Password
    {
        get
        {
            return this._password;
        }
        set
        {
            if ((this._password != value))
            {
                this.RaisePropertyChanging();
                this._password = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61984511));
            }
        }
    }

    /// <summary>
    /// This is the only column without CanBeNull=false, so it may be null, and it allows up to 100
    /// characters where the others allow 50.
    /// </summary>
    [DebuggerNonUserCode]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy", Name="Proxy", DbType="nvarCHAR(100)", AutoSync=AutoSync.Never)]
    public string Proxy
    {
        get
        {
            return this._proxy;
        }
        set
        {
            if ((this._proxy != value))
            {
                this.RaisePropertyChanging();
                this._proxy = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61984462));
            }
        }
    }

    [DebuggerNonUserCode]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userName", Name="UserName", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
    public string UserName
    {
        get
        {
            return this._userName;
        }
        set
        {
            if ((this._userName != value))
            {
                this.RaisePropertyChanging();
                this._userName = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61990092));
            }
        }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanging()
    {
        // Copying the delegate to a local before testing it means a handler removed on another
        // thread cannot leave a null to invoke.
        PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
        if (propertyChanging != null)
        {
            propertyChanging(this, emptyChangingEventArgs);
        }
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        // A new args object is made for each call because it carries the name of the property that
        // changed.
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if (propertyChanged != null)
        {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
