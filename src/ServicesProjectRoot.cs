/*
 * Top level of a services project response, holding the project data plus untyped included
 * entities.
 */
using System.Collections.Generic;

public class ServicesProjectRoot
{
	public ServicesProjectData data { get; set; }

	public List<object> included { get; set; }
}
