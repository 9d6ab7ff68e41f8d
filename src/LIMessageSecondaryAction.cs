/// <summary>
/// Wrapper used as LIMessageData's secondary action, holding an Action2.
/// </summary>
public class LIMessageSecondaryAction
{
  public Action2 action { get; set; }
}
