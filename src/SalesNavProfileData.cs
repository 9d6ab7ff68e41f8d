/// <summary>
/// Main profile data from a JSON response: network distance, urn, follow state, and follower and
/// connection counts.
/// </summary>
public class SalesNavProfileData
{
	public SalesNavProfileDistance distance { get; set; }

	public string entityUrn { get; set; }

	public bool following { get; set; }

	public bool followable { get; set; }

	public int followersCount { get; set; }

	public int connectionsCount { get; set; }
}
