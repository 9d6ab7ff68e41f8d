/// <summary>
/// Overflow entry wrapping an Action3; LIMessageData holds these in a list.
/// </summary>
public class LIMessageOverflowAction
{
  public Action3 action { get; set; }
}
