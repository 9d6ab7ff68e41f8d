/*
 * Maps the dotted member-urn JSON key, which is not a legal C# name, onto one string property.
 */
using Newtonsoft.Json;

public class SourceUrns
{
	[JsonProperty(PropertyName = "com.linkedin.common.urn.MemberUrn")]
	public string ComLinkedinCommonUrnMemberUrn { get; set; }
}
