/// <summary>
/// Carries a photo filter's numeric edit settings (vignette, saturation, brightness, contrast) plus
/// four corner objects and several type strings, each bound to the JSON key of the same name. Type
/// data is held in two separate properties: lowercase type binds the plain "type" key, and Type is
/// tied by attribute to "$type", so both keys can appear in one object without colliding. Every
/// property only stores and returns its field, so whatever the deserializer writes is read back
/// unchanged.
/// </summary>
public class PhotoFilterEditInfo
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string typeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BottomLeft bottomLeftField;

    /// <summary>
    /// A double that defaults to 0.0 when the JSON omits vignette, so callers cannot tell an absent
    /// value from an explicit 0; saturation, brightness and contrast behave the same way.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private double vignetteField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BottomRight bottomRightField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TopRight topRightField;

    /// <summary>
    /// Stays null unless the JSON carries $recipeTypes, so code that iterates it needs a null
    /// check.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> recipeTypesField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private double saturationField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private double brightnessField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string photoFilterTypeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private double contrastField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TopLeft topLeftField;

    public PhotoFilterEditInfo()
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

    public BottomLeft bottomLeft
    {
        get
        {
            return bottomLeftField;
        }
        set
        {
            bottomLeftField = value;
        }
    }

    public double vignette
    {
        get
        {
            return vignetteField;
        }
        set
        {
            vignetteField = value;
        }
    }

    public BottomRight bottomRight
    {
        get
        {
            return bottomRightField;
        }
        set
        {
            bottomRightField = value;
        }
    }

    public TopRight topRight
    {
        get
        {
            return topRightField;
        }
        set
        {
            topRightField = value;
        }
    }

    /// <summary>
    /// The attribute is required because a C# identifier cannot begin with a dollar sign; without
    /// it the serializer would not map the $recipeTypes key to this property.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("$recipeTypes")]
    public System.Collections.Generic.List<string> RecipeTypes
    {
        get
        {
            return recipeTypesField;
        }
        set
        {
            recipeTypesField = value;
        }
    }

    /// <summary>
    /// Named Type rather than type because the lowercase name already binds the plain type key; the
    /// attribute routes $type here instead.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("$type")]
    public string Type
    {
        get
        {
            return dollarTypeField;
        }
        set
        {
            dollarTypeField = value;
        }
    }

    public double saturation
    {
        get
        {
            return saturationField;
        }
        set
        {
            saturationField = value;
        }
    }

    public double brightness
    {
        get
        {
            return brightnessField;
        }
        set
        {
            brightnessField = value;
        }
    }

    /// <summary>
    /// A string separate from both type and Type, filled only from the photoFilterType key.
    /// </summary>
    public string photoFilterType
    {
        get
        {
            return photoFilterTypeField;
        }
        set
        {
            photoFilterTypeField = value;
        }
    }

    public double contrast
    {
        get
        {
            return contrastField;
        }
        set
        {
            contrastField = value;
        }
    }

    public TopLeft topLeft
    {
        get
        {
            return topLeftField;
        }
        set
        {
            topLeftField = value;
        }
    }
}
