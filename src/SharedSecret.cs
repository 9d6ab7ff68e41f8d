/// <summary>
/// Holds only a type string bound from JSON.
/// </summary>
public class SharedSecret
{
	public string type { get; set; }
}
