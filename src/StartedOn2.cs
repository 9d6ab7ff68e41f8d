/// <summary>
/// Same month and year shape as StartedOn, kept as a separate type.
/// </summary>
public class StartedOn2
{
	public int month { get; set; }

	public int year { get; set; }
}
