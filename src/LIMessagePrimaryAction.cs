/// <summary>
/// Wrapper used as LIMessageData's primary action, holding an LIMessageAction.
/// </summary>
public class LIMessagePrimaryAction
{
  public LIMessageAction action { get; set; }
}
