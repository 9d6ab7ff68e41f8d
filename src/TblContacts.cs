/*
 * Maps one row of the main.tblContacts table to an object that LINQ to SQL can query, insert and
 * track. A setter writes its private field only when the new value differs from the current one.
 * It raises PropertyChanging before the write and PropertyChanged after it, so a DataContext
 * listening to PropertyChanging can record the original values first. Assigning an equal value
 * raises nothing and leaves the entity unmodified.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;


/// <summary>
/// The main prefix is SQLite's name for the primary database. The class declares no Association
/// attributes, so LINQ to SQL knows of no relation to other tables.
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblContacts")]
public class TblContacts : INotifyPropertyChanging, INotifyPropertyChanged
{

    /// <summary>
    /// One instance is shared by every object and every setter. PropertyChanging is always raised
    /// with an empty property name, so listeners learn only that something is about to change, and
    /// no args object is allocated per write.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    /// <summary>
    /// Leaves every field at its default (0, null or false). LINQ to SQL needs a public
    /// parameterless constructor to create objects when it reads rows.
    /// </summary>
    public TblContacts()
    {
    }

    /// <summary>
    /// Each field below is the Storage target named in a column attribute. LINQ to SQL writes query
    /// results straight into the field, bypassing the setter, so loading a row raises no change
    /// events.
    /// </summary>
    private int _accountID;

    private string _address;

    private string _birthday;

    private string _company;

    private int _contactID;

    private string _email;

    private string _im;

    private string _name;

    private string _phone;

    private string _title;

    private string _website;

    private bool _isEnable;
    private bool _isCompleted;

    /// <summary>
    /// AddedDate and Birthday are kept as text, so their format is whatever the writing code chose,
    /// and ordering or comparing them in a query compares strings, not instants.
    /// </summary>
    private string _addedDate;

    private string _profileID;

    private bool _isMessageSent;

    /// <summary>
    /// CanBeNull = false on an int column means the row always has a value; an object built in code
    /// inserts 0 unless AccountID is set.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_accountID", Name = "AccountId", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public int AccountID
    {
        get
        {
            return this._accountID;
        }
        set
        {
            // Only a real change goes further; setting the same number again raises no events and
            // does not mark the entity as modified.
            if ((this._accountID != value))
            {
                // This must run before the field changes, because a change tracker handling
                // PropertyChanging copies the original values at this point; raising it after the
                // assignment would lose the old value.
                this.SendPropertyChanging();
                this._accountID = value;
                // The string must match the property name exactly, since PropertyChanged listeners
                // match on it; note that the column name AccountId differs in case.
                this.SendPropertyChanged("AccountID");
            }
        }
    }

    /// <summary>
    /// The setters do not check the lengths in these DbType strings, so a longer string is accepted
    /// here.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_address", Name = "Address", DbType = "VARCHAR(500)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string Address
    {
        get
        {
            return this._address;
        }
        set
        {
            // String != compares by value, so an equal string from another instance counts as no
            // change. Null and the empty string count as different, so swapping one for the other
            // raises both events.
            if ((this._address != value))
            {
                this.SendPropertyChanging();
                this._address = value;
                this.SendPropertyChanged("Address");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_birthday", Name = "Birthday", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string Birthday
    {
        get
        {
            return this._birthday;
        }
        set
        {
            if ((this._birthday != value))
            {
                this.SendPropertyChanging();
                this._birthday = value;
                this.SendPropertyChanged("Birthday");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_company", Name = "Company", DbType = "VARCHAR(100)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string Company
    {
        get
        {
            return this._company;
        }
        set
        {
            if ((this._company != value))
            {
                this.SendPropertyChanging();
                this._company = value;
                this.SendPropertyChanged("Company");
            }
        }
    }

    /// <summary>
    /// The database generates this primary key, so LINQ to SQL leaves it out of INSERT statements.
    /// With AutoSync.Never the new key is not read back, so after SubmitChanges this object keeps
    /// its old ContactID unless it is reloaded.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_contactID", Name = "ContactId", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public int ContactID
    {
        get
        {
            return this._contactID;
        }
        set
        {
            if ((this._contactID != value))
            {
                this.SendPropertyChanging();
                this._contactID = value;
                this.SendPropertyChanged("ContactID");
            }
        }
    }

    /// <summary>
    /// Email is marked neither as a key nor as unique here, so the mapping accepts two contacts
    /// with the same address.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email", Name = "Email", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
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
                this.SendPropertyChanging();
                this._email = value;
                this.SendPropertyChanged("Email");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_im", Name = "IM", DbType = "VARCHAR(150)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string IM
    {
        get
        {
            return this._im;
        }
        set
        {
            if ((this._im != value))
            {
                this.SendPropertyChanging();
                this._im = value;
                this.SendPropertyChanged("IM");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", Name = "Name", DbType = "VARCHAR(100)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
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
                this.SendPropertyChanging();
                this._name = value;
                this.SendPropertyChanged("Name");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_phone", Name = "Phone", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string Phone
    {
        get
        {
            return this._phone;
        }
        set
        {
            if ((this._phone != value))
            {
                this.SendPropertyChanging();
                this._phone = value;
                this.SendPropertyChanged("Phone");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_title", Name = "Title", DbType = "VARCHAR(150)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string Title
    {
        get
        {
            return this._title;
        }
        set
        {
            if ((this._title != value))
            {
                this.SendPropertyChanging();
                this._title = value;
                this.SendPropertyChanged("Title");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_website", Name = "Website", DbType = "VARCHAR(100)", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode]
    public string Website
    {
        get
        {
            return this._website;
        }
        set
        {
            if ((this._website != value))
            {
                this.SendPropertyChanging();
                this._website = value;
                this.SendPropertyChanged("Website");
            }
        }
    }

    /// <summary>
    /// IsEnable, IsCompleted and IsMessageSent are non-null BOOLEAN columns. A new object starts
    /// with all three false, and each setter raises events only when its flag actually flips.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isEnable", Name = "IsEnable", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public bool IsEnable
    {
        get
        {
            return this._isEnable;
        }
        set
        {
            if ((this._isEnable != value))
            {
                this.SendPropertyChanging();
                this._isEnable = value;
                this.SendPropertyChanged("IsEnable");
            }
        }
    }
    /// <summary>
    /// The setter accepts any string, null included; this class does not enforce the attribute's
    /// non-null rule, and ProfileID below has the same declaration.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_addedDate", Name = "AddedDate", DbType = "varchar(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
    public string AddedDate
    {
        get
        {
            return this._addedDate;
        }
        set
        {
            if ((this._addedDate != value))
            {
                this.SendPropertyChanging();
                this._addedDate = value;
                this.SendPropertyChanged("AddedDate");
            }
        }
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_profileID", Name = "ProfileID", DbType = "varchar(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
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
                this.SendPropertyChanging();
                this._profileID = value;
                this.SendPropertyChanged("ProfileID");
            }
        }
    }


    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isCompleted", Name = "IsCompleted", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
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
                this.SendPropertyChanging();
                this._isCompleted = value;
                this.SendPropertyChanged("IsCompleted");
            }
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isMessageSent", Name = "IsMessageSent", DbType = "BOOLEAN", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode]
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
                this.SendPropertyChanging();
                this._isMessageSent = value;
                this.SendPropertyChanged("IsMessageSent");
            }
        }
    }


    /// <summary>
    /// Raised before each real change, always with the shared empty-name args, so a handler cannot
    /// tell which property is changing.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Virtual, so a derived class can add to or replace the notification that every setter sends;
    /// with no subscriber it does nothing.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    /// <summary>
    /// Builds a new PropertyChangedEventArgs on each call, carrying the name the setter passed;
    /// with no subscriber nothing is allocated.
    /// </summary>
    protected virtual void SendPropertyChanged(string propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
