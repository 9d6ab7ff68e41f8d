/*
 * Maps one row of main.tblProfiles, holding a profile's contact details and two status flags, to
 * an object LINQ to SQL can track. Loaded rows fill the backing fields named in each
 * ColumnAttribute Storage directly, so no change events fire while rows are materialized. Each
 * setter ignores an equal value. Otherwise it raises PropertyChanging with the shared empty
 * argument before storing, and PropertyChanged with a looked-up name afterwards. ProfileID and
 * Name pass the same StringTable keys as the matching properties of EndorsedProfile.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Diagnostics;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblProfiles")]
internal sealed class Profile3 : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Shared by all instances and all setters, and created once in the static constructor.
	/// </summary>
	private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs;

	private string _profileID;

	private string _name;

	private string _location;

	private string _emails;

	private string _phones;

	private bool _isMessagingProcessed;

	private bool _isConnected;

	private string _messagingID;

	public Profile3()
	{
	}

	static Profile3()
	{
		emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
	}

	public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

	public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Application-assigned primary key: IsDbGenerated is false, so a value must be set before
	/// insert. CanBeNull is false.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_profileID", Name = "ProfileID", DbType = "varchar(50)", IsPrimaryKey = true, IsDbGenerated = false, AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	public string ProfileID
	{
		get
		{
			return _profileID;
		}
		set
		{
			if (!(_profileID == value))
			{
				OnPropertyChanging();
				_profileID = value;
				OnPropertyChanged(StringTable.Lookup(-61939173));
			}
		}
	}

	/// <summary>
	/// Declared varchar(50), while EndorsedProfile.Name uses NVARCHAR(50). SQLite does not enforce
	/// either length.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", Name = "Name", DbType = "varchar(50)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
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
				OnPropertyChanging();
				_name = value;
				OnPropertyChanged(StringTable.Lookup(-61974515));
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_location", Name = "Location", DbType = "varchar(500)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public string Location
	{
		get
		{
			return _location;
		}
		set
		{
			if (_location != value)
			{
				OnPropertyChanging();
				_location = value;
				OnPropertyChanged(StringTable.Lookup(-61981490));
			}
		}
	}

	/// <summary>
	/// Emails is mapped to a single varchar(1000) string column, so any structure inside the string
	/// is left to the code that reads and writes it.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_emails", Name = "Emails", DbType = "varchar(1000)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public string Emails
	{
		get
		{
			return _emails;
		}
		set
		{
			if (_emails != value)
			{
				OnPropertyChanging();
				_emails = value;
				OnPropertyChanged(StringTable.Lookup(-61981441));
			}
		}
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_phones", Name = "Phones", DbType = "varchar(1000)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	public string Phones
	{
		get
		{
			return _phones;
		}
		set
		{
			if (_phones != value)
			{
				OnPropertyChanging();
				_phones = value;
				OnPropertyChanged(StringTable.Lookup(-61981470));
			}
		}
	}

	/// <summary>
	/// Non-nullable BOOLEAN. A new Profile3 starts with false here and in IsConnected until a
	/// setter changes it.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isMessagingProcessed", Name = "IsMessagingProcessed", DbType = "BOOLEAN", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public bool IsMessagingProcessed
	{
		get
		{
			return _isMessagingProcessed;
		}
		set
		{
			// Comparing before raising events means that setting a flag to its current value
			// leaves the entity unchanged for the tracker.
			if (_isMessagingProcessed != value)
			{
				OnPropertyChanging();
				_isMessagingProcessed = value;
				OnPropertyChanged(StringTable.Lookup(-61981547));
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isConnected", Name = "IsConnected", DbType = "BOOLEAN", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public bool IsConnected
	{
		get
		{
			return _isConnected;
		}
		set
		{
			if (_isConnected != value)
			{
				OnPropertyChanging();
				_isConnected = value;
				OnPropertyChanged(StringTable.Lookup(-61981558));
			}
		}
	}

	/// <summary>
	/// MessagingID is its own string column, separate from ProfileID, and is not part of the
	/// primary key.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_messagingID", Name = "MessagingID", DbType = "varchar(150)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	public string MessagingID
	{
		get
		{
			return _messagingID;
		}
		set
		{
			if (_messagingID != value)
			{
				OnPropertyChanging();
				_messagingID = value;
				OnPropertyChanged(StringTable.Lookup(-61981512));
			}
		}
	}

	protected void OnPropertyChanging()
	{
		// Reading the event into a local guards against a subscriber detaching between the null
		// check and the invocation.
		global::System.ComponentModel.PropertyChangingEventHandler propertyChangingEventHandler = PropertyChanging;
		if (propertyChangingEventHandler != null)
		{
			propertyChangingEventHandler(this, emptyChangingEventArgs);
		}
	}

	protected void OnPropertyChanged(string propertyName)
	{
		// Raised only after the field has been written, so handlers that read the property see the
		// new value.
		global::System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
