/// <summary>
/// Creator variant that wraps a SourceUrns object instead of a type string.
/// </summary>
public class Creator2
{
    public SourceUrns sourceUrns { get; set; }
}
