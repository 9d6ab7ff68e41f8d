/*
 * Maps one row of main.tblEndorsedProfiles to an object that LINQ to SQL can track. Each
 * ColumnAttribute names its backing field in Storage, so rows loaded from the database fill the
 * fields directly and raise no events. Code that changes a property goes through its setter. The
 * setter skips equal values, raises PropertyChanging with a shared empty argument, stores the
 * value and then raises PropertyChanged. That order lets a change tracker copy the old row before
 * it is altered.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Diagnostics;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblEndorsedProfiles")]
internal sealed class EndorsedProfile : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Built once in the static constructor and reused by every setter. The empty property name
	/// tells listeners only that something is about to change, not which column.
	/// </summary>
	private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs;

	private string _profileID;

	private string _name;

	private string _occupation;

	private bool _isEndrosed;

	private bool _isUploaded;

	public EndorsedProfile()
	{
	}

	static EndorsedProfile()
	{
		emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
	}

	public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

	public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// This is the primary key, and the database does not generate it, so it must be set before the
	/// row is inserted. CanBeNull is false.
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
			// Equal values return without events, so reassigning the same key does not mark the
			// entity as changed.
			if (!(_profileID == value))
			{
				OnPropertyChanging();
				_profileID = value;
				OnPropertyChanged(StringTable.Lookup(-61939173));
			}
		}
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", Name = "Name", DbType = "NVARCHAR(50)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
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

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_occupation", Name = "Occupation", DbType = "NVARCHAR(1000)", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	public string Occupation
	{
		get
		{
			return _occupation;
		}
		set
		{
			if (_occupation != value)
			{
				OnPropertyChanging();
				_occupation = value;
				OnPropertyChanged(StringTable.Lookup(-61981058));
			}
		}
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isEndrosed", Name = "IsEndrosed", DbType = "BOOLEAN", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	public bool IsEndrosed
	{
		get
		{
			return _isEndrosed;
		}
		set
		{
			if (_isEndrosed != value)
			{
				OnPropertyChanging();
				_isEndrosed = value;
				OnPropertyChanged(StringTable.Lookup(-61981075));
			}
		}
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isUploaded", Name = "IsUploaded", DbType = "BOOLEAN", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull = false)]
	public bool IsUploaded
	{
		get
		{
			return _isUploaded;
		}
		set
		{
			if (_isUploaded != value)
			{
				OnPropertyChanging();
				_isUploaded = value;
				OnPropertyChanged(StringTable.Lookup(-61981156));
			}
		}
	}

	protected void OnPropertyChanging()
	{
		// Copying the delegate to a local first means a handler removed on another thread between
		// the check and the call cannot cause a null reference.
		global::System.ComponentModel.PropertyChangingEventHandler propertyChangingEventHandler = PropertyChanging;
		if (propertyChangingEventHandler != null)
		{
			propertyChangingEventHandler(this, emptyChangingEventArgs);
		}
	}

	protected void OnPropertyChanged(string propertyName)
	{
		// Unlike OnPropertyChanging, this allocates new arguments on every call, because each one
		// carries the changed property's name.
		global::System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
