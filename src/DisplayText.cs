/*
 * Holds a piece of text with its direction and an untyped attribute list, read from JSON keys of
 * the same names.
 */
using System.Collections.Generic;
using System.Diagnostics;

public class DisplayText
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _textDirection;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<object> _attributes;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _text;

    public DisplayText() { }

    public string textDirection { get { return _textDirection; } set { _textDirection = value; } }

    /// <summary>
    /// Items stay as plain objects, so any attribute shape is accepted, and the list is null when
    /// the key is absent.
    /// </summary>
    public List<object> attributes { get { return _attributes; } set { _attributes = value; } }

    public string text { get { return _text; } set { _text = value; } }
}
