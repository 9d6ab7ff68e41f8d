/// <summary>
/// Variant of the badge shape that carries source urns instead of a type string.
/// </summary>
public class ShowPremiumSubscriberBadge2
{
	public SourceUrns sourceUrns { get; set; }
}
