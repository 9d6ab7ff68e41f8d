/*
 * Maps each row of main.tblSalesNavigatorSearchURLs, a named search link with a template and a
 * status, onto a change-notifying object. Each setter ignores unchanged values and otherwise
 * raises PropertyChanging before storing and PropertyChanged afterwards, so a tracking data
 * context can detect edits. SQLite matches table names without regard to case, so the lowercase
 * name in the attribute still finds the table.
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

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.tblSalesNavigatorSearchURLs")]
public partial class TblSalesNavigatorSearchURLs : INotifyPropertyChanging, INotifyPropertyChanged
{
	/// <summary>
	/// Shared, name-less args for every PropertyChanging event raised by this class.
	/// </summary>
	private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	
	/// <summary>
	/// Key assigned by the database on insert. It is 0 on a new object, and profile rows hold its
	/// value in their SearchURLID field.
	/// </summary>
	private int _urlID;
	
	private string _name;
	
	private string _url;

	private string _template; 
	
	private string _status;
	
    #region Extensibility Method Definitions
	partial void OnCreated();
	
	partial void OnURLIDChanging(int value);
	
	partial void OnURLIDChanged();
	
	partial void OnNameChanging(string value);
	
	partial void OnNameChanged();
	
	partial void OnURLChanging(string value);
	
	partial void OnURLChanged();
	
	partial void OnTemplateChanging(string value);
	
	partial void OnTemplateChanged();
	
	partial void OnStatusChanging(string value);
	
	partial void OnStatusChanged();
    #endregion

	/// <summary>
	/// Name, URL, Template and Status start as null and must be set by the caller.
	/// </summary>
	public TblSalesNavigatorSearchURLs()
	{
		OnCreated();
	}
	
	/// <summary>
	/// AutoSync.Never means the generated ID is not refreshed into this property by the mapping on
	/// its own.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_urlID", Name="URLID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public int URLID
	{
		get
		{
			return this._urlID;
		}
		set
		{
			if ((this._urlID != value))
			{
				this.OnURLIDChanging(value);
				this.SendPropertyChanging();
				this._urlID = value;
				this.SendPropertyChanged("URLID");
				this.OnURLIDChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="Name", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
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
				this.OnNameChanging(value);
				this.SendPropertyChanging();
				this._name = value;
				this.SendPropertyChanged("Name");
				this.OnNameChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_url", Name="URL", DbType="NVARCHAR(1000)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string URL
	{
		get
		{
			return this._url;
		}
		set
		{
			if ((this._url != value))
			{
				this.OnURLChanging(value);
				this.SendPropertyChanging();
				this._url = value;
				this.SendPropertyChanged("URL");
				this.OnURLChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_template", Name="Template", DbType="NVARCHAR(1000)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Template
	{
		get
		{
			return this._template;
		}
		set
		{
			if ((this._template != value))
			{
				this.OnTemplateChanging(value);
				this.SendPropertyChanging();
				this._template = value;
				this.SendPropertyChanged("Template");
				this.OnTemplateChanged();
			}
		}
	}
	
	/// <summary>
	/// The shortest column in the class. The setter neither checks length nor limits which strings
	/// are accepted.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="Status", DbType="NVARCHAR(25)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Status
	{
		get
		{
			return this._status;
		}
		set
		{
			if ((this._status != value))
			{
				this.OnStatusChanging(value);
				this.SendPropertyChanging();
				this._status = value;
				this.SendPropertyChanged("Status");
				this.OnStatusChanged();
			}
		}
	}

	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Raises the event only when a listener is attached. Overriding it in a subclass changes
	/// notification for every property at once.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	protected virtual void SendPropertyChanged(String propertyName)
	{
		if ((this.PropertyChanged != null))
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
