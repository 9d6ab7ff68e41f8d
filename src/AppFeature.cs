/*
 * Pairs an integer FeatureID with a FeatureName string. Until they are set, FeatureID reads 0 and
 * FeatureName reads null.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;

public class AppFeature
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dcd;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dce;

	public int FeatureID
	{
		get
		{
			return dcd;
		}
		set
		{
			dcd = value;
		}
	}

	public string FeatureName
	{
		get
		{
			return dce;
		}
		set
		{
			dce = value;
		}
	}
}
