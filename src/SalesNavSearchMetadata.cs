/// <summary>
/// Search response metadata, holding the total count as display text rather than a number, plus
/// tracking data.
/// </summary>
public class SalesNavSearchMetadata
{
	public string totalDisplayCount { get; set; }

	public Tracking tracking { get; set; }
}
