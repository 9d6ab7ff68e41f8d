/*
 * Holds a first-name string under en_US, plus a Type value.
 */
using System;

public class MultiLocaleFirstName
{
    public MultiLocaleFirstName()
    {
    }

    public Type type { get; set; }

    public string en_US { get; set; }
}
