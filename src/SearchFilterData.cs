/*
 * Search filter response, holding typed filter data plus included entities kept as untyped
 * objects.
 */
using System.Collections.Generic;

public class SearchFilterData
{
	public FilterData data { get; set; }

	public List<object> included { get; set; }
}
