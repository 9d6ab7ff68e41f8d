/*
 * Describes a supported locale by country and language, with JSON recipe and type metadata.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

public class SupportedLocales
{
    /// <summary>
    /// Kept apart from Type below only by letter case.
    /// </summary>
    public Type type { get; set; }
    public string country { get; set; }
    public string language { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}
