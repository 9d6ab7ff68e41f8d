/*
 * Maps one row of main.TblMultiResponses to an object for LINQ to SQL: a database-generated
 * KeywordID, a Keywords text of up to 250 characters and a Message of up to 8000. It follows the
 * same pattern as AutoFollowUpTemplate. LINQ to SQL fills the private fields directly on load,
 * while the property setters raise PropertyChanging before writing a changed value and
 * PropertyChanged after it. The two event handler lists are swapped in without locks.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

[global::System.Data.Linq.Mapping.TableAttribute(Name="main.TblMultiResponses")]
internal sealed class MultiResponse2 : INotifyPropertyChanging, INotifyPropertyChanged
{
    private int _keywordID;

    private string _keywords;

    private string _message;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PropertyChangingEventHandler propertyChangingHandler;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PropertyChangedEventHandler propertyChangedHandler;

    public MultiResponse2()
    {
    }

    /// <summary>
    /// AutoSync.Never leaves KeywordID unchanged after an insert, so a newly submitted object
    /// doesn't get the id the database assigned unless the row is loaded again.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keywordID", Name="KeywordID", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public int KeywordID
    {
        get
        {
            return this._keywordID;
        }
        set
        {
            // An equal value raises no events, so a tracking DataContext sees no change.
            if ((this._keywordID != value))
            {
                this.OnPropertyChanging();
                this._keywordID = value;
                this.OnPropertyChanged(StringTable.Lookup(-61980676));
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keywords", Name="Keywords", DbType="NVARCHAR(250)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode]
    public string Keywords
    {
        get
        {
            return this._keywords;
        }
        set
        {
            // Strings compare by value, so assigning an equal keyword text does nothing.
            if ((this._keywords != value))
            {
                this.OnPropertyChanging();
                this._keywords = value;
                this.OnPropertyChanged(StringTable.Lookup(-61980692));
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
                // Uses the same lookup key as the Message property of AutoFollowUpTemplate.
                this.OnPropertyChanged(StringTable.Lookup(-61938886));
            }
        }
    }

    /// <summary>
    /// Shared args with an empty name, so PropertyChanging never says which property is about to
    /// change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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
                // A failed swap means another thread changed the list in between, and the loop
                // retries with the list that CompareExchange returned.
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
                // Removing a handler that isn't subscribed leaves the list as it was.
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

    protected void OnPropertyChanging()
    {
        // Reads the field once, so the null check and the call use the same list even if a handler
        // is removed concurrently.
        PropertyChangingEventHandler h = this.propertyChangingHandler;

        if ((h != null))
        {
            h(this, emptyChangingEventArgs);
        }
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChangedEventHandler h = this.propertyChangedHandler;

        if ((h != null))
        {
            // Raised after the field write, so handlers already see the new value.
            h(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
