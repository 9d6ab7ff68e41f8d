/*
 * Maps rows of TblProjectDetailFilters to objects for the LINQ data context, one property per
 * column. Each setter does nothing when the value is unchanged. Otherwise it raises
 * PropertyChanging, stores the value, and then raises PropertyChanged with the column's name, so
 * the context can track edits for SubmitChanges.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;

[global::System.Data.Linq.Mapping.TableAttribute(Name = "main.TblProjectDetailFilters")]
internal sealed class ProjectDetailFilter : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// This single shared instance has an empty property name, which by the INotifyPropertyChanging
    /// convention means the whole object may change. No property name is given before a change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _filterID;

    private int _templateID;

    private string _question;

    private string _answer;

    private int _filterTypeID;

    /// <summary>
    /// The database generates this primary key. AutoSync.Never asks the mapper not to read it back
    /// after an insert.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_filterID", Name = "FilterID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    public int FilterID
    {
        get
        {
            return this._filterID;
        }
        set
        {
            // Only a real change raises events, so assigning the same value twice notifies once.
            if ((this._filterID != value))
            {
                this.RaisePropertyChanging();
                this._filterID = value;
                this.RaisePropertyChanged("FilterID");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_templateID", Name = "TemplateID", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false)]
    public int TemplateID
    {
        get
        {
            return this._templateID;
        }
        set
        {
            if ((this._templateID != value))
            {
                this.RaisePropertyChanging();
                this._templateID = value;
                this.RaisePropertyChanged("TemplateID");
            }
        }
    }

    /// <summary>
    /// The declared length of 250 and CanBeNull = false are mapping details only. The setter
    /// accepts any string, including null; the same holds for Answer and its 1000.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_question", Name = "Question", DbType = "NVARCHAR(250)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Question
    {
        get
        {
            return this._question;
        }
        set
        {
            if ((this._question != value))
            {
                this.RaisePropertyChanging();
                this._question = value;
                this.RaisePropertyChanged("Question");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_answer", Name = "Answer", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string Answer
    {
        get
        {
            return this._answer;
        }
        set
        {
            if ((this._answer != value))
            {
                this.RaisePropertyChanging();
                this._answer = value;
                this.RaisePropertyChanged("Answer");
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_filterTypeID", Name = "FilterTypeID", DbType = "INTEGER", IsPrimaryKey = false, IsDbGenerated = false, AutoSync = AutoSync.Never, CanBeNull = false)]
    public int FilterTypeID
    {
        get
        {
            return this._filterTypeID;
        }
        set
        {
            if ((this._filterTypeID != value))
            {
                this.RaisePropertyChanging();
                this._filterTypeID = value;
                this.RaisePropertyChanged("FilterTypeID");
            }
        }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    /// <summary>
    /// Creates new arguments on each call, carrying the property name that the setter passed.
    /// </summary>
    protected void RaisePropertyChanged(String propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
