/*
 * Holds a list of SalesNavSearchArtifact items with a root URL string. The list is null, not
 * empty, when its key is missing.
 */
using System.Collections.Generic;
using System.Diagnostics;

public class FacePile
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<SalesNavSearchArtifact> _artifacts;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _rootUrl;

    public FacePile() { }

    public List<SalesNavSearchArtifact> artifacts { get { return _artifacts; } set { _artifacts = value; } }

    public string rootUrl { get { return _rootUrl; } set { _rootUrl = value; } }
}
