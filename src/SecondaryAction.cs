/// <summary>
/// Wraps the action object nested under a secondary action in JSON.
/// </summary>
public class SecondaryAction
{
	public Action2 action { get; set; }
}
