/*
 * Carries paging values from a JSON reply: integer start and count plus a links list, each a plain
 * property Json.NET fills by matching name.
 */
using System.Collections.Generic;

public class MessageConversationPaging
{
    private int count_value;

    private int start_value;

    /// <summary>
    /// Typed as object, so each link keeps whatever raw shape Json.NET builds for it.
    /// </summary>
    private List<object> links_value;

    public int count
    {
        get
        {
            return count_value;
        }
        set
        {
            count_value = value;
        }
    }

    public int start
    {
        get
        {
            return start_value;
        }
        set
        {
            start_value = value;
        }
    }

    public List<object> links
    {
        get
        {
            return links_value;
        }
        set
        {
            links_value = value;
        }
    }
}
