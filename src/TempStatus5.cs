/// <summary>
/// Wraps one SourceUrns value for a temporary status entry.
/// </summary>
public class TempStatus5
{
    public SourceUrns sourceUrns { get; set; }
}
