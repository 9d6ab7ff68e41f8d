/*
 * Holds one person record from JSON: first and last name, headline, public identifier, entity URN
 * and a createdAt number. Each property binds to the JSON key of the same spelling, and each
 * string stays null when its key is absent.
 */
using System.Diagnostics;

public class LIConnectionIncluded
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string lastName_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string firstName_Field;

    /// <summary>
    /// entityUrn is a plain string; nothing here parses it or links it to
    /// LIConnectionElement.connectedMember.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string entityUrn_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string headline_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string publicIdentifier_Field;

    /// <summary>
    /// long, so large numeric values fit. Unlike the strings, a missing createdAt reads as 0 rather
    /// than null, so 0 cannot be told apart from an absent key.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long createdAt_Field;

    public string lastName
    {
        get
        {
            return lastName_Field;
        }
        set
        {
            lastName_Field = value;
        }
    }

    public string firstName
    {
        get
        {
            return firstName_Field;
        }
        set
        {
            firstName_Field = value;
        }
    }

    public string entityUrn
    {
        get
        {
            return entityUrn_Field;
        }
        set
        {
            entityUrn_Field = value;
        }
    }

    public string headline
    {
        get
        {
            return headline_Field;
        }
        set
        {
            headline_Field = value;
        }
    }

    public string publicIdentifier
    {
        get
        {
            return publicIdentifier_Field;
        }
        set
        {
            publicIdentifier_Field = value;
        }
    }

    public long createdAt
    {
        get
        {
            return createdAt_Field;
        }
        set
        {
            createdAt_Field = value;
        }
    }
}
