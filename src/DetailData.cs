/*
 * Maps two JSON keys whose names begin with an asterisk onto ordinary properties for a profile's
 * full name and picture.
 */
using Newtonsoft.Json;
using System.Diagnostics;

public class DetailData
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _profileFullName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _profilePicture;

    public DetailData() { }

    /// <summary>
    /// The asterisk is part of the key, so the attribute is needed; the bare property name would
    /// not match it.
    /// </summary>
    [JsonProperty("*profileFullName")]
    public string ProfileFullName { get { return _profileFullName; } set { _profileFullName = value; } }

    [JsonProperty("*profilePicture")]
    public string ProfilePicture { get { return _profilePicture; } set { _profilePicture = value; } }
}
