/// <summary>
/// Wraps one SourceUrns value for a student entry in JSON answers.
/// </summary>
public class Student
{
    public SourceUrns sourceUrns { get; set; }
}
