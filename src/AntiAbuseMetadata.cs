/*
 * Gives Newtonsoft.Json a fixed shape to read a profile-style JSON object into. Each public
 * property is tied by JsonProperty to a key that begins with a slash, and it stores whatever
 * object the serializer builds from that key's value in a private backing field. The class does no
 * conversion or checking of its own, so all parsing of an entry is left to that entry's own value
 * class. Nothing is set in a constructor, so any property whose key is missing from the input
 * stays null after reading, and callers must check for null before using it.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using Newtonsoft.Json;

public class AntiAbuseMetadata
{
	/// <summary>
	/// Every backing field carries DebuggerBrowsable Never, so the debugger lists only the public
	/// properties. The fields exist only to hold what those properties store.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PhoneticFirstName dap;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IndustryV2Urn daq;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TempStatus dar;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DefaultToActivityTab das;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private CompanyNameOnProfileTopCardShown dat;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Influencer dau;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Summary dav;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TrackingId daw;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Address dax;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectUrn daz;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EmailRequired dba;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private GeoLocationBackfilled dbb;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private VersionTag dbc;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Premium dbd;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Headline dbe;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ShowPremiumSubscriberBadge dbf;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EducationCardUrn dbg;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ExperienceCardUrn dbh;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private LocationName dbi;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IndustryUrn dbj;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EducationOnProfileTopCardShown dbk;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TrackingMemberId dbl;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Kind dbm;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Kind dbn;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TempStatusEmoji dbo;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EntityUrn dbp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private LastNamePronunciationHint dbq;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private FirstName dbr;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private FirstNamePronunciationHint dbs;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PhoneticLastName dbt;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EndorsementsEnabled dbu;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MaidenName dbv;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Creator dbw;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Student dbx;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IweWarned dby;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ImFollowsPromoLegoTrackingId dbz;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PublicIdentifier dca;

	/// <summary>
	/// The leading slash is part of the JSON key. An input object keyed plainly as
	/// phoneticFirstName would not fill this property, and the same holds for every property below.
	/// </summary>
	[JsonProperty("/phoneticFirstName")]
	public PhoneticFirstName PhoneticFirstName
	{
		get
		{
			return dap;
		}
		set
		{
			dap = value;
		}
	}

	/// <summary>
	/// Serializing an instance writes these same slash-prefixed names back out, so the output has
	/// the same key shape as the input.
	/// </summary>
	[JsonProperty("/industryV2Urn")]
	public IndustryV2Urn IndustryV2Urn
	{
		get
		{
			return daq;
		}
		set
		{
			daq = value;
		}
	}

	[JsonProperty("/tempStatus")]
	public TempStatus TempStatus
	{
		get
		{
			return dar;
		}
		set
		{
			dar = value;
		}
	}

	[JsonProperty("/defaultToActivityTab")]
	public DefaultToActivityTab DefaultToActivityTab
	{
		get
		{
			return das;
		}
		set
		{
			das = value;
		}
	}

	[JsonProperty("/companyNameOnProfileTopCardShown")]
	public CompanyNameOnProfileTopCardShown CompanyNameOnProfileTopCardShown
	{
		get
		{
			return dat;
		}
		set
		{
			dat = value;
		}
	}

	[JsonProperty("/influencer")]
	public Influencer Influencer
	{
		get
		{
			return dau;
		}
		set
		{
			dau = value;
		}
	}

	[JsonProperty("/summary")]
	public Summary Summary
	{
		get
		{
			return dav;
		}
		set
		{
			dav = value;
		}
	}

	[JsonProperty("/trackingId")]
	public TrackingId TrackingId
	{
		get
		{
			return daw;
		}
		set
		{
			daw = value;
		}
	}

	[JsonProperty("/address")]
	public Address Address
	{
		get
		{
			return dax;
		}
		set
		{
			dax = value;
		}
	}

	/// <summary>
	/// Which JSON key fills which property depends only on the JsonProperty name given here. The
	/// backing field's name or its position in the list above plays no part.
	/// </summary>
	[JsonProperty("/objectUrn")]
	public ObjectUrn ObjectUrn
	{
		get
		{
			return daz;
		}
		set
		{
			daz = value;
		}
	}

	[JsonProperty("/emailRequired")]
	public EmailRequired EmailRequired
	{
		get
		{
			return dba;
		}
		set
		{
			dba = value;
		}
	}

	[JsonProperty("/geoLocationBackfilled")]
	public GeoLocationBackfilled GeoLocationBackfilled
	{
		get
		{
			return dbb;
		}
		set
		{
			dbb = value;
		}
	}

	/// <summary>
	/// The key is versionTag and the value type is VersionTag, so the value parsed from that key ends
	/// up in dbc.
	/// </summary>
	[JsonProperty("/versionTag")]
	public VersionTag VersionTag
	{
		get
		{
			return dbc;
		}
		set
		{
			dbc = value;
		}
	}

	[JsonProperty("/premium")]
	public Premium Premium
	{
		get
		{
			return dbd;
		}
		set
		{
			dbd = value;
		}
	}

	[JsonProperty("/headline")]
	public Headline Headline
	{
		get
		{
			return dbe;
		}
		set
		{
			dbe = value;
		}
	}

	[JsonProperty("/showPremiumSubscriberBadge")]
	public ShowPremiumSubscriberBadge ShowPremiumSubscriberBadge
	{
		get
		{
			return dbf;
		}
		set
		{
			dbf = value;
		}
	}

	[JsonProperty("/educationCardUrn")]
	public EducationCardUrn EducationCardUrn
	{
		get
		{
			return dbg;
		}
		set
		{
			dbg = value;
		}
	}

	[JsonProperty("/experienceCardUrn")]
	public ExperienceCardUrn ExperienceCardUrn
	{
		get
		{
			return dbh;
		}
		set
		{
			dbh = value;
		}
	}

	[JsonProperty("/locationName")]
	public LocationName LocationName
	{
		get
		{
			return dbi;
		}
		set
		{
			dbi = value;
		}
	}

	[JsonProperty("/industryUrn")]
	public IndustryUrn IndustryUrn
	{
		get
		{
			return dbj;
		}
		set
		{
			dbj = value;
		}
	}

	[JsonProperty("/educationOnProfileTopCardShown")]
	public EducationOnProfileTopCardShown EducationOnProfileTopCardShown
	{
		get
		{
			return dbk;
		}
		set
		{
			dbk = value;
		}
	}

	[JsonProperty("/trackingMemberId")]
	public TrackingMemberId TrackingMemberId
	{
		get
		{
			return dbl;
		}
		set
		{
			dbl = value;
		}
	}

	/// <summary>
	/// Both /lastName here and /memorialized below are read as Kind, while /firstName uses
	/// FirstName. Any change to Kind therefore changes how both of those keys are read.
	/// </summary>
	[JsonProperty("/lastName")]
	public Kind LastName
	{
		get
		{
			return dbm;
		}
		set
		{
			dbm = value;
		}
	}

	[JsonProperty("/memorialized")]
	public Kind Memorialized
	{
		get
		{
			return dbn;
		}
		set
		{
			dbn = value;
		}
	}

	[JsonProperty("/tempStatusEmoji")]
	public TempStatusEmoji TempStatusEmoji
	{
		get
		{
			return dbo;
		}
		set
		{
			dbo = value;
		}
	}

	/// <summary>
	/// EntityUrn, ObjectUrn and the two industry URN properties are separate keys with separate
	/// fields. This class keeps no link or consistency check between them.
	/// </summary>
	[JsonProperty("/entityUrn")]
	public EntityUrn EntityUrn
	{
		get
		{
			return dbp;
		}
		set
		{
			dbp = value;
		}
	}

	[JsonProperty("/lastNamePronunciationHint")]
	public LastNamePronunciationHint LastNamePronunciationHint
	{
		get
		{
			return dbq;
		}
		set
		{
			dbq = value;
		}
	}

	[JsonProperty("/firstName")]
	public FirstName FirstName
	{
		get
		{
			return dbr;
		}
		set
		{
			dbr = value;
		}
	}

	[JsonProperty("/firstNamePronunciationHint")]
	public FirstNamePronunciationHint FirstNamePronunciationHint
	{
		get
		{
			return dbs;
		}
		set
		{
			dbs = value;
		}
	}

	[JsonProperty("/phoneticLastName")]
	public PhoneticLastName PhoneticLastName
	{
		get
		{
			return dbt;
		}
		set
		{
			dbt = value;
		}
	}

	[JsonProperty("/endorsementsEnabled")]
	public EndorsementsEnabled EndorsementsEnabled
	{
		get
		{
			return dbu;
		}
		set
		{
			dbu = value;
		}
	}

	[JsonProperty("/maidenName")]
	public MaidenName MaidenName
	{
		get
		{
			return dbv;
		}
		set
		{
			dbv = value;
		}
	}

	[JsonProperty("/creator")]
	public Creator Creator
	{
		get
		{
			return dbw;
		}
		set
		{
			dbw = value;
		}
	}

	[JsonProperty("/student")]
	public Student Student
	{
		get
		{
			return dbx;
		}
		set
		{
			dbx = value;
		}
	}

	[JsonProperty("/iweWarned")]
	public IweWarned IweWarned
	{
		get
		{
			return dby;
		}
		set
		{
			dby = value;
		}
	}

	[JsonProperty("/imFollowsPromoLegoTrackingId")]
	public ImFollowsPromoLegoTrackingId ImFollowsPromoLegoTrackingId
	{
		get
		{
			return dbz;
		}
		set
		{
			dbz = value;
		}
	}

	/// <summary>
	/// This is the last mapped key. Nothing maps keys automatically, so a new key needs its own
	/// backing field plus a property carrying its own slash-prefixed JsonProperty name.
	/// </summary>
	[JsonProperty("/publicIdentifier")]
	public PublicIdentifier PublicIdentifier
	{
		get
		{
			return dca;
		}
		set
		{
			dca = value;
		}
	}
}
