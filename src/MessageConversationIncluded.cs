/// <summary>
/// Flat model for one entry of a messaging response. It combines profile members (first and last
/// name, occupation, pronouns, images, public identifier) with message-event members (eventContent,
/// from, createdAt, subtype, warnings and call-to-action texts). Newtonsoft fills each member from
/// the key of the same name, matched without regard to case, and fills "$type" through the
/// attribute on Type. Any key missing from an entry leaves its member at the default: null for
/// references and createdAt, false for memorialized. Message text is reached through eventContent
/// and then its attributedBody.
/// </summary>
public class MessageConversationIncluded
{
    /// <summary>
    /// Untyped: a JSON object here becomes a JObject, a JSON string stays a string, and null stays
    /// null.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _customPronoun;
    /// <summary>
    /// Plain bool, so a missing key reads as false and a JSON null makes deserialization throw.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _memorialized;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _lastName;
    /// <summary>
    /// Untyped like customPronoun, so check its runtime type before casting.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _standardizedPronoun;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _occupation;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _objectUrn;
    /// <summary>
    /// Untyped, so an image object arrives as a JObject whose keys are not modelled here.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _backgroundImage;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _type;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _firstName;
    /// <summary>
    /// entityUrn, objectUrn, dashEntityUrn and backendUrn are four separate raw strings. Nothing
    /// here parses them or checks that they agree.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _entityUrn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _publicIdentifier;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _trackingId;
    /// <summary>
    /// Null, not empty, when the key is missing. Each item is untyped, and objects arrive as
    /// JObject.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> _reactionSummaries;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _dashEntityUrn;
    /// <summary>
    /// Declared object rather than a list, so a JSON array under this key arrives as a JArray.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _quickReplies;
    /// <summary>
    /// Nested model holding the message body. It is null when the entry carries no eventContent
    /// key, so test it first.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MessageConversationEventContent _eventContent;
    /// <summary>
    /// Untyped. Like inlineWarningDismissCTAText and the other warning members, it is only stored
    /// and never interpreted by this type.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _inlineWarning;
    /// <summary>
    /// String-typed, so the key must hold a JSON string or null; an object under it makes
    /// deserialization throw.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _from;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _originToken;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _backendUrn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _obfuscatedMessageWarning;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _expiresAt;
    /// <summary>
    /// Nullable long: a missing key and a JSON null both give null instead of an error, unlike the
    /// bool memorialized.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long? _createdAt;
    /// <summary>
    /// Declared as a list, so the key must hold a JSON array or null; any other value makes
    /// deserialization throw.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> _quickReplyRecommendations;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _inlineWarningDismissCTAText;
    /// <summary>
    /// Raw string stored next to Type; nothing here checks the two together.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _subtype;
    /// <summary>
    /// Untyped; nothing here follows it to another entry or orders events by it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _previousEventInConversation;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _reportSpamCTAText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _viewObfuscatedMessageCTAText;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _restrictedProfile;
    /// <summary>
    /// A string, unlike the many object members, so a JSON object under miniProfile would fail to
    /// deserialize.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _miniProfile;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _alternateName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _alternateImage;
    /// <summary>
    /// Taken as sent and not derived from firstName and lastName, so the three can disagree.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _nameInitials;

    public MessageConversationIncluded()
    {
    }

    public object customPronoun
    {
        get
        {
            { return this._customPronoun; }
        }
        set
        {
            this._customPronoun = value;
        }
    }

    public bool memorialized
    {
        get
        {
            { return this._memorialized; }
        }
        set
        {
            this._memorialized = value;
        }
    }

    public string lastName
    {
        get
        {
            { return this._lastName; }
        }
        set
        {
            this._lastName = value;
        }
    }

    public object standardizedPronoun
    {
        get
        {
            { return this._standardizedPronoun; }
        }
        set
        {
            this._standardizedPronoun = value;
        }
    }

    public string occupation
    {
        get
        {
            { return this._occupation; }
        }
        set
        {
            this._occupation = value;
        }
    }

    public string objectUrn
    {
        get
        {
            { return this._objectUrn; }
        }
        set
        {
            this._objectUrn = value;
        }
    }

    public object backgroundImage
    {
        get
        {
            { return this._backgroundImage; }
        }
        set
        {
            this._backgroundImage = value;
        }
    }

    /// <summary>
    /// A C# name cannot carry the dollar sign, so the attribute binds the "$type" key here, and
    /// serialization writes it back under that key.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("$type")]
    public string Type
    {
        get
        {
            { return this._type; }
        }
        set
        {
            this._type = value;
        }
    }

    public string firstName
    {
        get
        {
            { return this._firstName; }
        }
        set
        {
            this._firstName = value;
        }
    }

    public string entityUrn
    {
        get
        {
            { return this._entityUrn; }
        }
        set
        {
            this._entityUrn = value;
        }
    }

    public string publicIdentifier
    {
        get
        {
            { return this._publicIdentifier; }
        }
        set
        {
            this._publicIdentifier = value;
        }
    }

    public string trackingId
    {
        get
        {
            { return this._trackingId; }
        }
        set
        {
            this._trackingId = value;
        }
    }

    public System.Collections.Generic.List<object> reactionSummaries
    {
        get
        {
            { return this._reactionSummaries; }
        }
        set
        {
            this._reactionSummaries = value;
        }
    }

    public string dashEntityUrn
    {
        get
        {
            { return this._dashEntityUrn; }
        }
        set
        {
            this._dashEntityUrn = value;
        }
    }

    public object quickReplies
    {
        get
        {
            { return this._quickReplies; }
        }
        set
        {
            this._quickReplies = value;
        }
    }

    public MessageConversationEventContent eventContent
    {
        get
        {
            { return this._eventContent; }
        }
        set
        {
            this._eventContent = value;
        }
    }

    public object inlineWarning
    {
        get
        {
            { return this._inlineWarning; }
        }
        set
        {
            this._inlineWarning = value;
        }
    }

    /// <summary>
    /// from is a keyword only inside query expressions, so it is legal as a property name.
    /// </summary>
    public string from
    {
        get
        {
            { return this._from; }
        }
        set
        {
            this._from = value;
        }
    }

    public string originToken
    {
        get
        {
            { return this._originToken; }
        }
        set
        {
            this._originToken = value;
        }
    }

    public string backendUrn
    {
        get
        {
            { return this._backendUrn; }
        }
        set
        {
            this._backendUrn = value;
        }
    }

    public object obfuscatedMessageWarning
    {
        get
        {
            { return this._obfuscatedMessageWarning; }
        }
        set
        {
            this._obfuscatedMessageWarning = value;
        }
    }

    /// <summary>
    /// Same untyped shape as MessageConversationArtifact.expiresAt, so an integer arrives boxed as
    /// a long.
    /// </summary>
    public object expiresAt
    {
        get
        {
            { return this._expiresAt; }
        }
        set
        {
            this._expiresAt = value;
        }
    }

    public long? createdAt
    {
        get
        {
            { return this._createdAt; }
        }
        set
        {
            this._createdAt = value;
        }
    }

    public System.Collections.Generic.List<object> quickReplyRecommendations
    {
        get
        {
            { return this._quickReplyRecommendations; }
        }
        set
        {
            this._quickReplyRecommendations = value;
        }
    }

    public object inlineWarningDismissCTAText
    {
        get
        {
            { return this._inlineWarningDismissCTAText; }
        }
        set
        {
            this._inlineWarningDismissCTAText = value;
        }
    }

    public string subtype
    {
        get
        {
            { return this._subtype; }
        }
        set
        {
            this._subtype = value;
        }
    }

    public object previousEventInConversation
    {
        get
        {
            { return this._previousEventInConversation; }
        }
        set
        {
            this._previousEventInConversation = value;
        }
    }

    /// <summary>
    /// One of several untyped members ending in CTAText. Each is set independently and may be null
    /// while the others hold values.
    /// </summary>
    public object reportSpamCTAText
    {
        get
        {
            { return this._reportSpamCTAText; }
        }
        set
        {
            this._reportSpamCTAText = value;
        }
    }

    public object viewObfuscatedMessageCTAText
    {
        get
        {
            { return this._viewObfuscatedMessageCTAText; }
        }
        set
        {
            this._viewObfuscatedMessageCTAText = value;
        }
    }

    /// <summary>
    /// Untyped like the other optional profile members, and null when the key is missing.
    /// </summary>
    public object restrictedProfile
    {
        get
        {
            { return this._restrictedProfile; }
        }
        set
        {
            this._restrictedProfile = value;
        }
    }

    /// <summary>
    /// The only member whose name starts with a capital. Deserialization still matches the key
    /// miniProfile because Newtonsoft matches names without case, but serializing writes
    /// MiniProfile.
    /// </summary>
    public string MiniProfile
    {
        get
        {
            { return this._miniProfile; }
        }
        set
        {
            this._miniProfile = value;
        }
    }

    public object alternateName
    {
        get
        {
            { return this._alternateName; }
        }
        set
        {
            this._alternateName = value;
        }
    }

    public object alternateImage
    {
        get
        {
            { return this._alternateImage; }
        }
        set
        {
            this._alternateImage = value;
        }
    }

    public string nameInitials
    {
        get
        {
            { return this._nameInitials; }
        }
        set
        {
            this._nameInitials = value;
        }
    }
}
