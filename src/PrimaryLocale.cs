/// <summary>
/// Holds a locale as separate country and language strings, together with a plain type string and
/// the $recipeTypes and $type metadata. Both strings are kept as read; nothing here combines them
/// into a culture name or checks them against System.Globalization.
/// </summary>
public class PrimaryLocale
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string typeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string countryField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string languageField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> recipeTypesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    public PrimaryLocale()
    {
    }

    /// <summary>
    /// type and Type are distinct properties: this one binds the plain type key, and Type is mapped
    /// to $type by its attribute.
    /// </summary>
    public string type
    {
        get
        {
            return typeField;
        }
        set
        {
            typeField = value;
        }
    }

    /// <summary>
    /// Country and language may each be null independently when the JSON omits them.
    /// </summary>
    public string country
    {
        get
        {
            return countryField;
        }
        set
        {
            countryField = value;
        }
    }

    public string language
    {
        get
        {
            return languageField;
        }
        set
        {
            languageField = value;
        }
    }

    /// <summary>
    /// Null when the JSON carries no $recipeTypes key.
    /// </summary>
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
