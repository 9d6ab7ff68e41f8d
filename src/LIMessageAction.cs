/// <summary>
/// Action entry pairing compose options with a profile action type string.
/// </summary>
public class LIMessageAction
{
  public ComposeOption composeOption { get; set; }
  public string profileActionType { get; set; }
}
