/*
 * Maps each row of main.TblSalesNavigatorSearch, a saved search and its filter values, onto a
 * change-notifying object for the LINQ to SQL mapping over SQLite. Apart from the generated key
 * and AccountId, every filter is kept as a string column, including the view count and the
 * timestamp. Every setter follows one sequence: compare, Changing hook, PropertyChanging, store,
 * PropertyChanged with the name, Changed hook. A tracking data context uses that sequence to find
 * edited rows. Profile rows refer back to this row through its SalesNavigatorSearchID value.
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

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.TblSalesNavigatorSearch")]
public partial class TblSalesNavigatorSearch : INotifyPropertyChanging, INotifyPropertyChanged
{
	/// <summary>
	/// Reused for every PropertyChanging this class raises. Because the property name is empty,
	/// listeners cannot tell from the args which filter is about to change.
	/// </summary>
	private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	
	/// <summary>
	/// Primary key field. It is 0 on a new object until the database assigns a value.
	/// </summary>
	private int _salesnavigatorsearchid;
	
	private int _accountid;

	private string _industry;

	private string _relationship;
	
	private string _companysize;
	
	/// <summary>
	/// The count is held as text. Adding to it or comparing it numerically needs a parse by the
	/// caller, and in SQL it sorts as a string.
	/// </summary>
	private string _totalprofileviews;
	private string _function;
	
	private string _seniorty;
	
	private string _currentcompany;
	
	private string _currenttitle;
	
	private string _country;
	
	private string _location;
	
	private string _keyword;
	
	/// <summary>
	/// Timestamp stored as a string. The class applies no format, so rows written with different
	/// formats will not compare or sort as dates.
	/// </summary>
	private string _datetime;
	
    #region Extensibility Method Definitions
	/// <summary>
	/// Every hook in this region is optional. Calls to any hook left unimplemented disappear from
	/// the compiled setters.
	/// </summary>
	partial void OnCreated();
	
	partial void OnSalesNavigatorSearchIDChanging(int value);
	
	partial void OnSalesNavigatorSearchIDChanged();
	
	partial void OnAccountIdChanging(int value);
	
	partial void OnAccountIdChanged();
	
	partial void OnIndustryChanging(string value);
	
	partial void OnIndustryChanged();
	
	partial void OnRelationshipChanging(string value);
	
	partial void OnRelationshipChanged();
	
	partial void OnCompanySizeChanging(string value);
	
	partial void OnCompanySizeChanged();
	
	partial void OnTotalProfileViewsChanging(string value);
	
	partial void OnTotalProfileViewsChanged();
	
	partial void OnFunctionChanging(string value);
	
	partial void OnFunctionChanged();
	
	partial void OnSeniortyChanging(string value);
	
	partial void OnSeniortyChanged();
	
	partial void OnCurrentCompanyChanging(string value);
	
	partial void OnCurrentCompanyChanged();
	
	partial void OnCurrentTitleChanging(string value);
	
	partial void OnCurrentTitleChanged();
	
	partial void OnCountryChanging(string value);
	
	partial void OnCountryChanged();
	
	partial void OnLocationChanging(string value);
	
	partial void OnLocationChanged();
	
	partial void OnKeywordChanging(string value);
	
	partial void OnKeywordChanged();
	
	partial void OnDateTimeChanging(string value);
	
	partial void OnDateTimeChanged();
    #endregion 
	
	/// <summary>
	/// Filter strings start as null here, although every column is mapped CanBeNull=false. The
	/// caller must fill them before an insert if the table rejects nulls.
	/// </summary>
	public TblSalesNavigatorSearch()
	{
		OnCreated();
	}
	
	/// <summary>
	/// The database assigns this key on insert. AutoSync.Never means the mapping does not read it
	/// back on its own.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salesnavigatorsearchid", Name="SalesNavigatorSearchID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public int SalesNavigatorSearchID
	{
		get
		{
			return this._salesnavigatorsearchid;
		}
		set
		{
			// Identical values do nothing. This keeps re-saving an unchanged search from marking
			// it dirty.
			if ((this._salesnavigatorsearchid != value))
			{
				this.OnSalesNavigatorSearchIDChanging(value);
				// Must come before the assignment, so that listeners see the object while it still
				// holds the old value.
				this.SendPropertyChanging();
				this._salesnavigatorsearchid = value;
				this.SendPropertyChanged("SalesNavigatorSearchID");
				this.OnSalesNavigatorSearchIDChanged();
			}
		}
	}
	
	/// <summary>
	/// A non-null integer that scopes the search. It defaults to 0, which the setter treats like
	/// any other value.
	/// </summary>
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
	/// Declared with ten times the length of the Industry column on profile rows. This leaves room
	/// for a search that combines several industries in one string.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_industry", Name="Industry", DbType="NVARCHAR(1000)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companysize", Name="CompanySize", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string CompanySize
	{
		get
		{
			return this._companysize;
		}
		set
		{
			if ((this._companysize != value))
			{
				this.OnCompanySizeChanging(value);
				this.SendPropertyChanging();
				this._companysize = value;
				this.SendPropertyChanged("CompanySize");
				this.OnCompanySizeChanged();
			}
		}
	}
	
	/// <summary>
	/// Despite the name, this is text like the other filters. For example, "12" and "9" compare as
	/// "12" &lt; "9" in SQL.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalprofileviews", Name="TotalProfileViews", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string TotalProfileViews
	{
		get
		{
			return this._totalprofileviews;
		}
		set
		{
			if ((this._totalprofileviews != value))
			{
				this.OnTotalProfileViewsChanging(value);
				this.SendPropertyChanging();
				this._totalprofileviews = value;
				this.SendPropertyChanged("TotalProfileViews");
				this.OnTotalProfileViewsChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_function", Name="Function", DbType="NVARCHAR(1000)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Function
	{
		get
		{
			return this._function;
		}
		set
		{
			if ((this._function != value))
			{
				this.OnFunctionChanging(value);
				this.SendPropertyChanging();
				this._function = value;
				this.SendPropertyChanged("Function");
				this.OnFunctionChanged();
			}
		}
	}
	
	/// <summary>
	/// The name is spelled this way in both the property and the column. Queries and the literal
	/// passed to SendPropertyChanged must use the same spelling.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seniorty", Name="Seniorty", DbType="NVARCHAR(1000)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Seniorty
	{
		get
		{
			return this._seniorty;
		}
		set
		{
			if ((this._seniorty != value))
			{
				this.OnSeniortyChanging(value);
				this.SendPropertyChanging();
				this._seniorty = value;
				this.SendPropertyChanged("Seniorty");
				this.OnSeniortyChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currentcompany", Name="CurrentCompany", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string CurrentCompany
	{
		get
		{
			return this._currentcompany;
		}
		set
		{
			if ((this._currentcompany != value))
			{
				this.OnCurrentCompanyChanging(value);
				this.SendPropertyChanging();
				this._currentcompany = value;
				this.SendPropertyChanged("CurrentCompany");
				this.OnCurrentCompanyChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currenttitle", Name="CurrentTitle", DbType="NVARCHAR(100)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string CurrentTitle
	{
		get
		{
			return this._currenttitle;
		}
		set
		{
			if ((this._currenttitle != value))
			{
				this.OnCurrentTitleChanging(value);
				this.SendPropertyChanging();
				this._currenttitle = value;
				this.SendPropertyChanged("CurrentTitle");
				this.OnCurrentTitleChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_country", Name="Country", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Country
	{
		get
		{
			return this._country;
		}
		set
		{
			if ((this._country != value))
			{
				this.OnCountryChanging(value);
				this.SendPropertyChanging();
				this._country = value;
				this.SendPropertyChanged("Country");
				this.OnCountryChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_location", Name="Location", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyword", Name="Keyword", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string Keyword
	{
		get
		{
			return this._keyword;
		}
		set
		{
			if ((this._keyword != value))
			{
				this.OnKeywordChanging(value);
				this.SendPropertyChanging();
				this._keyword = value;
				this.SendPropertyChanged("Keyword");
				this.OnKeywordChanged();
			}
		}
	}
	
	/// <summary>
	/// Inside this class, DateTime used in an expression binds to this string property. Code here
	/// that needs the System type must write System.DateTime.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datetime", Name="DateTime", DbType="NVARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public string DateTime
	{
		get
		{
			return this._datetime;
		}
		set
		{
			// A string comparison. Two values that describe the same moment but are written in
			// different formats count as a change.
			if ((this._datetime != value))
			{
				this.OnDateTimeChanging(value);
				this.SendPropertyChanging();
				this._datetime = value;
				this.SendPropertyChanged("DateTime");
				this.OnDateTimeChanged();
			}
		}
	}

	/// <summary>
	/// A single subscriber, such as a change tracker, can watch every property through this one
	/// event.
	/// </summary>
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Does nothing when there is no subscriber. This keeps objects that were never attached to a
	/// context cheap to edit.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if ((this.PropertyChanging != null))
		{
			this.PropertyChanging(this, emptyChangingEventArgs);
		}
	}
	
	/// <summary>
	/// Listeners receive the exact name of the property that changed, matching the strings the
	/// setters pass in.
	/// </summary>
	protected virtual void SendPropertyChanged(String propertyName)
	{
		if ((this.PropertyChanged != null))
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
