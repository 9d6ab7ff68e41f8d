/// <summary>
/// Holds a type string for the public profile setting in JSON.
/// </summary>
public class ShowPublicProfile
{
	public string type { get; set; }
}
