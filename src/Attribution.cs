/*
 * Holds a single type string, read from a JSON key named type with no renaming.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;

public class Attribution
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcz;

	public string type
	{
		get
		{
			return dcz;
		}
		set
		{
			dcz = value;
		}
	}
}
