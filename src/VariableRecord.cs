/*
 * Maps rows of the main.tblVariables table to objects holding an ID, a name and a value, for use
 * by a LINQ data context. Each property setter compares the new value with the stored field. Only
 * when they differ does it raise PropertyChanging before the write and PropertyChanged after it,
 * which lets a change-tracking context notice edits before SubmitChanges.
 */
using DbLinq.Data.Linq;
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

[Table(Name = "main.tblVariables")]
internal sealed class VariableRecord : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// Primary key filled by the database on insert; AutoSync.Never means the context does not read
    /// the generated value back into this field.
    /// </summary>
    private int _variableID;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [Column(Storage = "_variableID", Name = "VariableID", AutoSync = AutoSync.Never, DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false)]
    public int VariableID
    {
        get { return _variableID; }
        set
        {
            // Assigning an equal value raises no events, so change tracking sees no edit.
            if (_variableID != value)
            {
                RaisePropertyChanging();
                _variableID = value;
                RaisePropertyChanged(StringTable.Lookup(-61981875));
            }
        }
    }

    private string _name;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [Column(Storage = "_name", Name = "Name", AutoSync = AutoSync.Never, DbType = "varchar(100)")]
    public string Name
    {
        get { return _name; }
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

    private string _value;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [Column(Storage = "_value", Name = "Value", AutoSync = AutoSync.Never, DbType = "varchar(1000)")]
    public string Value
    {
        get { return _value; }
        set
        {
            if (_value != value)
            {
                RaisePropertyChanging();
                _value = value;
                RaisePropertyChanged(StringTable.Lookup(-61984401));
            }
        }
    }

    #region INotifyPropertyChanging Members

    /// <summary>
    /// One shared args object with an empty property name serves every PropertyChanging call, so
    /// nothing is allocated per change and listeners are not told which member is changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    public event PropertyChangingEventHandler PropertyChanging;

    protected void RaisePropertyChanging()
    {
        // Copying the delegate to a local means a handler removed between the null check and the
        // call cannot cause a null reference.
        PropertyChangingEventHandler h = PropertyChanging;
        if ((h != null))
        {
            h(this, emptyChangingEventArgs);
        }
    }

    #endregion

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        PropertyChangedEventHandler h = PropertyChanged;
        if ((h != null))
        {
            h(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
}
