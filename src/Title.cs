/// <summary>
/// Carries only a type string for a title in JSON answers.
/// </summary>
public class Title
{
    public string type { get; set; }
}
