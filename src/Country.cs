/// <summary>
/// Country record with a type string and its resolvedFrom value.
/// </summary>
public class Country
{
    public string type { get; set; }

    public string resolvedFrom { get; set; }
}
