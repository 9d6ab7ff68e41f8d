/// <summary>
/// Wraps the profile's network distance, kept as a single string value.
/// </summary>
public class SalesNavProfileDistance
{
	public string value { get; set; }
}
