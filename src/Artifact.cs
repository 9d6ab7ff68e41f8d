/*
 * Describes one image rendition as bound from JSON: width, height, a URL path segment and an
 * expiry. The "$type" key is read into the lowercase type property.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;

public class Artifact
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dcf;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcg;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private object dch;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dci;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcj;

	public int width
	{
		get
		{
			return dcf;
		}
		set
		{
			dcf = value;
		}
	}

	public string fileIdentifyingUrlPathSegment
	{
		get
		{
			return dcg;
		}
		set
		{
			dcg = value;
		}
	}

	/// <summary>
	/// Because expiresAt is typed as object, it accepts whatever JSON token arrives, including a
	/// number or null, without failing the read.
	/// </summary>
	public object expiresAt
	{
		get
		{
			return dch;
		}
		set
		{
			dch = value;
		}
	}

	public int height
	{
		get
		{
			return dci;
		}
		set
		{
			dci = value;
		}
	}

	[Newtonsoft.Json.JsonProperty(PropertyName = "$type")]
	public string type
	{
		get
		{
			return dcj;
		}
		set
		{
			dcj = value;
		}
	}
}
