/*
 * Top level of a found-contact response: a Data object plus untyped included entries.
 */
using System.Collections.Generic;

public class LIFoundContact
{
    public Data data { get; set; }
    public List<object> included { get; set; }
}
