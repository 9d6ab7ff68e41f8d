/// <summary>
/// Brightness record that holds a single type string.
/// </summary>
public class Brightness
{
    public string type { get; set; }
}
