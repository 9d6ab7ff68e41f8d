/// <summary>
/// Month record that holds only a type string.
/// </summary>
public class Month
{
    public string type { get; set; }
}
