/*
 * Holds one string key and one string value. Neither is checked or given a default, so both stay
 * null until assigned.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;

public class AppConfig
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcb;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcc;

	public string ConfigKey
	{
		get
		{
			return dcb;
		}
		set
		{
			dcb = value;
		}
	}

	public string ConfigValue
	{
		get
		{
			return dcc;
		}
		set
		{
			dcc = value;
		}
	}
}
