/*
 * Pairs an integer record ID with a profile URL to mark one profile to leave out. The int ID stays
 * 0 until it is set.
 */
using System.Diagnostics;

public class ExcludedProfile
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _recordId;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _profileUrl;

    public ExcludedProfile() { }

    public int RecordID { get { return _recordId; } set { _recordId = value; } }

    public string ProfileURL { get { return _profileUrl; } set { _profileUrl = value; } }
}
