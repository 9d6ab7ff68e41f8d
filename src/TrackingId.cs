/// <summary>
/// Wraps one SourceUrns value for a tracking identifier in JSON answers.
/// </summary>
public class TrackingId
{
    public SourceUrns sourceUrns { get; set; }
}
