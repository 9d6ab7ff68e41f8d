/*
 * Carries one string, the JSON type value, in a debugger-hidden backing field.
 */
using System.Diagnostics;

public class DiscloseAsProfileViewer
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public DiscloseAsProfileViewer() { }

    public string type { get { return _type; } set { _type = value; } }
}
