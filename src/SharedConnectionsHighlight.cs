/// <summary>
/// Holds the count of shared connections read from a JSON highlight.
/// </summary>
public class SharedConnectionsHighlight
{
	public int count { get; set; }
}
