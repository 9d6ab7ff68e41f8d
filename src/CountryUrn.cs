/// <summary>
/// CountryUrn record that holds only a type string.
/// </summary>
public class CountryUrn
{
    public string type { get; set; }
}
