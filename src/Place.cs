/// <summary>
/// Pairs an id string with display text, each bound to the JSON key of the same name.
/// </summary>
public class Place
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string idField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string textField;

    public Place()
    {
    }

    /// <summary>
    /// Both values stay null when their keys are absent, and no trimming or validation is applied
    /// to either.
    /// </summary>
    public string id
    {
        get
        {
            return idField;
        }
        set
        {
            idField = value;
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
}
