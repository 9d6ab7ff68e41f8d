/*
 * Describes an image rendition like Artifact, with two additions: a "$recipeTypes" string list and
 * a second type member. All members start unset, so RecipeTypes is null rather than empty when its
 * key is absent.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;

public class Artifacts
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Type dck;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dcl;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private List<string> dcm;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcn;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private object dco;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dcp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcq;

	/// <summary>
	/// This lowercase type has no JsonProperty, so it binds to a JSON key named type. The
	/// capitalised Type further down is a separate property that reads "$type". C# allows both
	/// because the two names differ in case.
	/// </summary>
	public Type type
	{
		get
		{
			return dck;
		}
		set
		{
			dck = value;
		}
	}

	public int width
	{
		get
		{
			return dcl;
		}
		set
		{
			dcl = value;
		}
	}

	[Newtonsoft.Json.JsonProperty("$recipeTypes")]
	public List<string> RecipeTypes
	{
		get
		{
			return dcm;
		}
		set
		{
			dcm = value;
		}
	}

	public string fileIdentifyingUrlPathSegment
	{
		get
		{
			return dcn;
		}
		set
		{
			dcn = value;
		}
	}

	public object expiresAt
	{
		get
		{
			return dco;
		}
		set
		{
			dco = value;
		}
	}

	public int height
	{
		get
		{
			return dcp;
		}
		set
		{
			dcp = value;
		}
	}

	[Newtonsoft.Json.JsonProperty("$type")]
	public string Type
	{
		get
		{
			return dcq;
		}
		set
		{
			dcq = value;
		}
	}
}
