/*
 * Holds only a Type-valued type property, with no text field.
 */
using System;

public class MultiLocaleMaidenName
{
    public MultiLocaleMaidenName()
    {
    }

    public Type type { get; set; }
}
