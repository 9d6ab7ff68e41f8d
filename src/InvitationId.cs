/*
 * Holds a single type string from JSON, with the backing field hidden from the debugger.
 */
using System.Diagnostics;

public class InvitationId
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
