/*
 * Holds two strings from JSON, type and resolvedFrom, and each is left null when its key is
 * missing. The backing fields are hidden from the debugger.
 */
using System.Diagnostics;

public class InviteeMemberResolutionResult
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string type_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string resolvedFrom_Field;

    public string type
    {
        get
        {
            return type_Field;
        }
        set
        {
            type_Field = value;
        }
    }

    public string resolvedFrom
    {
        get
        {
            return resolvedFrom_Field;
        }
        set
        {
            resolvedFrom_Field = value;
        }
    }
}
