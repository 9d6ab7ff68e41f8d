/// <summary>
/// Holds a subtitle's text with its textDirection, an accessibilityText alternative, two attribute
/// lists, and the $recipeTypes and $type metadata. The attribute lists are List&lt;object&gt;, so
/// Newtonsoft fills each element with JSON tokens or primitive values, and callers must inspect or
/// cast them before use.
/// </summary>
public class PrimarySubtitle
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string textDirectionField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string textField;

    /// <summary>
    /// Elements come back as untyped objects, so reading a field from one requires casting it to a
    /// JSON token type first.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> attributesV2Field;

    /// <summary>
    /// Parallels attributesV2 but belongs to accessibilityText; the two lists are not linked or
    /// kept the same length here.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> accessibilityTextAttributesV2Field;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string accessibilityTextField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> recipeTypesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    public PrimarySubtitle()
    {
    }

    /// <summary>
    /// A raw string; no enum or validation limits its values.
    /// </summary>
    public string textDirection
    {
        get
        {
            return textDirectionField;
        }
        set
        {
            textDirectionField = value;
        }
    }

    public string text
    {
        get
        {
            return textField;
        }
        set
        {
            textField = value;
        }
    }

    public System.Collections.Generic.List<object> attributesV2
    {
        get
        {
            return attributesV2Field;
        }
        set
        {
            attributesV2Field = value;
        }
    }

    public System.Collections.Generic.List<object> accessibilityTextAttributesV2
    {
        get
        {
            return accessibilityTextAttributesV2Field;
        }
        set
        {
            accessibilityTextAttributesV2Field = value;
        }
    }

    /// <summary>
    /// Separate from text, and may be null even when text is set.
    /// </summary>
    public string accessibilityText
    {
        get
        {
            return accessibilityTextField;
        }
        set
        {
            accessibilityTextField = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("$recipeTypes")]
    public System.Collections.Generic.List<string> RecipeTypes
    {
        get
        {
            return recipeTypesField;
        }
        set
        {
            recipeTypesField = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("$type")]
    public string Type
    {
        get
        {
            return dollarTypeField;
        }
        set
        {
            dollarTypeField = value;
        }
    }
}
