/*
 * Reads an invitation relationship form from JSON: a type, a title and a subtitle, plus the $type
 * and $recipeTypes metadata keys.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

public class InvitationRelationshipForm
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string type_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string subtitle_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string title_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> recipeTypes_Field;

    /// <summary>
    /// Backs Type, which holds the $type value. It is separate from type_Field, which holds the
    /// plain type key.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type_Field;

    public string type
    {
        get
        {
            return type_Field;
        }
        set
        {
            type_Field = value;
        }
    }

    public string subtitle
    {
        get
        {
            return subtitle_Field;
        }
        set
        {
            subtitle_Field = value;
        }
    }

    public string title
    {
        get
        {
            return title_Field;
        }
        set
        {
            title_Field = value;
        }
    }

    /// <summary>
    /// Bound to $recipeTypes; a missing key leaves the list null rather than empty.
    /// </summary>
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes
    {
        get
        {
            return recipeTypes_Field;
        }
        set
        {
            recipeTypes_Field = value;
        }
    }

    /// <summary>
    /// type and Type differ only by case, so this attribute keeps them on different keys; dropping
    /// it would leave both on the same JSON name.
    /// </summary>
    [JsonProperty("$type")]
    public string Type
    {
        get
        {
            return _type_Field;
        }
        set
        {
            _type_Field = value;
        }
    }
}
