/*
 * Describes one search filter as read from JSON. It holds the filter's parameter name, its display
 * name and filter type, its search and typeahead types, whether several values may be picked, a
 * list of Kind values and a SuggestedFilterValue.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

public class Element
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<Kind> _filterValues;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _filterParameterName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SuggestedFilterValue _suggestedFilterValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _displayName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _filterType;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _searchType;

    /// <summary>
    /// This is nullable, so a filter whose JSON omits multiSelect stays null instead of being read
    /// as false; code that reads it must handle the null case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _multiSelect;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _typeaheadType;

    public Element() { }

    /// <summary>
    /// This is null when the key is absent, while an empty JSON array gives an empty list instead.
    /// </summary>
    public List<Kind> filterValues { get { return _filterValues; } set { _filterValues = value; } }

    public string filterParameterName { get { return _filterParameterName; } set { _filterParameterName = value; } }

    public SuggestedFilterValue suggestedFilterValue { get { return _suggestedFilterValue; } set { _suggestedFilterValue = value; } }

    public string displayName { get { return _displayName; } set { _displayName = value; } }

    public string filterType { get { return _filterType; } set { _filterType = value; } }

    /// <summary>
    /// Binds to the $type key. The dollar sign in the key is why the attribute is needed, while the
    /// C# name stays type.
    /// </summary>
    [JsonProperty(PropertyName = "$type")]
    public string type { get { return _type; } set { _type = value; } }

    public string searchType { get { return _searchType; } set { _searchType = value; } }

    public bool? multiSelect { get { return _multiSelect; } set { _multiSelect = value; } }

    public string typeaheadType { get { return _typeaheadType; } set { _typeaheadType = value; } }
}
