/*
 * Builds Uri objects for http and https whose paths keep encoded dots and slashes, by reflecting
 * into non-public fields of UriParser and Uri. The static constructor prepares one
 * GenericUriParser per scheme and writes a scheme string and a port number into private fields of
 * each. Create then parses the text normally and, only if the text contains a looked-up marker,
 * swaps the new Uri's private parser for the prepared one that matches its scheme.
 */
using System;
using System.Reflection;

public static class HackedUri
{
    private static readonly GenericUriParser HttpGenericUriParser;
    private static readonly GenericUriParser HttpsGenericUriParser;

    /// <summary>
    /// Runs once, before the first Create call; a MissingFieldException thrown here reaches callers
    /// as a TypeInitializationException on every later use.
    /// </summary>
    static HackedUri()
    {
        HttpGenericUriParser = new GenericUriParser(GenericUriParserOptions.DontUnescapePathDotsAndSlashes | GenericUriParserOptions.Idn | GenericUriParserOptions.IriParsing);
        HttpsGenericUriParser = new GenericUriParser(GenericUriParserOptions.DontUnescapePathDotsAndSlashes | GenericUriParserOptions.Idn | GenericUriParserOptions.IriParsing);
        FieldInfo fieldInfo = typeof(UriParser).GetField(StringTable.Lookup(-61992328), BindingFlags.Instance | BindingFlags.NonPublic);
        if (fieldInfo == null)
        {
            throw new MissingFieldException(StringTable.Lookup(-61992343));
        }
        // Create compares the lowercased scheme against these same two lookup values to pick a
        // parser, so both places must stay in step.
        fieldInfo.SetValue(HttpGenericUriParser, StringTable.Lookup(-61992440));
        fieldInfo.SetValue(HttpsGenericUriParser, StringTable.Lookup(-61992387));
        FieldInfo fieldInfo2 = typeof(UriParser).GetField(StringTable.Lookup(-61992415), BindingFlags.Instance | BindingFlags.NonPublic);
        if (fieldInfo2 == null)
        {
            throw new MissingFieldException(StringTable.Lookup(-61991980));
        }
        fieldInfo2.SetValue(HttpGenericUriParser, 80);
        fieldInfo2.SetValue(HttpsGenericUriParser, 443);
    }

    public static Uri Create(string url)
    {
        Uri uri = new Uri(url);
        if (url.IndexOf(StringTable.Lookup(-61962506), StringComparison.OrdinalIgnoreCase) != -1)
        {
            UriParser customParser = null;
            string text = uri.Scheme.ToLowerInvariant();
            if (text == StringTable.Lookup(-61992440))
            {
                customParser = HttpGenericUriParser;
            }
            else if (text == StringTable.Lookup(-61992387))
            {
                customParser = HttpsGenericUriParser;
            }
            // Any other scheme leaves the Uri with the parser the framework chose during
            // construction.
            if (customParser != null)
            {
                FieldInfo field = typeof(Uri).GetField(StringTable.Lookup(-61991947), BindingFlags.Instance | BindingFlags.NonPublic);
                if (field == null)
                {
                    throw new MissingFieldException(StringTable.Lookup(-61991962));
                }
                field.SetValue(uri, customParser);
            }
        }
        return uri;
    }
}
