/// <summary>
/// A start date given only as month and year numbers, with no day.
/// </summary>
public class StartedOn
{
	public int month { get; set; }

	public int year { get; set; }
}
