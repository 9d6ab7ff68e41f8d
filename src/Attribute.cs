/*
 * Carries a sourceType string and a MiniProfile object under their own lowercase names. Neither is
 * initialised, so both are null until assigned.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;

public class Attribute
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcr;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MiniProfile dcs;

	public string sourceType
	{
		get
		{
			return dcr;
		}
		set
		{
			dcr = value;
		}
	}

	public MiniProfile miniProfile
	{
		get
		{
			return dcs;
		}
		set
		{
			dcs = value;
		}
	}
}
