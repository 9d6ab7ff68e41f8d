/// <summary>
/// Creator record that holds only a type string.
/// </summary>
public class Creator
{
    public string type { get; set; }
}
