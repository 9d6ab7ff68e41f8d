/// <summary>
/// One contact entry, with its type, value, rating and subType all kept as strings.
/// </summary>
public class Contact
{
    public string type { get; set; }

    public string value { get; set; }

    public string rating { get; set; }

    public string subType { get; set; }
}
