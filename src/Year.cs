/// <summary>
/// Year record that holds only a type string.
/// </summary>
public class Year
{
    public string type { get; set; }
}
