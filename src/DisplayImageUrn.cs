/*
 * Holds a single type string in a field hidden from debugger views.
 */
using System.Diagnostics;

public class DisplayImageUrn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public DisplayImageUrn() { }

    public string type { get { return _type; } set { _type = value; } }
}
