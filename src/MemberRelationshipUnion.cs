/// <summary>
/// Same layout as MemberRelationshipData except that the second member is a NoConnection under the
/// key noConnection, and "type" again binds to TargetType.
/// </summary>
public class MemberRelationshipUnion
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Type _targetType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private NoConnection _noConnection;

    public MemberRelationshipUnion()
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
    /// Set independently of TargetType, and a JSON entry without noConnection leaves it null.
    /// </summary>
    public NoConnection noConnection
    {
        get
        {
            { return this._noConnection; }
        }
        set
        {
            this._noConnection = value;
        }
    }
}
