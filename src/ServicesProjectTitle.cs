using System.Collections.Generic;

/// <summary>
/// Same text shape as ServicesProjectText, but Type has no JSON name attribute, so it binds a key
/// named Type rather than $type.
/// </summary>
public class ServicesProjectTitle
{
	public string textDirection { get; set; }

	public string text { get; set; }

	public List<object> attributesV2 { get; set; }

	public List<object> accessibilityTextAttributesV2 { get; set; }

	public string accessibilityText { get; set; }

	public string Type { get; set; }
}
