/// <summary>
/// Carries only a type string for a temporary status emoji.
/// </summary>
public class TempStatusEmoji
{
    public string type { get; set; }
}
