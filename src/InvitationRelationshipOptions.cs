/*
 * Reads one relationship option from JSON: a name, a control name, a structured type value, and
 * the $type and $recipeTypes metadata keys.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

public class InvitationRelationshipOptions
{
    /// <summary>
    /// No using System is present, so Type here names a project class rather than System.Type, and
    /// its JSON value is a nested object, unlike the $type string.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Type type_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string name_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string controlName_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> recipeTypes_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type_Field;

    public Type type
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

    public string name
    {
        get
        {
            return name_Field;
        }
        set
        {
            name_Field = value;
        }
    }

    public string controlName
    {
        get
        {
            return controlName_Field;
        }
        set
        {
            controlName_Field = value;
        }
    }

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
    /// type and Type differ only by case; the attributes send RecipeTypes and Type to the
    /// $-prefixed keys so that they never overlap the plain ones.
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
