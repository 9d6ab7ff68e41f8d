/// <summary>
/// Wraps a website's category string, read from the nested type object in the JSON.
/// </summary>
public class LIFoundWebsiteType
{
    public string category { get; set; }
}
