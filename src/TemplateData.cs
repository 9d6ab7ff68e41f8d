/// <summary>
/// Holds one key and value pair of template data strings.
/// </summary>
public class TemplateData
{
    public string Key { get; set; }
    public string Value { get; set; }
}
