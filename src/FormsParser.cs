/*
 * Plain data classes that Newtonsoft.Json fills from the site's search replies, plus a record for
 * each lead found and a reply to a price check. None of them holds logic beyond storing values.
 * JsonProperty attributes map reply keys, including ones that begin with $ or *, onto C# property
 * names. Properties without the attribute are matched by their own names.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

public class FileIdentifyingUrlPathSegment
{
	/// <summary>
	/// The JSON key "type" is read into Identifier, and several classes below map the same key onto
	/// differently named properties.
	/// </summary>
	[JsonProperty(PropertyName = "type")]
	public string Identifier { get; set; }
}

public class FilterData
{
	public string entityUrn { get; set; }
	public List<Element> elements { get; set; }
	public Paging paging { get; set; }

	[JsonProperty(PropertyName = "$type")]
	public string RecordType { get; set; }
}

public class FilterValue
{
	public string displayValue { get; set; }
	public string value { get; set; }
	public bool selected { get; set; }

	[JsonProperty(PropertyName = "$type")]
	public string Kind { get; set; }
	/// <summary>
	/// Nullable, so a reply without a count leaves null rather than 0.
	/// </summary>
	public int? count { get; set; }
	public ImageInfo image { get; set; }
}

public class FilteredRequest
{
	public string showMoreUrl { get; set; }
	public List<Request> requests { get; set; }
	public string status { get; set; }
}

public class FirstName
{
	[JsonProperty(PropertyName = "type")]
	public string NameType { get; set; }
}

public class FirstName5
{
	public SourceUrns sourceUrns { get; set; }
}

public class FirstNamePronunciationHint
{
	public SourceUrns sourceUrns { get; set; }
}

public class FormerNameVisibilitySetting
{
	[JsonProperty(PropertyName = "type")]
	public string Kind { get; set; }
}

/// <summary>
/// Holds one lead as public fields rather than properties, tied to its search result through Item.
/// </summary>
public class FoundProposal
{
	public string ID;
	public string Title;
	public string JobType;
	public string ProposalURL;
	public string ImagePath;


	public SalesNavSearchItem Item;
	public bool ProfileSearched = false;

	public FoundProposal()
	{
	}
}

public class FrameType
{
	[JsonProperty(PropertyName = "type")]
	public string Kind { get; set; }
}

public class FullLastNameShown
{
	[JsonProperty(PropertyName = "type")]
	public string Kind { get; set; }
}

public class GeoInfo
{
	[JsonProperty(PropertyName = "type")]
	public string Kind { get; set; }
	public string resolvedFrom { get; set; }
}

public class GeoLocation
{
	[JsonProperty(PropertyName = "type")]
	public string Category { get; set; }

	/// <summary>
	/// Read into a string, so the "*geo" value must be a JSON scalar and not a nested object.
	/// </summary>
	[JsonProperty(PropertyName = "*geo")]
	public string GeoData { get; set; }

	[JsonProperty(PropertyName = "$recipeTypes")]
	public List<string> RecipeTypes { get; set; }

	[JsonProperty(PropertyName = "geoUrn")]
	public string GeoIdentifier { get; set; }

	[JsonProperty(PropertyName = "$type")]
	public string Type { get; set; }
}

public class GeoLocationBackfilled
{
	/// <summary>
	/// Hidden from the debugger's variable views so the value shows once, through sourceUrns.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private SourceUrns sourceUrnsValue;

	public GeoLocationBackfilled()
	{
	}

	public SourceUrns sourceUrns
	{
		get { return this.sourceUrnsValue; }
		set { this.sourceUrnsValue = value; }
	}
}

public class GeoUrnReference
{
	[JsonProperty(PropertyName = "type")]
	public string Urn { get; set; }
}

public class GetPriceResponse
{
	public bool IsValidated { get; set; }
	public string Heading { get; set; }
	public string Message { get; set; }
	/// <summary>
	/// decimal keeps the price exact, and it stays 0 when the reply omits it.
	/// </summary>
	public decimal Price { get; set; }
}
