/*
 * Maps rows of main.tblTemp for the System.Data.Linq mapping. Each row holds a profile's name,
 * URL, proposal date, template text and a consultation number under an account. Each setter
 * compares against the stored value and acts only on a change: it raises PropertyChanging, stores
 * the value, then raises PropertyChanged with the property's name from StringTable. ProfileID is
 * the database-generated key, and every other column is written as set.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Threading;

[Table(Name = "main.tblTemp")]
internal sealed class ProfileTemplate : INotifyPropertyChanging, INotifyPropertyChanged
{
    public ProfileTemplate()
    {
    }

    /// <summary>
    /// These are the backing fields named in each Column attribute's Storage, so the mapping can
    /// read and write them directly without going through the setters or raising events.
    /// </summary>
    private int _profileID;
    private int _accountID;
    private string _name;
    private string _profileURL;
    private string _proposalDate;
    private string _template;
    private int _consultation;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PropertyChangingEventHandler propertyChangingHandler;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PropertyChangedEventHandler propertyChangedHandler;

    /// <summary>
    /// One args object is reused for every PropertyChanging raise, so no allocation happens per
    /// change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    /// <summary>
    /// Handler lists are replaced, never mutated, because Delegate.Combine and Delegate.Remove
    /// return new lists. CompareExchange installs the new list only if no other thread replaced the
    /// field since it was read; otherwise the loop retries.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging
    {
        add
		{
			PropertyChangingEventHandler propertyChangingEventHandler = propertyChangingHandler;
			PropertyChangingEventHandler propertyChangingEventHandler2;
			do
			{
				propertyChangingEventHandler2 = propertyChangingEventHandler;
				PropertyChangingEventHandler value2 = (PropertyChangingEventHandler)Delegate.Combine(propertyChangingEventHandler2, value);
				propertyChangingEventHandler = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref propertyChangingHandler, value2, propertyChangingEventHandler2);
			}
			while (propertyChangingEventHandler != propertyChangingEventHandler2);
		}
        // Removing a handler that was never added leaves the list as it was, so the swap succeeds
        // and the loop ends after one pass.
        remove
		{
			PropertyChangingEventHandler propertyChangingEventHandler = propertyChangingHandler;
			PropertyChangingEventHandler propertyChangingEventHandler2;
			do
			{
				propertyChangingEventHandler2 = propertyChangingEventHandler;
				PropertyChangingEventHandler value2 = (PropertyChangingEventHandler)Delegate.Remove(propertyChangingEventHandler2, value);
				propertyChangingEventHandler = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref propertyChangingHandler, value2, propertyChangingEventHandler2);
			}
			while (propertyChangingEventHandler != propertyChangingEventHandler2);
		}
	}

	public event PropertyChangedEventHandler PropertyChanged
    {
        add
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
			PropertyChangedEventHandler propertyChangedEventHandler2;
			do
			{
				propertyChangedEventHandler2 = propertyChangedEventHandler;
				PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
				propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref propertyChangedHandler, value2, propertyChangedEventHandler2);
			}
			while (propertyChangedEventHandler != propertyChangedEventHandler2);
		}
        remove
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
			PropertyChangedEventHandler propertyChangedEventHandler2;
			do
			{
				propertyChangedEventHandler2 = propertyChangedEventHandler;
				PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
				propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref propertyChangedHandler, value2, propertyChangedEventHandler2);
			}
			while (propertyChangedEventHandler != propertyChangedEventHandler2);
		}
    }

    /// <summary>
    /// The database generates this key on insert; AutoSync.Never means the new key is not copied
    /// back into this object after SubmitChanges.
    /// </summary>
    [Column(Storage = "_profileID", Name = "ProfileID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public int ProfileID
    {
        get
        {
            return _profileID;
        }
        set
        {
            if (_profileID != value)
            {
                RaisePropertyChanging();
                _profileID = value;
                RaisePropertyChanged(StringTable.Lookup(-61939173));
            }
        }
    }

    /// <summary>
    /// Explicitly neither a key nor generated, so the value set here is the one inserted.
    /// </summary>
    [Column(Storage = "_accountID", Name = "AccountID", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public int AccountID
    {
        get
        {
            return _accountID;
        }
        set
        {
            if (_accountID != value)
            {
                RaisePropertyChanging();
                _accountID = value;
                RaisePropertyChanged(StringTable.Lookup(-61990107));
            }
        }
    }

    /// <summary>
    /// CanBeNull = false declares the column non-nullable in the mapping, but the setter itself
    /// still accepts null.
    /// </summary>
    [Column(Storage = "_name", Name = "Name", DbType = "Text", AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public string Name
    {
        get
        {
            return _name;
        }
        set
        {
            if (_name != value)
            {
                RaisePropertyChanging();
                _name = value;
                RaisePropertyChanged(StringTable.Lookup(-61974515));
            }
        }
    }

    [Column(Storage = "_profileURL", Name = "ProfileURL", DbType = "Text", AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public string ProfileURL
    {
        get
        {
            return _profileURL;
        }
        set
        {
            if (_profileURL != value)
            {
                RaisePropertyChanging();
                _profileURL = value;
                RaisePropertyChanged(StringTable.Lookup(-61958754));
            }
        }
    }

    /// <summary>
    /// Stored as Text rather than a date type, so its format is whatever the caller writes.
    /// </summary>
    [Column(Storage = "_proposalDate", Name = "ProposalDate", DbType = "Text", AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public string ProposalDate
    {
        get
        {
            return _proposalDate;
        }
        set
        {
            if (_proposalDate != value)
            {
                RaisePropertyChanging();
                _proposalDate = value;
                RaisePropertyChanged(StringTable.Lookup(-61981229));
            }
        }
    }

    [Column(Storage = "_template", Name = "Template", DbType = "Text", AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public string Template
    {
        get
        {
            return _template;
        }
        set
        {
            if (_template != value)
            {
                RaisePropertyChanging();
                _template = value;
                RaisePropertyChanged(StringTable.Lookup(-61987093));
            }
        }
    }

    /// <summary>
    /// An INTEGER column that follows the same change rule as the others: setting the current value
    /// raises nothing.
    /// </summary>
    [Column(Storage = "_consultation", Name = "Consultation", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public int Consultation
    {
        get
        {
            return _consultation;
        }
        set
        {
            if (_consultation != value)
            {
                RaisePropertyChanging();
                _consultation = value;
                RaisePropertyChanged(StringTable.Lookup(-61980875));
            }
        }
    }

    /// <summary>
    /// Raised just before a field changes; subscribers get the shared args object rather than a
    /// property name.
    /// </summary>
    protected void RaisePropertyChanging()
    {
        PropertyChangingEventHandler propertyChangingEventHandler = propertyChangingHandler;
        if (propertyChangingEventHandler != null)
        {
            propertyChangingEventHandler(this, emptyChangingEventArgs);
		}
	}

	/// <summary>
	/// Raised once the field holds the new value; the local copy makes the null check and the call
	/// use the same handler list.
	/// </summary>
	protected void RaisePropertyChanged(string propertyName)
    {
		PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
