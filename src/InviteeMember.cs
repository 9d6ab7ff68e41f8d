/*
 * Holds a single type string from JSON, with the backing field kept out of debugger displays.
 */
using System.Diagnostics;

public class InviteeMember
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
