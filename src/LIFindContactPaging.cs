/*
 * Holds a contact search's paging counts; links stay untyped objects.
 */
using System.Collections.Generic;

public class LIFindContactPaging
{
    public int count { get; set; }
    public int start { get; set; }
    public int total { get; set; }
    public List<object> links { get; set; }
}
