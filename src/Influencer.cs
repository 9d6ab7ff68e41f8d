/*
 * Carries one type string from JSON; the backing field is hidden from the debugger view.
 */
using System.Diagnostics;

public class Influencer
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
