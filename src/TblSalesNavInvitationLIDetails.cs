/*
 * Maps one row of main.TblSalesNavInvitationLIDetails, holding a generated RecordID, an AccountID
 * and a ContactID, for LINQ to SQL to query, insert and track. The setters follow the same pattern
 * as TblContacts. Each writes only on a real change, raising PropertyChanging with the shared
 * empty-name args before the write and PropertyChanged with the property name after it.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.TblSalesNavInvitationLIDetails")]
public class TblSalesNavInvitationLIDetails : INotifyPropertyChanging, INotifyPropertyChanged
{

    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    public TblSalesNavInvitationLIDetails()
    {
    }

    private int _recordid;

    private int _accountid;

    private string _contactID;

    /// <summary>
    /// The database generates this key, and with AutoSync.Never the new value is not read back
    /// after insert, so a freshly submitted object keeps whatever RecordID it held before.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_recordid", Name = "RecordID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public int RecordID
    {
        get
        {
            return this._recordid;
        }
        set
        {
            if ((this._recordid != value))
            {
                this.SendPropertyChanging();
                this._recordid = value;
                this.SendPropertyChanged("RecordID");
            }
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_accountid", Name = "AccountID", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public int AccountID
    {
        get
        {
            return this._accountid;
        }
        set
        {
            if ((this._accountid != value))
            {
                this.SendPropertyChanging();
                this._accountid = value;
                this.SendPropertyChanged("AccountID");
            }
        }
    }

    /// <summary>
    /// ContactID here is NVARCHAR text, while TblContacts.ContactID is an INTEGER, and no
    /// Association links the two. Any join is therefore written by the caller and must convert one
    /// side; contact 42 matches only the string "42".
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_contactID", Name = "ContactID", DbType = "NVARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public string ContactID
    {
        get
        {
            return this._contactID;
        }
        set
        {
            // Strings are compared by value, and null differs from the empty string, so replacing
            // either one with the other raises both events.
            if ((this._contactID != value))
            {
                this.SendPropertyChanging();
                this._contactID = value;
                this.SendPropertyChanged("ContactID");
            }
        }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    protected virtual void SendPropertyChanged(string propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
