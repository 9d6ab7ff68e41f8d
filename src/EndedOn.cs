/*
 * Holds a month and year pair; both are ints, so missing keys read as 0 rather than null.
 */
using System.Diagnostics;

public class EndedOn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _month;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _year;

    public EndedOn() { }

    public int month { get { return _month; } set { _month = value; } }

    public int year { get { return _year; } set { _year = value; } }
}
