/*
 * Maps rows of main.TblSalesNavInvitationLIDetails to objects for the System.Data.Linq mapping,
 * one row per account and contact ID. Each property setter raises PropertyChanging before it
 * stores a new value and PropertyChanged after. This lets a change tracker note that the object is
 * about to be modified and then learn which property changed. Setters skip both events when the
 * value is unchanged. The event accessors update their handler fields without locks.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Threading;

[Table(Name = "main.TblSalesNavInvitationLIDetails")]
internal sealed class SalesNavInvitationLineDetail : INotifyPropertyChanging, INotifyPropertyChanged
{
    public SalesNavInvitationLineDetail()
    {
    }

    private int _recordid;
    private int _accountid;
    private string _contactID;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PropertyChangingEventHandler propertyChangingHandler;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PropertyChangedEventHandler propertyChangedHandler;

    /// <summary>
    /// One shared instance is passed for every PropertyChanging raise, so no arguments object is
    /// allocated per change; it names no particular property.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    /// <summary>
    /// Add and remove use a compare-and-swap loop. Each pass reads the current handler list, builds
    /// the combined or reduced list, and stores it only if the field still holds what was read. If
    /// another thread changed the field in the meantime, the loop retries with the newer list.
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
    /// The database assigns RecordID on insert; with AutoSync.Never the generated value is not read
    /// back into this object afterwards.
    /// </summary>
    [Column(Storage = "_recordid", Name = "RecordID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public int RecordID
    {
        get
        {
            return _recordid;
        }
        set
        {
            // Equal values raise no events, so assigning the same ID leaves the object unmodified
            // as far as the tracker can tell.
            if (_recordid != value)
            {
                RaisePropertyChanging();
                _recordid = value;
                RaisePropertyChanged(StringTable.Lookup(-61984474));
            }
        }
    }

    /// <summary>
    /// This column is not generated by the database, so whatever value is set here is the one
    /// written on insert.
    /// </summary>
    [Column(Storage = "_accountid", Name = "AccountID", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public int AccountID
    {
        get
        {
            return _accountid;
        }
        set
        {
            if (_accountid != value)
            {
                RaisePropertyChanging();
                _accountid = value;
                RaisePropertyChanged(StringTable.Lookup(-61990107));
            }
        }
    }

    [Column(Storage = "_contactID", Name = "ContactID", DbType = "NVARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false), DebuggerNonUserCode]
    public string ContactID
    {
        get
        {
            return _contactID;
        }
        set
        {
            // String != compares contents, so assigning an equal string held in a different
            // reference does not count as a change.
            if (_contactID != value)
            {
                RaisePropertyChanging();
                _contactID = value;
                RaisePropertyChanged(StringTable.Lookup(-61981053));
            }
        }
    }

    protected void RaisePropertyChanging()
    {
        // The handler is copied to a local first, so a handler removed on another thread between
        // the null check and the call cannot lead to invoking null.
        PropertyChangingEventHandler propertyChangingEventHandler = propertyChangingHandler;
        if (propertyChangingEventHandler != null)
        {
            propertyChangingEventHandler(this, emptyChangingEventArgs);
		}
	}

	protected void RaisePropertyChanged(string propertyName)
    {
		// Called after the field is stored, so listeners see the new value; the name passed in
		// comes from StringTable for each property.
		PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
