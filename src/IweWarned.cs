/*
 * Holds one type string from JSON, with its backing field hidden from the debugger view.
 */
using System.Diagnostics;

public class IweWarned
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string type_Field;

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
}
