/*
 * Holds type and resolvedFrom strings, each of which stays null unless the matching JSON key is
 * present.
 */
using System.Diagnostics;

public class ExperienceCard
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _resolvedFrom;

    public ExperienceCard() { }

    public string type { get { return _type; } set { _type = value; } }

    public string resolvedFrom { get { return _resolvedFrom; } set { _resolvedFrom = value; } }
}
