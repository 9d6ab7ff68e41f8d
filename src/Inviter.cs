/*
 * Carries one type string read from JSON; the backing field is hidden from debugger windows.
 */
using System.Diagnostics;

public class Inviter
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
