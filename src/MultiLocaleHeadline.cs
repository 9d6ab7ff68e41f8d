/*
 * Holds a headline string under en_US, plus a Type value.
 */
using System;

public class MultiLocaleHeadline
{
    public MultiLocaleHeadline()
    {
    }

    public Type type { get; set; }

    public string en_US { get; set; }
}
