/*
 * Has the same one-string shape: a type value stored in a field that debugger views hide.
 */
using System.Diagnostics;

public class DefaultLocalizedNameWithoutCountryName
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public DefaultLocalizedNameWithoutCountryName() { }

    public string type { get { return _type; } set { _type = value; } }
}
