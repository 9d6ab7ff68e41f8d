/// <summary>
/// Holds one profile record: first and last name, occupation, pronouns, a Picture, a background
/// image string and several identifiers (objectUrn, entityUrn, publicIdentifier, trackingId), plus
/// $type metadata. Each property binds the JSON key of its own name, except Type, which its
/// attribute routes from $type. The class itself performs no lookups and no joining with other
/// records.
/// </summary>
public class ProfileInfoIncluded
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string customPronounField;

    /// <summary>
    /// A bool, so a record that lacks the memorialized key reads as false.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool memorializedField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string lastNameField;

    /// <summary>
    /// customPronoun and standardizedPronoun are filled from separate keys, and either, both or
    /// neither may be null.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string standardizedPronounField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string occupationField;

    /// <summary>
    /// objectUrn and entityUrn are separate strings; nothing checks that they agree, and neither is
    /// derived from the other.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string objectUrnField;

    /// <summary>
    /// A plain string, unlike picture, which is a structured Picture with a rootUrl and artifacts.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string backgroundImageField;

    /// <summary>
    /// Null when the record has no picture key, so check it before reading picture.artifacts.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Picture pictureField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string firstNameField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string entityUrnField;

    /// <summary>
    /// Kept exactly as read, with no case folding or trimming, so any comparison against it must
    /// match the stored form.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string publicIdentifierField;

    /// <summary>
    /// Stored only; nothing in this class reads it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string trackingIdField;

    public ProfileInfoIncluded()
    {
    }

    public string customPronoun
    {
        get
        {
            return customPronounField;
        }
        set
        {
            customPronounField = value;
        }
    }

    public bool memorialized
    {
        get
        {
            return memorializedField;
        }
        set
        {
            memorializedField = value;
        }
    }

    /// <summary>
    /// lastName and firstName are held apart, and no property combines them into a full name.
    /// </summary>
    public string lastName
    {
        get
        {
            return lastNameField;
        }
        set
        {
            lastNameField = value;
        }
    }

    public string standardizedPronoun
    {
        get
        {
            return standardizedPronounField;
        }
        set
        {
            standardizedPronounField = value;
        }
    }

    public string occupation
    {
        get
        {
            return occupationField;
        }
        set
        {
            occupationField = value;
        }
    }

    public string objectUrn
    {
        get
        {
            return objectUrnField;
        }
        set
        {
            objectUrnField = value;
        }
    }

    public string backgroundImage
    {
        get
        {
            return backgroundImageField;
        }
        set
        {
            backgroundImageField = value;
        }
    }

    public Picture picture
    {
        get
        {
            return pictureField;
        }
        set
        {
            pictureField = value;
        }
    }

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

    public string firstName
    {
        get
        {
            return firstNameField;
        }
        set
        {
            firstNameField = value;
        }
    }

    public string entityUrn
    {
        get
        {
            return entityUrnField;
        }
        set
        {
            entityUrnField = value;
        }
    }

    public string publicIdentifier
    {
        get
        {
            return publicIdentifierField;
        }
        set
        {
            publicIdentifierField = value;
        }
    }

    public string trackingId
    {
        get
        {
            return trackingIdField;
        }
        set
        {
            trackingIdField = value;
        }
    }
}
