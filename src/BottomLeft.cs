/*
 * A bottom-left point with x and y coordinates plus JSON recipe and type metadata.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class BottomLeft
{
    public string type { get; set; }
    public double x { get; set; }
    public double y { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}
