/*
 * Describes one entry with integer start and length fields, a detail object in two typed forms,
 * and "$recipeTypes" and "$type" entries. For example, start 4 and length 6 give an end of 4 + 6 =
 * 10. Nothing here checks that start or length are non-negative.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;

public class AttributesV2
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DetailDataUnion dct;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dcu;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int dcv;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private List<string> dcw;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dcx;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DetailData dcy;

	public DetailDataUnion detailDataUnion
	{
		get
		{
			return dct;
		}
		set
		{
			dct = value;
		}
	}

	public int start
	{
		get
		{
			return dcu;
		}
		set
		{
			dcu = value;
		}
	}

	public int length
	{
		get
		{
			return dcv;
		}
		set
		{
			dcv = value;
		}
	}

	[Newtonsoft.Json.JsonProperty("$recipeTypes")]
	public List<string> RecipeTypes
	{
		get
		{
			return dcw;
		}
		set
		{
			dcw = value;
		}
	}

	[Newtonsoft.Json.JsonProperty("$type")]
	public string Type
	{
		get
		{
			return dcx;
		}
		set
		{
			dcx = value;
		}
	}

	/// <summary>
	/// detailData and detailDataUnion are separate properties filled from separate keys, so either,
	/// both or neither may be non-null.
	/// </summary>
	public DetailData detailData
	{
		get
		{
			return dcy;
		}
		set
		{
			dcy = value;
		}
	}
}
