using System.Collections.Generic;

/// <summary>
/// Icon holding typed attributes and an untyped accessibility attribute list.
/// </summary>
public class LIMessageIcon
{
  public List<LIMessageAttribute> attributes { get; set; }
  public List<object> accessibilityTextAttributes { get; set; }
}
