/// <summary>
/// Describes one option of a PrimaryFilter: its label in displayName, the value string and a
/// selected flag, plus $recipeTypes and $type metadata. Unlike PrimaryFilter, its displayName is a
/// plain string rather than a DisplayName object.
/// </summary>
public class PrimaryFilterValue
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string displayNameField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string valueField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> recipeTypesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool selectedField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    public PrimaryFilterValue()
    {
    }

    public string displayName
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
    /// A property may be named value: inside any setter the keyword value still means the assigned
    /// argument, and this property is reached elsewhere in the class as this.value.
    /// </summary>
    public string value
    {
        get
        {
            return valueField;
        }
        set
        {
            valueField = value;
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

    /// <summary>
    /// Defaults to false when the key is missing, so an absent flag counts as not selected.
    /// </summary>
    public bool selected
    {
        get
        {
            return selectedField;
        }
        set
        {
            selectedField = value;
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
