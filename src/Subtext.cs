/// <summary>
/// Holds one plain text string read from a subtext field.
/// </summary>
public class Subtext
{
    public string text { get; set; }
}
