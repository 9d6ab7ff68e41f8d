/// <summary>
/// Reads a relationship entry: the JSON "type" string lands in RelationshipKind through its
/// attribute, and isInjection takes a boolean.
/// </summary>
public class MemberRelationship
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _relationshipKind;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _isInjection;

    public MemberRelationship()
    {
    }

    [Newtonsoft.Json.JsonPropertyAttribute("type")]
    public string RelationshipKind
    {
        get
        {
            { return this._relationshipKind; }
        }
        set
        {
            this._relationshipKind = value;
        }
    }

    /// <summary>
    /// A missing key leaves false, so absence and false look the same, and a JSON null here makes
    /// deserialization throw.
    /// </summary>
    public bool isInjection
    {
        get
        {
            { return this._isInjection; }
        }
        set
        {
            this._isInjection = value;
        }
    }
}
