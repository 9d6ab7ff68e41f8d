/*
 * Turns the values the program posts to its service (the stored key, the user name, the machine
 * key and the like) into the form they travel in, and back. The code shows no cipher, key or IV,
 * so Encrypt is a keyless, reversible encoding: the UTF-8 bytes of the text written as Base64.
 * Decrypt undoes it. GetMd5Hash gives the MD5 digest of the UTF-8 bytes as 32 lower-case hex
 * digits. A null text throws, and the callers' own catches handle it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

internal sealed class CryptoHelper
{
    public static string Encrypt(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    /// <summary>
    /// Throws FormatException when the text is not Base64, for example a key that was never
    /// passed through Encrypt.
    /// </summary>
    public static string Decrypt(string text)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(text));
    }

    public static string GetMd5Hash(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            StringBuilder builder = new StringBuilder();
            foreach (byte b in hash)
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
