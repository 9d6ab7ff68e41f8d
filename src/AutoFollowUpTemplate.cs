/*
 * Maps one row of the main.tblAutoFollowUpMessageTemplates table to an object through LINQ to SQL
 * attributes, so a DataContext can query, insert and update rows as instances of this class. Each
 * column names a private field in its Storage setting, so LINQ to SQL fills the fields directly
 * when it loads a row, while code that assigns a property goes through the setter. A setter that
 * receives a different value raises PropertyChanging, writes the field, then raises
 * PropertyChanged with a name from StringTable.Lookup. An equal value raises nothing. The two
 * events keep their handler lists in fields that the event accessors update without locks.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

/// <summary>
/// Implementing INotifyPropertyChanging lets a LINQ to SQL DataContext record an entity's original
/// values only when a setter announces a change, instead of keeping a copy of every loaded row.
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="main.tblAutoFollowUpMessageTemplates")]
internal sealed class AutoFollowUpTemplate : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// The backing fields below are written directly by LINQ to SQL when rows load, so loading a
    /// row never raises either event.
    /// </summary>
    private int _accountID;

    /// <summary>
    /// Backing field for the database-generated primary key; see the attribute on
    /// PersonalMessageTemplateID for how inserts treat it.
    /// </summary>
    private int _personalMessageTemplateID;

    private string _templateName;

    private string _message;

    private int _limit;

    private int _categoryID;

    private int _duration;

    private int _clientType;

    private bool _autoConnect;

    private string _seniority;

    private int _type;

    /// <summary>
    /// Invocation lists for the two events. Only the lock-free event accessors below replace them,
    /// and the attribute hides them from the debugger's variable views.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PropertyChangingEventHandler propertyChangingHandler;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PropertyChangedEventHandler propertyChangedHandler;

    /// <summary>
    /// LINQ to SQL needs a parameterless constructor to create an instance for each loaded row
    /// before it fills the fields.
    /// </summary>
    public AutoFollowUpTemplate()
    {
    }

    /// <summary>
    /// The database assigns this key on insert. AutoSync.Never means LINQ to SQL does not read the
    /// generated value back, so after SubmitChanges an inserted object keeps whatever value this
    /// property held, such as 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personalMessageTemplateID", Name="PersonalMessageTemplateID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public int PersonalMessageTemplateID
    {
        get
        {
            return this._personalMessageTemplateID;
        }
        set
        {
            // An equal value raises neither event, so a tracking DataContext is not told of a
            // change and listeners get no empty notification.
            if ((this._personalMessageTemplateID != value))
            {
                // Changing is raised before the assignment so a tracking DataContext can still
                // capture the old value; raising it after the write would record the new value as
                // the original.
                this.OnPropertyChanging();
                this._personalMessageTemplateID = value;
                // The property name given to listeners comes from StringTable.Lookup with a fixed
                // key, and each property here uses a different key.
                this.OnPropertyChanged(StringTable.Lookup(-61980969));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountID", Name="AccountID", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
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
                this.OnPropertyChanging();
                this._accountID = value;
                this.OnPropertyChanged(StringTable.Lookup(-61990107));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateName", Name="TemplateName", DbType="NVARCHAR(250)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public string TemplateName
    {
        get
        {
            return this._templateName;
        }
        set
        {
            // Strings compare by value with !=, so assigning an equal string, or null over null,
            // raises no events.
            if ((this._templateName != value))
            {
                this.OnPropertyChanging();
                this._templateName = value;
                this.OnPropertyChanged(StringTable.Lookup(-61953913));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message", Name="Message", DbType="NVARCHAR(8000)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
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
                this.OnPropertyChanging();
                this._message = value;
                this.OnPropertyChanged(StringTable.Lookup(-61938886));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_limit", Name="Limit", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public int Limit
    {
        get
        {
            return this._limit;
        }
        set
        {
            if ((this._limit != value))
            {
                this.OnPropertyChanging();
                this._limit = value;
                this.OnPropertyChanged(StringTable.Lookup(-61986992));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryID", Name="CategoryID", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public int CategoryID
    {
        get
        {
            return this._categoryID;
        }
        set
        {
            if ((this._categoryID != value))
            {
                this.OnPropertyChanging();
                this._categoryID = value;
                this.OnPropertyChanged(StringTable.Lookup(-61980937));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_duration", Name="Duration", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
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
                this.OnPropertyChanging();
                this._duration = value;
                this.OnPropertyChanged(StringTable.Lookup(-61974478));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_autoConnect", Name="AutoConnect", DbType="BOOLEAN", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public bool AutoConnect
    {
        get
        {
            return this._autoConnect;
        }
        set
        {
            if ((this._autoConnect != value))
            {
                this.OnPropertyChanging();
                this._autoConnect = value;
                this.OnPropertyChanged(StringTable.Lookup(-61980954));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clientType", Name="ClientType", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public int ClientType
    {
        get
        {
            return this._clientType;
        }
        set
        {
            if ((this._clientType != value))
            {
                this.OnPropertyChanging();
                this._clientType = value;
                this.OnPropertyChanged(StringTable.Lookup(-61981036));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seniority", Name="Seniority", DbType="NVARCHAR(250)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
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
                this.OnPropertyChanging();
                this._seniority = value;
                this.OnPropertyChanged(StringTable.Lookup(-61939093));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", Name="Type", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public int Type
    {
        get
        {
            return this._type;
        }
        set
        {
            if ((this._type != value))
            {
                this.OnPropertyChanging();
                this._type = value;
                this.OnPropertyChanged(StringTable.Lookup(-61935809));
            }
        }
    }

    /// <summary>
    /// One shared args instance with an empty property name serves every PropertyChanging call, so
    /// handlers can't tell which property is about to change. PropertyChanged gets a fresh args
    /// object that carries the name.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    /// <summary>
    /// Each accessor reads the current list, builds a new combined delegate, and swaps it in with
    /// CompareExchange only if the field still holds the list that was read.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging
    {
        add
        {
            PropertyChangingEventHandler h = this.propertyChangingHandler;
            PropertyChangingEventHandler h2;

            do
            {
                h2 = h;
                PropertyChangingEventHandler h3 = (PropertyChangingEventHandler)System.Delegate.Combine(h2, value);
                // If another thread replaced the list in between, CompareExchange returns that
                // newer list, the loop runs again with it, and no subscription is lost.
                h = System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, h3, h2);
            }
            while (!object.ReferenceEquals(h, h2));
        }
        remove
        {
            PropertyChangingEventHandler h = this.propertyChangingHandler;
            PropertyChangingEventHandler h2;

            do
            {
                h2 = h;
                // Delegate.Remove returns the list unchanged when the handler is not subscribed,
                // and null once the last handler is removed, which OnPropertyChanging treats as no
                // subscribers.
                PropertyChangingEventHandler h3 = (PropertyChangingEventHandler)System.Delegate.Remove(h2, value);
                h = System.Threading.Interlocked.CompareExchange(ref this.propertyChangingHandler, h3, h2);
            }
            while (!object.ReferenceEquals(h, h2));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
        add
        {
            PropertyChangedEventHandler h = this.propertyChangedHandler;
            PropertyChangedEventHandler h2;

            do
            {
                h2 = h;
                PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)System.Delegate.Combine(h2, value);
                h = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, h3, h2);
            }
            while (!object.ReferenceEquals(h, h2));
        }
        remove
        {
            PropertyChangedEventHandler h = this.propertyChangedHandler;
            PropertyChangedEventHandler h2;

            do
            {
                h2 = h;
                PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)System.Delegate.Remove(h2, value);
                h = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, h3, h2);
            }
            while (!object.ReferenceEquals(h, h2));
        }
    }

    /// <summary>
    /// Copies the field to a local first, so a handler removed on another thread after the null
    /// check cannot leave a null delegate to invoke.
    /// </summary>
    protected void OnPropertyChanging()
    {
        PropertyChangingEventHandler h = this.propertyChangingHandler;

        if ((h != null))
        {
            h(this, emptyChangingEventArgs);
        }
    }

    /// <summary>
    /// Called only after the field has been written, so handlers that read the property see the new
    /// value.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChangedEventHandler h = this.propertyChangedHandler;

        if ((h != null))
        {
            h(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
