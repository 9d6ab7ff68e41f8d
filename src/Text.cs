/*
 * Holds a text string together with a list of untyped attribute objects.
 */
using System.Collections.Generic;

public class Text
{
    public List<object> attributes { get; set; }
    public string text { get; set; }
}
