/*
 * Hashes a string with 32-bit FNV-1a, one UTF-16 char per step (XOR, then multiply by the FNV
 * prime); null returns 0.
 */
using System.Linq.Expressions;

internal sealed class StringHasher
{
    internal static uint ComputeFnv1aHash(string a)
    {
        uint hash = 0U;
        if (a != null)
        {
            hash = 0x811C9DC5;
            int index = 0;
            while (index < a.Length)
            {
                hash = (a[index] ^ hash) * 16777619U;
                index++;
            }
        }
        return hash;
    }
}
