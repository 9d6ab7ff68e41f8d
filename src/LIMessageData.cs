using System.Collections.Generic;

/// <summary>
/// Groups one message's actions: primary, secondary and overflow are typed, while
/// primaryExternalAction and actions stay untyped objects.
/// </summary>
public class LIMessageData
{
  public object primaryExternalAction { get; set; }
  public LIMessagePrimaryAction primaryAction { get; set; }
  public string entityUrn { get; set; }
  public LIMessageSecondaryAction secondaryAction { get; set; }
  public List<LIMessageOverflowAction> overflowActions { get; set; }
  public List<object> actions { get; set; }
}
