/*
 * Holds a profileActions list whose items are kept as plain objects.
 */
using System.Collections.Generic;

public class ContactInterest
{
    public List<object> profileActions { get; set; }
}
