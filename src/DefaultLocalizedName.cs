/*
 * Carries one string, the JSON type value, in a backing field hidden from the debugger.
 */
using System.Diagnostics;

public class DefaultLocalizedName
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public DefaultLocalizedName() { }

    public string type { get { return _type; } set { _type = value; } }
}
