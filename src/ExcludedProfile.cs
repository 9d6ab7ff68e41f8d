/*
 * Pairs an integer record ID with a profile URL to mark one profile to leave out. The int ID stays
 * 0 until the row is inserted into tblExcludedProfiles, which generates it.
 */
using System.Data.Linq.Mapping;
using System.Diagnostics;

[Table(Name = "main.tblExcludedProfiles")]
public class ExcludedProfile
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _recordId;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _profileUrl;

    public ExcludedProfile() { }

    [Column(Storage = "_recordId", Name = "RecordID", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    public int RecordID { get { return _recordId; } set { _recordId = value; } }

    [Column(Storage = "_profileUrl", Name = "ProfileURL", DbType = "NVARCHAR(1000)", AutoSync = AutoSync.Never, CanBeNull = false)]
    public string ProfileURL { get { return _profileUrl; } set { _profileUrl = value; } }
}
