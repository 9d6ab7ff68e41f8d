/// <summary>
/// ControlName record that holds a single type string.
/// </summary>
public class ControlName
{
    public string type { get; set; }
}
