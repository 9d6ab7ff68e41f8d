/// <summary>
/// One compose choice, combining an icon, a navigation context, display text and an option type
/// string.
/// </summary>
public class ComposeOption
{
    public LIMessageIcon icon { get; set; }

    public ComposeNavigationContext composeNavigationContext { get; set; }

    public DisplayText displayText { get; set; }

    public string composeOptionType { get; set; }
}
