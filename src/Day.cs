/// <summary>
/// Day record that holds only a type string.
/// </summary>
public class Day
{
    public string type { get; set; }
}
