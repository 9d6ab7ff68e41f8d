/*
 * Maps each row of the main.TblSalesNavigatorProfiles table onto an object that the LINQ to SQL
 * mapping (run here through DbLinq over SQLite) can load, insert and track. Each column has a
 * private field and a public property. Each setter first checks the new value against the stored
 * one, then calls an optional partial hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property's name and calls a second hook. A data context listening to
 * these events learns which rows were edited before it writes them back. The integer columns other
 * than the key hold other records' IDs as plain values.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.ComponentModel;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.TblSalesNavigatorProfiles")]
public partial class TblSalesNavigatorProfiles : INotifyPropertyChanging, INotifyPropertyChanged
{
	/// <summary>
	/// One shared instance, created once for the class, is passed with every PropertyChanging
	/// event. Its property name is String.Empty, so a listener learns only that this object is
	/// about to change, not which property; the name arrives later with PropertyChanged.
	/// </summary>
	private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	
	/// <summary>
	/// Backing field for the database-generated key. On a new object it stays 0 until something
	/// assigns it.
	/// </summary>
	private int _salesnavigatorprofileid;
	
	private int _accountid;
	
	private int _searchURLID;
	
	private string _membername;
	
	private string _memberid;
	
	private string _relationship;
	
	private string _title;
	
	private string _location;
	
	private string _industry;
	
	private string _current;
	
	private string _past;
	
	private string _connectionrequeststatus;
	
	/// <summary>
	/// Holds the value of TblSalesNavigatorSearch's key column of the same name. No association
	/// attribute ties the two classes, so queries have to join on this integer.
	/// </summary>
	private int _salesnavigatorsearchid;
	
	private string _profileURL;
	
	/// <summary>
	/// Kept as text, not as a DateTime. Its format is whatever the caller writes, and sorting or
	/// comparing it in SQL is a string comparison.
	/// </summary>
	private string _messageDate;
	
    #region Extensibility Method Definitions
	/// <summary>
	/// Calls to partial methods that have no implementing declaration are removed by the C#
	/// compiler, along with the evaluation of their arguments. Each hook below therefore costs
	/// nothing unless another part of this partial class implements it.
	/// </summary>
	partial void OnCreated();
	
	/// <summary>
	/// Each Changing hook receives the proposed value while the field still holds the old one, and
	/// it runs before any event is raised.
	/// </summary>
	partial void OnSalesNavigatorProfileIDChanging(int value);
	
	partial void OnSalesNavigatorProfileIDChanged();
	
	partial void OnSearchURLIDChanging(int value);
	
	partial void OnSearchURLIDChanged();
	
	partial void OnAccountIdChanging(int value);
	
	partial void OnAccountIdChanged();
	
	partial void OnMemberNameChanging(string value);
	
	partial void OnMemberNameChanged();
	
	partial void OnMemberIDChanging(string value);
	
	partial void OnMemberIDChanged();
	
	partial void OnRelationshipChanging(string value);
	
	partial void OnRelationshipChanged();
	
	partial void OnTitleChanging(string value);
	
	partial void OnTitleChanged();
	
	partial void OnLocationChanging(string value);
	
	partial void OnLocationChanged();
	
	partial void OnIndustryChanging(string value);
	
	partial void OnIndustryChanged();
	
	partial void OnCurrentChanging(string value);
	
	partial void OnCurrentChanged();
	
	partial void OnPastChanging(string value);
	
	partial void OnPastChanged();
	
	partial void OnConnectionRequestStatusChanging(string value);
	
	partial void OnConnectionRequestStatusChanged();
	
	partial void OnSalesNavigatorSearchIDChanging(int value);
	
	partial void OnSalesNavigatorSearchIDChanged();
	
	partial void OnProfileURLChanging(string value);
	
	partial void OnProfileURLChanged();
	
	partial void OnMessageDateChanging(string value);
	
	partial void OnMessageDateChanged();
    #endregion

	/// <summary>
	/// Only the OnCreated hook runs here. Integer fields start at 0 and string fields at null, even
	/// for columns mapped with CanBeNull=false.
	/// </summary>
	public TblSalesNavigatorProfiles()
	{
		OnCreated();
	}
	
	/// <summary>
	/// IsDbGenerated makes the database supply this key on insert. AutoSync.Never tells the mapping
	/// not to refresh the property from the database automatically afterwards.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salesnavigatorprofileid", Name="SalesNavigatorProfileID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public int SalesNavigatorProfileID
	{
		get
		{
			return this._salesnavigatorprofileid;
		}
		set
		{
			// When the value is unchanged, the setter returns without running hooks or raising
			// events. An object that is loaded or reassigned with the same values therefore never
			// looks edited.
			if ((this._salesnavigatorprofileid != value))
			{
				this.OnSalesNavigatorProfileIDChanging(value);
				// This is raised before the field is overwritten, so a change tracker can still
				// capture the original value.
				this.SendPropertyChanging();
				this._salesnavigatorprofileid = value;
				// The name is a string literal. If the property is renamed, this literal must be
				// changed too, or listeners will receive a name that matches no property.
				this.SendPropertyChanged("SalesNavigatorProfileID");
				this.OnSalesNavigatorProfileIDChanged();
			}
		}
	}
	
	/// <summary>
	/// Mapped as a non-null INTEGER. A new object carries 0 here until the caller sets a real ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_searchURLID", Name="SearchURLID", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public int SearchURLID
	{
		get
		{
			return this._searchURLID;
		}
		set
		{
			if ((this._searchURLID != value))
			{
				this.OnSearchURLIDChanging(value);
				this.SendPropertyChanging();
				this._searchURLID = value;
				this.SendPropertyChanged("SearchURLID");
				this.OnSearchURLIDChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountid", Name="AccountId", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public int AccountId
	{
		get
		{
			return this._accountid;
		}
		set
		{
			if ((this._accountid != value))
			{
				this.OnAccountIdChanging(value);
				this.SendPropertyChanging();
				this._accountid = value;
				this.SendPropertyChanged("AccountId");
				this.OnAccountIdChanged();
			}
		}
	}
	
	/// <summary>
	/// The length in DbType describes the column only. The setter neither trims nor checks length
	/// or null, and SQLite does not enforce declared VARCHAR lengths.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_membername", Name="MemberName", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string MemberName
	{
		get
		{
			return this._membername;
		}
		set
		{
			// For strings, != compares contents, not references. Assigning an equal string held in
			// a different object is ignored; null to null is also ignored.
			if ((this._membername != value))
			{
				this.OnMemberNameChanging(value);
				this.SendPropertyChanging();
				this._membername = value;
				this.SendPropertyChanged("MemberName");
				this.OnMemberNameChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberid", Name="MemberID", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string MemberID
	{
		get
		{
			return this._memberid;
		}
		set
		{
			if ((this._memberid != value))
			{
				this.OnMemberIDChanging(value);
				this.SendPropertyChanging();
				this._memberid = value;
				this.SendPropertyChanged("MemberID");
				this.OnMemberIDChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_relationship", Name="Relationship", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Relationship
	{
		get
		{
			return this._relationship;
		}
		set
		{
			if ((this._relationship != value))
			{
				this.OnRelationshipChanging(value);
				this.SendPropertyChanging();
				this._relationship = value;
				this.SendPropertyChanged("Relationship");
				this.OnRelationshipChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", Name="Title", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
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
				this.OnTitleChanging(value);
				this.SendPropertyChanging();
				this._title = value;
				this.SendPropertyChanged("Title");
				this.OnTitleChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_location", Name="Location", DbType="NVARCHAR(500)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Location
	{
		get
		{
			return this._location;
		}
		set
		{
			if ((this._location != value))
			{
				this.OnLocationChanging(value);
				this.SendPropertyChanging();
				this._location = value;
				this.SendPropertyChanged("Location");
				this.OnLocationChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_industry", Name="Industry", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Industry
	{
		get
		{
			return this._industry;
		}
		set
		{
			if ((this._industry != value))
			{
				this.OnIndustryChanging(value);
				this.SendPropertyChanging();
				this._industry = value;
				this.SendPropertyChanged("Industry");
				this.OnIndustryChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_current", Name="Current", DbType="NVARCHAR(500)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Current
	{
		get
		{
			return this._current;
		}
		set
		{
			if ((this._current != value))
			{
				this.OnCurrentChanging(value);
				this.SendPropertyChanging();
				this._current = value;
				this.SendPropertyChanged("Current");
				this.OnCurrentChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_past", Name="Past", DbType="NVARCHAR(500)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Past
	{
		get
		{
			return this._past;
		}
		set
		{
			if ((this._past != value))
			{
				this.OnPastChanging(value);
				this.SendPropertyChanging();
				this._past = value;
				this.SendPropertyChanged("Past");
				this.OnPastChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_connectionrequeststatus", Name="ConnectionRequestStatus", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string ConnectionRequestStatus
	{
		get
		{
			return this._connectionrequeststatus;
		}
		set
		{
			if ((this._connectionrequeststatus != value))
			{
				this.OnConnectionRequestStatusChanging(value);
				this.SendPropertyChanging();
				this._connectionrequeststatus = value;
				this.SendPropertyChanged("ConnectionRequestStatus");
				this.OnConnectionRequestStatusChanged();
			}
		}
	}
	
	/// <summary>
	/// Setting this value links the profile to a saved search by ID alone; no other field or event
	/// changes with it.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salesnavigatorsearchid", Name="SalesNavigatorSearchID", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public int SalesNavigatorSearchID
	{
		get
		{
			return this._salesnavigatorsearchid;
		}
		set
		{
			if ((this._salesnavigatorsearchid != value))
			{
				this.OnSalesNavigatorSearchIDChanging(value);
				this.SendPropertyChanging();
				this._salesnavigatorsearchid = value;
				this.SendPropertyChanged("SalesNavigatorSearchID");
				this.OnSalesNavigatorSearchIDChanged();
			}
		}
	}
	
	/// <summary>
	/// This column has the widest declared length in the class, but like the others it is stored as
	/// whatever string the caller supplies.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileURL", Name="ProfileURL", DbType="VARCHAR(5000)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string ProfileURL
	{
		get
		{
			return this._profileURL;
		}
		set
		{
			if ((this._profileURL != value))
			{
				this.OnProfileURLChanging(value);
				this.SendPropertyChanging();
				this._profileURL = value;
				this.SendPropertyChanged("ProfileURL");
				this.OnProfileURLChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_messageDate", Name="MessageDate", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string MessageDate
	{
		get
		{
			return this._messageDate;
		}
		set
		{
			if ((this._messageDate != value))
			{
				this.OnMessageDateChanging(value);
				this.SendPropertyChanging();
				this._messageDate = value;
				this.SendPropertyChanged("MessageDate");
				this.OnMessageDateChanged();
			}
		}
	}

	/// <summary>
	/// Raised with the shared empty-name args from SendPropertyChanging.
	/// </summary>
	public event PropertyChangingEventHandler PropertyChanging;
	
	/// <summary>
	/// Raised with the real property name once the field holds its new value.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// The null check skips the call when nothing is subscribed. It is virtual, so a subclass can
	/// replace or extend the notification.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Each call allocates a new PropertyChangedEventArgs carrying the name passed by the setter.
	/// </summary>
	protected virtual void SendPropertyChanged(String propertyName)
	{
		if ((this.PropertyChanged != null))
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
