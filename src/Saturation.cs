/// <summary>
/// Holds a single type string read from a JSON response.
/// </summary>
public class Saturation
{
	public string type { get; set; }
}
