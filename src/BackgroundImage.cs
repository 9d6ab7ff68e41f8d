/*
 * Groups a rootUrl with a list of LIFindContactArtifact renditions, and reads "$type" into the
 * lowercase type property. The artifacts list is never created here, so it is null when its key is
 * absent and must be checked before iterating.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;

public class BackgroundImage
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private List<LIFindContactArtifact> dda;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string ddb;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string ddc;

	public List<LIFindContactArtifact> artifacts
	{
		get
		{
			return dda;
		}
		set
		{
			dda = value;
		}
	}

	public string rootUrl
	{
		get
		{
			return ddb;
		}
		set
		{
			ddb = value;
		}
	}

	[Newtonsoft.Json.JsonProperty(PropertyName = "$type")]
	public string type
	{
		get
		{
			return ddc;
		}
		set
		{
			ddc = value;
		}
	}
}
