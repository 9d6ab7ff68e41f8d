/*
 * Gathers icon, image and style strings together with profile name and picture strings in one flat
 * object, so one class can receive JSON holding any of them. Any key absent from the input leaves
 * its property null.
 */
using System.Diagnostics;

public class DetailDataUnion
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _icon;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ghostImage;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _style;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _profileFullName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _profilePicture;

    public DetailDataUnion() { }

    public string icon { get { return _icon; } set { _icon = value; } }

    public string ghostImage { get { return _ghostImage; } set { _ghostImage = value; } }

    public string style { get { return _style; } set { _style = value; } }

    /// <summary>
    /// Unlike in DetailData, this key has no asterisk prefix, so no attribute is needed.
    /// </summary>
    public string profileFullName { get { return _profileFullName; } set { _profileFullName = value; } }

    public string profilePicture { get { return _profilePicture; } set { _profilePicture = value; } }
}
