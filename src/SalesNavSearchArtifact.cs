/// <summary>
/// One image artifact of a search result, holding its pixel size and URL path segment.
/// </summary>
public class SalesNavSearchArtifact
{
	public int width { get; set; }

	public string fileIdentifyingUrlPathSegment { get; set; }

	public int height { get; set; }
}
