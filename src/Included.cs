/*
 * Holds one member entry read from JSON: names, occupation, two URN strings, a public identifier,
 * a tracking id and a picture. No property carries a JsonProperty attribute, so each one binds to
 * the JSON key of the same name. Any key that is absent leaves its property null.
 */
using System.Diagnostics;

public class Included
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string firstName_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string lastName_Field;

    /// <summary>
    /// Typed as object, so whatever JSON value arrives here is kept whatever its shape, with no
    /// fixed class; code that reads it must check the runtime type itself.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object memorialized_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string occupation_Field;

    /// <summary>
    /// objectUrn and entityUrn are separate strings, and nothing here ties them together or checks
    /// their format.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string objectUrn_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string entityUrn_Field;

    /// <summary>
    /// Also typed as object, so a missing image, an object or any other JSON value all fit without
    /// a schema.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object backgroundImage_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string publicIdentifier_Field;

    /// <summary>
    /// Reuses the MessagingRecipientsResultPicture model rather than a class of its own, so changes
    /// to that class also change how this entry parses.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MessagingRecipientsResultPicture picture_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string trackingId_Field;

    public string firstName
    {
        get
        {
            return firstName_Field;
        }
        set
        {
            firstName_Field = value;
        }
    }

    public string lastName
    {
        get
        {
            return lastName_Field;
        }
        set
        {
            lastName_Field = value;
        }
    }

    public object memorialized
    {
        get
        {
            return memorialized_Field;
        }
        set
        {
            memorialized_Field = value;
        }
    }

    public string occupation
    {
        get
        {
            return occupation_Field;
        }
        set
        {
            occupation_Field = value;
        }
    }

    public string objectUrn
    {
        get
        {
            return objectUrn_Field;
        }
        set
        {
            objectUrn_Field = value;
        }
    }

    public string entityUrn
    {
        get
        {
            return entityUrn_Field;
        }
        set
        {
            entityUrn_Field = value;
        }
    }

    public object backgroundImage
    {
        get
        {
            return backgroundImage_Field;
        }
        set
        {
            backgroundImage_Field = value;
        }
    }

    public string publicIdentifier
    {
        get
        {
            return publicIdentifier_Field;
        }
        set
        {
            publicIdentifier_Field = value;
        }
    }

    public MessagingRecipientsResultPicture picture
    {
        get
        {
            return picture_Field;
        }
        set
        {
            picture_Field = value;
        }
    }

    public string trackingId
    {
        get
        {
            return trackingId_Field;
        }
        set
        {
            trackingId_Field = value;
        }
    }
}
