/*
 * Holds one type string in a field hidden from debugger views.
 */
using System.Diagnostics;

public class EmailRequired
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public EmailRequired() { }

    public string type { get { return _type; } set { _type = value; } }
}
