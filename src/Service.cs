/// <summary>
/// One service entry, holding its id and display text as strings.
/// </summary>
public class Service
{
	public string id { get; set; }

	public string text { get; set; }
}
