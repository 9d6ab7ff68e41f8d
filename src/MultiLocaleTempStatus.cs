/*
 * Holds only a Type-valued type property, with no text field.
 */
using System;

public class MultiLocaleTempStatus
{
    public MultiLocaleTempStatus()
    {
    }

    public Type type { get; set; }
}
