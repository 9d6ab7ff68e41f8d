/*
 * Carries one type string read from JSON; its backing field is hidden from the debugger.
 */
using System.Diagnostics;

public class InvitationType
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
