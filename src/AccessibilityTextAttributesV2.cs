/*
 * JSON record for a span of text attributes: start and length locate the span, and the $type and
 * $recipeTypes keys are mapped to properties.
 */
using Newtonsoft.Json;

public class AccessibilityTextAttributesV2
{
    public DetailDataUnion detailDataUnion { get; set; }

    public int start { get; set; }

    public int length { get; set; }

    public DetailData detailData { get; set; }

    [JsonProperty("$recipeTypes")]
    public System.Collections.Generic.List<string> RecipeTypes { get; set; }

    [JsonProperty("$type")]
    public string Type { get; set; }
}
