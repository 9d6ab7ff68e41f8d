/// <summary>
/// One included entity of a profile response with its follow state; followingCount is left untyped.
/// </summary>
public class SalesNavProfileIncluded
{
	public string entityUrn { get; set; }

	public bool following { get; set; }

	public int followerCount { get; set; }

	public object followingCount { get; set; }
}
