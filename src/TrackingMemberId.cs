/// <summary>
/// Wraps one SourceUrns value for a tracked member identifier in JSON.
/// </summary>
public class TrackingMemberId
{
    public SourceUrns sourceUrns { get; set; }
}
