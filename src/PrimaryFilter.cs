/// <summary>
/// Represents one search filter: a displayName object, the request parameterName, a renderType
/// string and the list of PrimaryFilterValue options, plus $recipeTypes and $type metadata.
/// PrimaryFilterCluster groups these filters, and each option carries its own selected flag. To
/// find a filter's chosen values, scan primaryFilterValues for entries marked selected.
/// </summary>
public class PrimaryFilter
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private DisplayName displayNameField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<PrimaryFilterValue> primaryFilterValuesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string parameterNameField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string renderTypeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> recipeTypesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    public PrimaryFilter()
    {
    }

    public DisplayName displayName
    {
        get
        {
            return displayNameField;
        }
        set
        {
            displayNameField = value;
        }
    }

    /// <summary>
    /// Null when the JSON omits the key, while an empty array yields an empty list, so check for
    /// both before reading options.
    /// </summary>
    public System.Collections.Generic.List<PrimaryFilterValue> primaryFilterValues
    {
        get
        {
            return primaryFilterValuesField;
        }
        set
        {
            primaryFilterValuesField = value;
        }
    }

    /// <summary>
    /// Stored verbatim; nothing here checks it against the option values or their selected flags.
    /// </summary>
    public string parameterName
    {
        get
        {
            return parameterNameField;
        }
        set
        {
            parameterNameField = value;
        }
    }

    public string renderType
    {
        get
        {
            return renderTypeField;
        }
        set
        {
            renderTypeField = value;
        }
    }

    /// <summary>
    /// Keys that begin with a dollar sign need this attribute, because C# names cannot start with
    /// $.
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
