/*
 * The program keeps its own texts behind these ids. By the owner's rule nothing here decodes them:
 * Lookup gives back a text made from the id alone, so that the code compiles and runs.
 */
using System.Globalization;

internal static class StringTable
{
    public static string Lookup(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
