/// <summary>
/// Carries only a type string for a subtitle in JSON answers.
/// </summary>
public class Subtitle
{
    public string type { get; set; }
}
