/// <summary>
/// Holds a detail data union together with its type name, both read from JSON.
/// </summary>
public class ServicesProjectAttribute
{
	public DetailDataUnion detailDataUnion { get; set; }

	public string Type { get; set; }
}
