/// <summary>
/// Attribute entry with two strings, collected in lists by LIMessageIcon.
/// </summary>
public class LIMessageAttribute
{
  public string sourceType { get; set; }
  public string artDecoIcon { get; set; }
}
