/*
 * Top level of a search JSON response, holding metadata, result elements and paging.
 */
using System.Collections.Generic;

public class SalesNavSearchResults
{
	public SalesNavSearchMetadata metadata { get; set; }

	public List<SalesNavElement> elements { get; set; }

	public SalesNavPaging paging { get; set; }
}
