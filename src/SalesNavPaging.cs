/*
 * Paging block of a search response, holding the total hits, page size, start offset and untyped
 * links.
 */
using System.Collections.Generic;

public class SalesNavPaging
{
	public int total { get; set; }

	public int count { get; set; }

	public int start { get; set; }

	public List<object> links { get; set; }
}
