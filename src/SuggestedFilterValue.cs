/*
 * Describes one filter option: its shown label, sent value, selection state and optional count.
 */
using Newtonsoft.Json;

public class SuggestedFilterValue
{
    public string displayValue { get; set; }
    public string value { get; set; }
    public bool selected { get; set; }
    /// <summary>
    /// Filled from the JSON key "$type".
    /// </summary>
    [JsonProperty("$type")]
    public string type { get; set; }
    public int? count { get; set; }
}
