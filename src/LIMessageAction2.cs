/// <summary>
/// Wraps only a token model; other JSON keys are not kept.
/// </summary>
public class LIMessageAction2
{
  public LegacyAuthToken legacyAuthToken { get; set; }
}
