/// <summary>
/// Primary action of a project, holding its control name, icon, navigation target and label text.
/// </summary>
public class ServicesProjectPrimaryAction
{
	public string controlName { get; set; }

	public ServicesProjectIcon icon { get; set; }

	public string navigationTarget { get; set; }

	public ServicesProjectText text { get; set; }

	public string Type { get; set; }
}
