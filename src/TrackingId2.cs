/// <summary>
/// Wraps one SourceUrns value for a second tracking identifier shape.
/// </summary>
public class TrackingId2
{
    public SourceUrns sourceUrns { get; set; }
}
