/// <summary>
/// A website found for a contact: its URL and a type holding its category.
/// </summary>
public class LIFoundWebsite
{
    public LIFoundWebsiteType type { get; set; }
    public string url { get; set; }
}
