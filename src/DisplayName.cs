/*
 * Receives a text block with its direction, its text and an attribute list, plus two metadata keys
 * whose names begin with a dollar sign.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

public class DisplayName
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _textDirection;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _text;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<object> _attributesV2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> _recipeTypes;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public DisplayName() { }

    public string textDirection { get { return _textDirection; } set { _textDirection = value; } }

    public string text { get { return _text; } set { _text = value; } }

    /// <summary>
    /// Each item is held as an untyped object, so the inner shape of an attribute is never checked
    /// on read.
    /// </summary>
    public List<object> attributesV2 { get { return _attributesV2; } set { _attributesV2 = value; } }

    /// <summary>
    /// The dollar sign is part of the key name, so this property and Type need explicit attributes
    /// to bind; their C# names drop the sign.
    /// </summary>
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get { return _recipeTypes; } set { _recipeTypes = value; } }

    [JsonProperty("$type")]
    public string Type { get { return _type; } set { _type = value; } }
}
