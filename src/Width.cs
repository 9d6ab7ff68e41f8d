/// <summary>
/// Width record that holds only a type string, like Height.
/// </summary>
public class Width
{
    public string type { get; set; }
}
