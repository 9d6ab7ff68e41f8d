/// <summary>
/// Wraps one SourceUrns value for a summary in JSON answers.
/// </summary>
public class Summary
{
    public SourceUrns sourceUrns { get; set; }
}
