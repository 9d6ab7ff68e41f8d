/*
 * Holds one record from the included list of a messaging response. Person fields (names,
 * occupation, picture, public identifier), conversation fields (read, muted, archived, unread and
 * event counts, participants) and event fields (sender, subtype, content, creation time) sit side
 * by side. Every member is a private backing field behind a plain get/set property with no logic,
 * so the object carries only what a deserializer or caller puts into it. Value-typed members are
 * nullable, so a key missing from the JSON reads as null rather than 0 or false.
 */
namespace KeyProcessor
{
    /// <summary>
    /// One class serves several record kinds at once. An instance fills only the members whose keys
    /// its JSON object carries, and the rest stay null, so code must tell which kind of record it
    /// holds by which members are set before reading them.
    /// </summary>
    public class MessagingRecipientsResultIncluded
    {
        /// <summary>
        /// The DebuggerBrowsable Never attribute on every backing field hides it from debugger
        /// variable windows, so each value shows once, through its property. It changes nothing at
        /// run time or in JSON handling.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _firstName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lastName;
        /// <summary>
        /// Members typed object take whatever the JSON holds. When Newtonsoft.Json fills them, a
        /// string, number or boolean arrives as the matching .NET primitive and an object or array
        /// arrives as a JToken. Readers of this and every other object member must check the
        /// runtime type before casting.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _memorialized;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _occupation;
        /// <summary>
        /// Identifier strings such as this one and the entity URN below are stored exactly as
        /// received; nothing here parses or checks their format.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _objectUrn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _entityUrn;
        /// <summary>
        /// Nested shapes like the background image are held as typed objects, so their JSON must
        /// match the declared class layout.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsResultBackgroundImage _backgroundImage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _publicIdentifier;
        /// <summary>
        /// Typed as MessagingRecipientsResultPicture, the picture shape that Included uses too, so
        /// a picture in this record must have the same JSON layout as one in an Included entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsResultPicture _picture;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _trackingId;
        /// <summary>
        /// Several conversation members from here on, such as sponsored metadata, short context
        /// text and pending invitation, are typed object. They are carried through untouched, with
        /// no typed access to their contents.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _sponsoredConversationMetadata;
        /// <summary>
        /// Notification status is free text, not an enum, so any value the JSON holds is accepted.
        /// Checks against it are plain string comparisons.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _notificationStatus;
        /// <summary>
        /// Nullable, so a missing or null count reads as null and stays distinct from a real 0.
        /// Compare MessagingRecipientsResultMetadata.unreadCount, a plain int where absence and 0
        /// look the same.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _totalEventCount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _unreadCount;
        /// <summary>
        /// Kept as a nullable long so large values fit. A thirteen-digit number such as
        /// 1000000000000 is far above int.MaxValue, 2147483647, and would not fit an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<long> _lastActivityAt;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _firstMessageUrn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _backendUrn;
        /// <summary>
        /// A list member is null, not empty, when its key is missing, so a loop over events or
        /// participants must check for null first.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<string> _events;
        /// <summary>
        /// Nullable booleans have three states. A test written as archived == true treats null the
        /// same as false, while archived.Value throws InvalidOperationException on null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _archived;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _blocked;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _shortContextText;
        /// <summary>
        /// Feature types arrive as a list of strings with no fixed set of allowed values. The list
        /// can hold duplicates, since List keeps every entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<string> _featureTypes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _muted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _pendingInvitation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _contextText;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _read;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _receipts;
        /// <summary>
        /// Participants, like events, are plain strings; nothing in this class links them to other
        /// records.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<string> _participants;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _contextImage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _viewerCurrentParticipant;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _withNonConnectedCoworker;
        /// <summary>
        /// Unlike firstName and lastName, which are strings, name is typed object. Any JSON form is
        /// accepted here and must be inspected before use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _name;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _messageRequestState;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _withNonConnection;
        /// <summary>
        /// Elements of a List&lt;object&gt; follow the same rule as object members: each item is a
        /// primitive or a JToken, depending on its JSON form.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<object> _reactionSummaries;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _dashEntityUrn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _quickReplies;
        /// <summary>
        /// The event content is the only typed nested object among the event fields; the sender,
        /// subtype and previous event below are plain strings.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsResultEventContent _eventContent;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _inlineWarning;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _from;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _originToken;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _obfuscatedMessageWarning;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _expiresAt;
        /// <summary>
        /// createdAt is a nullable long while expiresAt just above is typed object, so comparing or
        /// sorting on both needs expiresAt converted first.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<long> _createdAt;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<object> _quickReplyRecommendations;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _inlineWarningDismissCTAText;
        /// <summary>
        /// Subtype is a free string. Code that branches on it must handle values it does not
        /// expect, since nothing limits them here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _subtype;
        /// <summary>
        /// The previous event is held only as a string. Walking back through a conversation means
        /// looking each event up by that string, and a null leaves this record with no link.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _previousEventInConversation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _reportSpamCTAText;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _viewObfuscatedMessageCTAText;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _restrictedProfile;
        /// <summary>
        /// The mini profile is kept as a single string, not a nested object, so any data it points
        /// to must be found elsewhere by that string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _miniProfile;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _alternateName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _alternateImage;
        /// <summary>
        /// Initials are stored as received. Nothing here derives them from firstName and lastName,
        /// so the two can disagree.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _nameInitials;

        /// <summary>
        /// The public parameterless constructor lets a deserializer create the object before
        /// setting properties. It sets nothing, so every member starts as null.
        /// </summary>
        public MessagingRecipientsResultIncluded()
        {
        }

        /// <summary>
        /// Property names are lowercase to match the JSON keys. Newtonsoft.Json matches names
        /// without regard to case by default, but changing a name's spelling stops it from binding
        /// to its key.
        /// </summary>
        public string firstName
        {
            get
            {
                return this._firstName;
            }
            set
            {
                this._firstName = value;
            }
        }

        public string lastName
        {
            get
            {
                return this._lastName;
            }
            set
            {
                this._lastName = value;
            }
        }

        public object memorialized
        {
            get
            {
                return this._memorialized;
            }
            set
            {
                this._memorialized = value;
            }
        }

        public string occupation
        {
            get
            {
                return this._occupation;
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
                return this._objectUrn;
            }
            set
            {
                this._objectUrn = value;
            }
        }

        public string entityUrn
        {
            get
            {
                return this._entityUrn;
            }
            set
            {
                this._entityUrn = value;
            }
        }

        /// <summary>
        /// The nested-object getters return the stored objects as they are, so they are null when
        /// the JSON lacked those keys and must be checked before reaching into them.
        /// </summary>
        public MessagingRecipientsResultBackgroundImage backgroundImage
        {
            get
            {
                return this._backgroundImage;
            }
            set
            {
                this._backgroundImage = value;
            }
        }

        public string publicIdentifier
        {
            get
            {
                return this._publicIdentifier;
            }
            set
            {
                this._publicIdentifier = value;
            }
        }

        public MessagingRecipientsResultPicture picture
        {
            get
            {
                return this._picture;
            }
            set
            {
                this._picture = value;
            }
        }

        public string trackingId
        {
            get
            {
                return this._trackingId;
            }
            set
            {
                this._trackingId = value;
            }
        }

        public object sponsoredConversationMetadata
        {
            get
            {
                return this._sponsoredConversationMetadata;
            }
            set
            {
                this._sponsoredConversationMetadata = value;
            }
        }

        public string notificationStatus
        {
            get
            {
                return this._notificationStatus;
            }
            set
            {
                this._notificationStatus = value;
            }
        }

        public System.Nullable<int> totalEventCount
        {
            get
            {
                return this._totalEventCount;
            }
            set
            {
                this._totalEventCount = value;
            }
        }

        public System.Nullable<int> unreadCount
        {
            get
            {
                return this._unreadCount;
            }
            // Setters store the value with no checks, so a negative count or a null is kept as
            // given; the same holds for every property in this class.
            set
            {
                this._unreadCount = value;
            }
        }

        public System.Nullable<long> lastActivityAt
        {
            get
            {
                return this._lastActivityAt;
            }
            set
            {
                this._lastActivityAt = value;
            }
        }

        public string firstMessageUrn
        {
            get
            {
                return this._firstMessageUrn;
            }
            set
            {
                this._firstMessageUrn = value;
            }
        }

        public string backendUrn
        {
            get
            {
                return this._backendUrn;
            }
            set
            {
                this._backendUrn = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so adding to or clearing it through this
        /// property changes this record.
        /// </summary>
        public System.Collections.Generic.List<string> events
        {
            get
            {
                return this._events;
            }
            set
            {
                this._events = value;
            }
        }

        public System.Nullable<bool> archived
        {
            get
            {
                return this._archived;
            }
            set
            {
                this._archived = value;
            }
        }

        public System.Nullable<bool> blocked
        {
            get
            {
                return this._blocked;
            }
            set
            {
                this._blocked = value;
            }
        }

        public object shortContextText
        {
            get
            {
                return this._shortContextText;
            }
            set
            {
                this._shortContextText = value;
            }
        }

        public System.Collections.Generic.List<string> featureTypes
        {
            get
            {
                return this._featureTypes;
            }
            set
            {
                this._featureTypes = value;
            }
        }

        public System.Nullable<bool> muted
        {
            get
            {
                return this._muted;
            }
            set
            {
                this._muted = value;
            }
        }

        public object pendingInvitation
        {
            get
            {
                return this._pendingInvitation;
            }
            set
            {
                this._pendingInvitation = value;
            }
        }

        public object contextText
        {
            get
            {
                return this._contextText;
            }
            set
            {
                this._contextText = value;
            }
        }

        /// <summary>
        /// read, muted and archived are separate nullable flags. Nothing here keeps them consistent
        /// with unreadCount, so a record can say read while its unread count is above 0.
        /// </summary>
        public System.Nullable<bool> read
        {
            get
            {
                return this._read;
            }
            set
            {
                this._read = value;
            }
        }

        public object receipts
        {
            get
            {
                return this._receipts;
            }
            set
            {
                this._receipts = value;
            }
        }

        public System.Collections.Generic.List<string> participants
        {
            get
            {
                return this._participants;
            }
            set
            {
                this._participants = value;
            }
        }

        public object contextImage
        {
            get
            {
                return this._contextImage;
            }
            set
            {
                this._contextImage = value;
            }
        }

        public System.Nullable<bool> viewerCurrentParticipant
        {
            get
            {
                return this._viewerCurrentParticipant;
            }
            set
            {
                this._viewerCurrentParticipant = value;
            }
        }

        public object withNonConnectedCoworker
        {
            get
            {
                return this._withNonConnectedCoworker;
            }
            set
            {
                this._withNonConnectedCoworker = value;
            }
        }

        public object name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public object messageRequestState
        {
            get
            {
                return this._messageRequestState;
            }
            set
            {
                this._messageRequestState = value;
            }
        }

        public System.Nullable<bool> withNonConnection
        {
            get
            {
                return this._withNonConnection;
            }
            set
            {
                this._withNonConnection = value;
            }
        }

        public System.Collections.Generic.List<object> reactionSummaries
        {
            get
            {
                return this._reactionSummaries;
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
                return this._dashEntityUrn;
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
                return this._quickReplies;
            }
            set
            {
                this._quickReplies = value;
            }
        }

        public MessagingRecipientsResultEventContent eventContent
        {
            get
            {
                return this._eventContent;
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
                return this._inlineWarning;
            }
            set
            {
                this._inlineWarning = value;
            }
        }

        /// <summary>
        /// from is a contextual keyword only inside query expressions, so it works here as an
        /// ordinary property name without an @ prefix.
        /// </summary>
        public string from
        {
            get
            {
                return this._from;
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
                return this._originToken;
            }
            set
            {
                this._originToken = value;
            }
        }

        public object obfuscatedMessageWarning
        {
            get
            {
                return this._obfuscatedMessageWarning;
            }
            set
            {
                this._obfuscatedMessageWarning = value;
            }
        }

        public object expiresAt
        {
            get
            {
                return this._expiresAt;
            }
            set
            {
                this._expiresAt = value;
            }
        }

        public System.Nullable<long> createdAt
        {
            get
            {
                return this._createdAt;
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
                return this._quickReplyRecommendations;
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
                return this._inlineWarningDismissCTAText;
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
                return this._subtype;
            }
            set
            {
                this._subtype = value;
            }
        }

        public string previousEventInConversation
        {
            get
            {
                return this._previousEventInConversation;
            }
            set
            {
                this._previousEventInConversation = value;
            }
        }

        public object reportSpamCTAText
        {
            get
            {
                return this._reportSpamCTAText;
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
                return this._viewObfuscatedMessageCTAText;
            }
            set
            {
                this._viewObfuscatedMessageCTAText = value;
            }
        }

        public object restrictedProfile
        {
            get
            {
                return this._restrictedProfile;
            }
            set
            {
                this._restrictedProfile = value;
            }
        }

        public string miniProfile
        {
            get
            {
                return this._miniProfile;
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
                return this._alternateName;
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
                return this._alternateImage;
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
                return this._nameInitials;
            }
            set
            {
                this._nameInitials = value;
            }
        }
    }
}
