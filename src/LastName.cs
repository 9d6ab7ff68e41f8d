/// <summary>
/// Last-name record that holds only a type string.
/// </summary>
public class LastName
{
    public string type { get; set; }
}
