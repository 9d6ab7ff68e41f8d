/*
 * Stores one type string behind a debugger-hidden backing field.
 */
using System.Diagnostics;

public class ExperienceCardUrn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public ExperienceCardUrn() { }

    public string type { get { return _type; } set { _type = value; } }
}
