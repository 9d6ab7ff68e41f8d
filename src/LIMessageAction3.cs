/// <summary>
/// Action entry carrying a request URL string and a profile action type.
/// </summary>
public class LIMessageAction3
{
  public string requestUrl { get; set; }
  public string profileActionType { get; set; }
}
