/// <summary>
/// Carries nothing but a type string bound from JSON.
/// </summary>
public class Script
{
	public string type { get; set; }
}
