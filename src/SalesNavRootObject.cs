/*
 * Top level of a profile JSON response, holding the main data and its list of included entities.
 */
using System.Collections.Generic;

public class SalesNavRootObject
{
	public SalesNavProfileData data { get; set; }

	public List<SalesNavProfileIncluded> included { get; set; }
}
