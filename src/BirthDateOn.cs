/// <summary>
/// Birth date of a contact as month and day numbers, with no year. Inside Fields only the type
/// string is filled; month and day read as 0 when their keys are missing.
/// </summary>
public class BirthDateOn
{
    public string type { get; set; }

    public int month { get; set; }

    public int day { get; set; }
}
