/// <summary>
/// Carries a type string and an isInjection flag read from the JSON.
/// </summary>
public class PrivacySettings
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string typeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool isInjectionField;

    public PrivacySettings()
    {
    }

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
    /// A bool, so a missing isInjection key reads as false, the same as an explicit false.
    /// </summary>
    public bool isInjection
    {
        get
        {
            return isInjectionField;
        }
        set
        {
            isInjectionField = value;
        }
    }
}
