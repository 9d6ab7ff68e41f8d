/// <summary>
/// Holds a type string for the premium badge flag in JSON.
/// </summary>
public class ShowPremiumSubscriberBadge
{
	public string type { get; set; }
}
