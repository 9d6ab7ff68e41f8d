/// <summary>
/// Carries only a type string read from JSON answers.
/// </summary>
public class TypeHolder
{
    public string type { get; set; }
}
