/*
 * Receives a trial-key licence reply. It says whether the key was validated, gives heading and
 * message text and the key string, reports the days left, and says whether a renew option should
 * be offered.
 */
using System.Diagnostics;

public class DemoKeyResponse
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isValidated;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _heading;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _message;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _demoKey;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _remainingDays;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _showRenewOption;

    public DemoKeyResponse() { }

    public bool IsValidated { get { return _isValidated; } set { _isValidated = value; } }

    public string Heading { get { return _heading; } set { _heading = value; } }

    public string Message { get { return _message; } set { _message = value; } }

    public string DemoKey { get { return _demoKey; } set { _demoKey = value; } }

    /// <summary>
    /// This is a plain int, so a reply that omits the days leaves 0 rather than null, which reads
    /// the same as no days remaining; the two booleans likewise fall back to false.
    /// </summary>
    public int RemainingDays { get { return _remainingDays; } set { _remainingDays = value; } }

    public bool ShowRenewOption { get { return _showRenewOption; } set { _showRenewOption = value; } }
}
