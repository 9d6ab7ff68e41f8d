/*
 * Project icon, made of a list of attributes plus a type name.
 */
using System.Collections.Generic;

public class ServicesProjectIcon
{
	public List<Attribute> attributes { get; set; }

	public string Type { get; set; }
}
