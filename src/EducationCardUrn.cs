/*
 * Holds one type string in a debugger-hidden backing field.
 */
using System.Diagnostics;

public class EducationCardUrn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public EducationCardUrn() { }

    public string type { get { return _type; } set { _type = value; } }
}
