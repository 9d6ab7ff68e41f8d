/// <summary>
/// Wraps one SourceUrns value for a temporary status emoji.
/// </summary>
public class TempStatusEmoji5
{
    public SourceUrns sourceUrns { get; set; }
}
