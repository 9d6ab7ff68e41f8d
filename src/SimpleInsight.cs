/*
 * One simple insight with a title and image, plus the recipe types and type metadata keys from
 * JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class SimpleInsight
{
	public LIProjectProfileTitle title { get; set; }

	/// <summary>
	/// Keys starting with $ cannot be C# names, so these attributes map them onto RecipeTypes and
	/// Type.
	/// </summary>
	[JsonProperty(PropertyName = "$recipeTypes")]
	public List<string> RecipeTypes { get; set; }

	[JsonProperty(PropertyName = "$type")]
	public string Type { get; set; }

	public ImageInfo image { get; set; }
}
