/// <summary>
/// Groups PrimaryFilter entries under one appliedCount, along with $recipeTypes and $type metadata.
/// appliedCount is read from the JSON rather than computed, so it can differ from the number of
/// PrimaryFilterValue entries marked selected across primaryFilters.
/// </summary>
public class PrimaryFilterCluster
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<PrimaryFilter> primaryFiltersField;

    /// <summary>
    /// An int that defaults to 0 when absent; for example, a cluster whose JSON has no appliedCount
    /// reports 0 even if two of its values are selected.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int appliedCountField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> recipeTypesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    public PrimaryFilterCluster()
    {
    }

    /// <summary>
    /// Null, not empty, when the key is missing.
    /// </summary>
    public System.Collections.Generic.List<PrimaryFilter> primaryFilters
    {
        get
        {
            return primaryFiltersField;
        }
        set
        {
            primaryFiltersField = value;
        }
    }

    public int appliedCount
    {
        get
        {
            return appliedCountField;
        }
        set
        {
            appliedCountField = value;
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
    /// $type maps here through the attribute; this class has no lowercase type property.
    /// </summary>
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
