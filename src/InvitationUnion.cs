/*
 * Models an invitation union from JSON as a project Type value plus a NoInvitation entry. Either
 * one stays null when its key is absent.
 */
using System.Diagnostics;

public class InvitationUnion
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Type type_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private NoInvitation noInvitation_Field;

    public Type type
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

    public NoInvitation noInvitation
    {
        get
        {
            return noInvitation_Field;
        }
        set
        {
            noInvitation_Field = value;
        }
    }
}
