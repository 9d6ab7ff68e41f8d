/*
 * Holds a last-name string under en_US, plus a Type value.
 */
using System;

public class MultiLocaleLastName
{
    public MultiLocaleLastName()
    {
    }

    public Type type { get; set; }

    public string en_US { get; set; }
}
