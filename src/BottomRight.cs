using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// A bottom-right point with x and y coordinates plus JSON recipe and type metadata.
/// </summary>
public class BottomRight
{
    public string type { get; set; }
    public double x { get; set; }
    public double y { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}
