/// <summary>
/// Main data of a services project response: creation time kept as text, primary action, icon,
/// title and urn, with displayLocation left untyped.
/// </summary>
public class ServicesProjectData
{
	public string createdAt { get; set; }

	public ServicesProjectPrimaryAction primaryAction { get; set; }

	public object displayLocation { get; set; }

	public string entityUrn { get; set; }

	public ServicesProjectIcon icon { get; set; }

	public ServicesProjectTitle title { get; set; }

	public string Type { get; set; }
}
