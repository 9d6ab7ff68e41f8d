/// <summary>
/// Pairs a "type" entry, read as a Type object through the attribute on TargetType, with a
/// noInvitation object. Either stays null when its key is missing.
/// </summary>
public class MemberRelationshipData
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Type _targetType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private NoInvitation _noInvitation;

    public MemberRelationshipData()
    {
    }

    [Newtonsoft.Json.JsonPropertyAttribute("type")]
    public Type TargetType
    {
        get
        {
            { return this._targetType; }
        }
        set
        {
            this._targetType = value;
        }
    }

    /// <summary>
    /// Nothing ties noInvitation to TargetType; each is set independently.
    /// </summary>
    public NoInvitation noInvitation
    {
        get
        {
            { return this._noInvitation; }
        }
        set
        {
            this._noInvitation = value;
        }
    }
}
