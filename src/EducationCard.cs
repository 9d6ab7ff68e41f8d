/*
 * Holds two strings, type and resolvedFrom, read from JSON keys of the same names into
 * debugger-hidden fields.
 */
using System.Diagnostics;

public class EducationCard
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _resolvedFrom;

    public EducationCard() { }

    public string type { get { return _type; } set { _type = value; } }

    public string resolvedFrom { get { return _resolvedFrom; } set { _resolvedFrom = value; } }
}
