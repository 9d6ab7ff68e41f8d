/*
 * Pairs a type string with a resolvedFrom string, both read from JSON and both null when their
 * keys are absent. The backing fields stay out of the debugger view.
 */
using System.Diagnostics;

public class InviterResolutionResult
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
