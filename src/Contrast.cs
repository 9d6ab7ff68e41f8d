/// <summary>
/// Contrast record that holds a single type string.
/// </summary>
public class Contrast
{
    public string type { get; set; }
}
