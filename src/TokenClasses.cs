/*
 * Shapes the JSON answer for a message entity: TokenRootObject wraps TokenData, which lists its
 * primary, secondary, overflow and other actions.
 */
using System.Collections.Generic;

public class TokenData
{
    public object primaryExternalAction { get; set; }
    public PrimaryAction primaryAction { get; set; }
    public string entityUrn { get; set; }
    public SecondaryAction secondaryAction { get; set; }
    public List<LIMessageOverflowAction> overflowActions { get; set; }
    public List<object> actions { get; set; }
}

public class TokenRootObject
{
    public TokenData data { get; set; }
    public List<object> included { get; set; }
}
