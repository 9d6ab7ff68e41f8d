/*
 * Holds one string, type, read from JSON; its backing field is hidden from the debugger view.
 */
using System.Diagnostics;

public class Headline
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
