/*
 * Builds a 20-character machine key from hardware properties read through WMI, and converts such
 * keys to and from a scrambled, grouped form. ComposeMachineKey joins fixed-length slices of three
 * property values into 20 characters. FormatKey reorders the five 4-character groups, puts
 * separator text between them and scrambles the characters through EncodeCharacters. ParseKey
 * strips the separators, unscrambles with DecodeCharacters and restores the group order. Every
 * method except GetLocalIpv4Address catches its own exceptions and returns an empty string or a
 * fixed StringTable text instead of throwing.
 */
using System;
using System.Management;
using System.Linq;

internal sealed class HardwareIdentifier
{
    /// <summary>
    /// Candidate drive entries, which ReadDriveProperty tries in this order. The first entry is
    /// also the fallback when none matches a logical drive.
    /// </summary>
    private static readonly int[] DriveKeys =
    {
        -61993945, -61993937, -61993513, -61993505, -61993529, -61993521, -61946690,
        -61993481, -61993473, -61993497, -61993489, -61993577, -61946714, -61993569,
        -61993593, -61993585, -61993545, -61993537, -61993561, -61993553, -61993641,
        -61993633, -61993657, -61993649, -61993609, -61993601
    };

    /// <summary>
    /// Undoes FormatKey. After the separators are removed and the characters unscrambled, the text
    /// must be exactly 20 characters long, or the result is empty. A null key throws inside the try
    /// and also yields an empty string.
    /// </summary>
    public static string ParseKey(string key)
    {
        string result = string.Empty;
        try
        {
            // Separator text is removed before unscrambling, so keys given with or without
            // separators both reach the length check.
            string decoded = DecodeCharacters(key.Replace(StringTable.Lookup(-61946652), string.Empty));
            bool hasLength = decoded.Length == 20;
            if (hasLength)
            {
                // Formatted text holds the original groups in the order g0,g2,g4,g1,g3. Taking
                // offsets 0,12,4,16,8 restores g0,g1,g2,g3,g4. For example, groups at positions
                // 0-3, 4-7, 8-11, 12-15 and 16-19 come from original groups 0, 2, 4, 1 and 3.
                result = decoded.Substring(0, 4) + decoded.Substring(12, 4) + decoded.Substring(4, 4) + decoded.Substring(16, 4) + decoded.Substring(8, 4);
            }
        }
        catch
        {
        }
        // Normalises to empty so that callers never receive null.
        bool isEmpty = string.IsNullOrEmpty(result);
        if (isEmpty)
        {
            result = string.Empty;
        }
        string value = result;
        return value;
    }

    /// <summary>
    /// Accepts only a 20-character key, and any other length gives an empty string. A null key
    /// throws on Length and leaves result null, which the check below turns into an empty string.
    /// </summary>
    public static string FormatKey(string key)
    {
        string result = key;
        try
        {
            bool hasLength = key.Length == 20;
            if (hasLength)
            {
                // Writes the five 4-character groups in the order g0,g2,g4,g1,g3 with the
                // separator text between them. Scrambling happens after the join, so the separator
                // characters also pass through EncodeCharacters.
                result = key.Substring(0, 4) + StringTable.Lookup(-61946652) + key.Substring(8, 4) + StringTable.Lookup(-61946652) + key.Substring(16, 4) + StringTable.Lookup(-61946652) + key.Substring(4, 4) + StringTable.Lookup(-61946652) + key.Substring(12, 4);
                result = EncodeCharacters(result);
            }
            else
            {
                result = string.Empty;
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(result);
        if (isEmpty)
        {
            result = string.Empty;
        }
        string value = result;
        return value;
    }

    /// <summary>
    /// Splits the key on '-' and requires exactly five non-empty parts. It rejoins them in the
    /// order 3,1,4,2,0 with the separator text and scrambles the result. RemoveEmptyEntries means
    /// doubled or trailing dashes do not count as parts.
    /// </summary>
    public static string ParseDashedKey(string key)
    {
        string result = string.Empty;
        try
        {
            string[] parts = key.Split(new char[]
            {
                '-'
            }, StringSplitOptions.RemoveEmptyEntries);
            bool hasParts = parts.Length == 5;
            if (hasParts)
            {
                result = parts[3] + StringTable.Lookup(-61946652) + parts[1] + StringTable.Lookup(-61946652) + parts[4] + StringTable.Lookup(-61946652) + parts[2] + StringTable.Lookup(-61946652) + parts[0];
            }
            // A wrong part count leaves result empty, which fails this check. The rejoined text
            // must be exactly 24 characters, so the part lengths matter as well as their number.
            bool hasLength = result.Length == 24;
            if (hasLength)
            {
                result = EncodeCharacters(result);
            }
            else
            {
                result = string.Empty;
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(result);
        if (isEmpty)
        {
            result = string.Empty;
        }
        string value = result;
        return value;
    }

    /// <summary>
    /// Maps each digit and uppercase letter to another one through a fixed one-to-one table, so
    /// input must be uppercase to be scrambled. '0' and 'O' map to themselves. For example, "1A9"
    /// becomes "KX5". Null text throws in ToCharArray and yields an empty string.
    /// </summary>
    private static string EncodeCharacters(string text)
    {
        string result = string.Empty;
        try
        {
            char[] chars = text.ToCharArray();
            int index = 0;
            while (index < chars.Length)
            {
                char current = chars[index];
                switch (current)
                {
                    case '0':
                        result += chars[index].ToString().Replace('0', '0');
                        break;
                    case '1':
                        result += chars[index].ToString().Replace('1', 'K');
                        break;
                    case '2':
                        result += chars[index].ToString().Replace('2', 'A');
                        break;
                    case '3':
                        result += chars[index].ToString().Replace('3', 'V');
                        break;
                    case '4':
                        result += chars[index].ToString().Replace('4', 'L');
                        break;
                    case '5':
                        result += chars[index].ToString().Replace('5', 'B');
                        break;
                    case '6':
                        result += chars[index].ToString().Replace('6', 'W');
                        break;
                    case '7':
                        result += chars[index].ToString().Replace('7', 'M');
                        break;
                    case '8':
                        result += chars[index].ToString().Replace('8', 'C');
                        break;
                    case '9':
                        result += chars[index].ToString().Replace('9', '5');
                        break;
                    case 'A':
                        result += chars[index].ToString().Replace('A', 'X');
                        break;
                    case 'B':
                        result += chars[index].ToString().Replace('B', 'N');
                        break;
                    case 'C':
                        result += chars[index].ToString().Replace('C', 'D');
                        break;
                    case 'D':
                        result += chars[index].ToString().Replace('D', '6');
                        break;
                    case 'E':
                        result += chars[index].ToString().Replace('E', 'Y');
                        break;
                    case 'F':
                        result += chars[index].ToString().Replace('F', 'U');
                        break;
                    case 'G':
                        result += chars[index].ToString().Replace('G', 'E');
                        break;
                    case 'H':
                        result += chars[index].ToString().Replace('H', '7');
                        break;
                    case 'I':
                        result += chars[index].ToString().Replace('I', 'Z');
                        break;
                    case 'J':
                        result += chars[index].ToString().Replace('J', 'P');
                        break;
                    case 'K':
                        result += chars[index].ToString().Replace('K', 'F');
                        break;
                    case 'L':
                        result += chars[index].ToString().Replace('L', 'T');
                        break;
                    case 'M':
                        result += chars[index].ToString().Replace('M', 'Q');
                        break;
                    case 'N':
                        result += chars[index].ToString().Replace('N', '8');
                        break;
                    case 'O':
                        result += chars[index].ToString().Replace('O', 'O');
                        break;
                    case 'P':
                        result += chars[index].ToString().Replace('P', '4');
                        break;
                    case 'Q':
                        result += chars[index].ToString().Replace('Q', 'R');
                        break;
                    case 'R':
                        result += chars[index].ToString().Replace('R', '9');
                        break;
                    case 'S':
                        result += chars[index].ToString().Replace('S', 'H');
                        break;
                    case 'T':
                        result += chars[index].ToString().Replace('T', '1');
                        break;
                    case 'U':
                        result += chars[index].ToString().Replace('U', '2');
                        break;
                    case 'V':
                        result += chars[index].ToString().Replace('V', 'I');
                        break;
                    case 'W':
                        result += chars[index].ToString().Replace('W', 'S');
                        break;
                    case 'X':
                        result += chars[index].ToString().Replace('X', '3');
                        break;
                    case 'Y':
                        result += chars[index].ToString().Replace('Y', 'G');
                        break;
                    case 'Z':
                        result += chars[index].ToString().Replace('Z', 'J');
                        break;
                    // Lowercase letters, spaces and all other characters land here and are copied
                    // unchanged.
                    default:
                        result += chars[index].ToString();
                        break;
                }
                index++;
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(result);
        if (isEmpty)
        {
            result = string.Empty;
        }
        string value = result;
        return value;
    }

    /// <summary>
    /// Exact inverse of the EncodeCharacters table, so DecodeCharacters(EncodeCharacters(s))
    /// returns s for any s; for example, "KX5" decodes back to "1A9". Changing a pair in one table
    /// requires the matching change in the other.
    /// </summary>
    private static string DecodeCharacters(string text)
    {
        string result = string.Empty;
        try
        {
            char[] chars = text.ToCharArray();
            int index = 0;
            while (index < chars.Length)
            {
                char current = chars[index];
                switch (current)
                {
                    case '0':
                        result += chars[index].ToString().Replace('0', '0');
                        break;
                    case '1':
                        result += chars[index].ToString().Replace('1', 'T');
                        break;
                    case '2':
                        result += chars[index].ToString().Replace('2', 'U');
                        break;
                    case '3':
                        result += chars[index].ToString().Replace('3', 'X');
                        break;
                    case '4':
                        result += chars[index].ToString().Replace('4', 'P');
                        break;
                    case '5':
                        result += chars[index].ToString().Replace('5', '9');
                        break;
                    case '6':
                        result += chars[index].ToString().Replace('6', 'D');
                        break;
                    case '7':
                        result += chars[index].ToString().Replace('7', 'H');
                        break;
                    case '8':
                        result += chars[index].ToString().Replace('8', 'N');
                        break;
                    case '9':
                        result += chars[index].ToString().Replace('9', 'R');
                        break;
                    case 'A':
                        result += chars[index].ToString().Replace('A', '2');
                        break;
                    case 'B':
                        result += chars[index].ToString().Replace('B', '5');
                        break;
                    case 'C':
                        result += chars[index].ToString().Replace('C', '8');
                        break;
                    case 'D':
                        result += chars[index].ToString().Replace('D', 'C');
                        break;
                    case 'E':
                        result += chars[index].ToString().Replace('E', 'G');
                        break;
                    case 'F':
                        result += chars[index].ToString().Replace('F', 'K');
                        break;
                    case 'G':
                        result += chars[index].ToString().Replace('G', 'Y');
                        break;
                    case 'H':
                        result += chars[index].ToString().Replace('H', 'S');
                        break;
                    case 'I':
                        result += chars[index].ToString().Replace('I', 'V');
                        break;
                    case 'J':
                        result += chars[index].ToString().Replace('J', 'Z');
                        break;
                    case 'K':
                        result += chars[index].ToString().Replace('K', '1');
                        break;
                    case 'L':
                        result += chars[index].ToString().Replace('L', '4');
                        break;
                    case 'M':
                        result += chars[index].ToString().Replace('M', '7');
                        break;
                    case 'N':
                        result += chars[index].ToString().Replace('N', 'B');
                        break;
                    case 'O':
                        result += chars[index].ToString().Replace('O', 'O');
                        break;
                    case 'P':
                        result += chars[index].ToString().Replace('P', 'J');
                        break;
                    case 'Q':
                        result += chars[index].ToString().Replace('Q', 'M');
                        break;
                    case 'R':
                        result += chars[index].ToString().Replace('R', 'Q');
                        break;
                    case 'S':
                        result += chars[index].ToString().Replace('S', 'W');
                        break;
                    case 'T':
                        result += chars[index].ToString().Replace('T', 'L');
                        break;
                    case 'U':
                        result += chars[index].ToString().Replace('U', 'F');
                        break;
                    case 'V':
                        result += chars[index].ToString().Replace('V', '3');
                        break;
                    case 'W':
                        result += chars[index].ToString().Replace('W', '6');
                        break;
                    case 'X':
                        result += chars[index].ToString().Replace('X', 'A');
                        break;
                    case 'Y':
                        result += chars[index].ToString().Replace('Y', 'E');
                        break;
                    case 'Z':
                        result += chars[index].ToString().Replace('Z', 'I');
                        break;
                    // The same pass-through as in EncodeCharacters keeps the two methods exact
                    // inverses.
                    default:
                        result += chars[index].ToString();
                        break;
                }
                index++;
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(result);
        if (isEmpty)
        {
            result = string.Empty;
        }
        string value = result;
        return value;
    }

    /// <summary>
    /// Takes 9 characters from the first property value, 7 from the second and 4 from the third,
    /// giving the 20-character length that FormatKey accepts.
    /// </summary>
    public static string ComposeMachineKey(string input)
    {
        string result = string.Empty;
        try
        {
            // Upper-casing matters because EncodeCharacters scrambles only uppercase letters and
            // digits.
            string firstValue = ReadFirstWmiValue().ToUpper();
            string secondValue = ReadFirstClassProperty().ToUpper();
            string thirdValue = ReadDriveProperty().ToUpper();
            // The same three texts are removed from all three values before any length check.
            firstValue = firstValue.Replace(StringTable.Lookup(-61946652), string.Empty);
            firstValue = firstValue.Replace(StringTable.Lookup(-61942334), string.Empty);
            firstValue = firstValue.Replace(StringTable.Lookup(-61945477), string.Empty);
            secondValue = secondValue.Replace(StringTable.Lookup(-61946652), string.Empty);
            secondValue = secondValue.Replace(StringTable.Lookup(-61942334), string.Empty);
            secondValue = secondValue.Replace(StringTable.Lookup(-61945477), string.Empty);
            thirdValue = thirdValue.Replace(StringTable.Lookup(-61946652), string.Empty);
            thirdValue = thirdValue.Replace(StringTable.Lookup(-61942334), string.Empty);
            thirdValue = thirdValue.Replace(StringTable.Lookup(-61945477), string.Empty);
            bool firstEmpty = string.IsNullOrEmpty(firstValue);
            if (firstEmpty)
            {
                firstValue = string.Empty;
            }
            bool secondEmpty = string.IsNullOrEmpty(secondValue);
            if (secondEmpty)
            {
                secondValue = string.Empty;
            }
            bool thirdEmpty = string.IsNullOrEmpty(thirdValue);
            if (thirdEmpty)
            {
                thirdValue = string.Empty;
            }
            string firstPart = string.Empty;
            string secondPart = string.Empty;
            string thirdPart = string.Empty;
            // A second, stricter cleanup removes two more texts. The fallbacks below undo it step
            // by step when too little is left.
            firstPart = firstValue.Replace(StringTable.Lookup(-61946661), string.Empty);
            firstPart = firstPart.Replace(StringTable.Lookup(-61946714), string.Empty);
            secondPart = secondValue.Replace(StringTable.Lookup(-61946661), string.Empty);
            secondPart = secondPart.Replace(StringTable.Lookup(-61946714), string.Empty);
            thirdPart = thirdValue.Replace(StringTable.Lookup(-61946661), string.Empty);
            thirdPart = thirdPart.Replace(StringTable.Lookup(-61946714), string.Empty);
            // Fallback chain for a short first part: remove only the second text, then use the
            // cleaned value as is, and finally append fixed padding text. Lengths are measured
            // after Trim, so surrounding spaces do not count toward the 9.
            bool firstShort = firstPart.Trim().Length < 9;
            if (firstShort)
            {
                firstPart = firstValue.Replace(StringTable.Lookup(-61946714), string.Empty);
                bool stillShort = firstPart.Trim().Length < 9;
                if (stillShort)
                {
                    firstPart = firstValue;
                }
                bool needsPadding = firstPart.Trim().Length < 9;
                if (needsPadding)
                {
                    // Padding is appended once only, so a part that is still short fails the final
                    // check below.
                    firstPart += StringTable.Lookup(-61993100);
                }
            }
            // Same fallback chain for the second part, with a minimum of 7.
            bool secondShort = secondPart.Trim().Length < 7;
            if (secondShort)
            {
                secondPart = secondValue.Replace(StringTable.Lookup(-61946714), string.Empty);
                bool stillShort = secondPart.Trim().Length < 7;
                if (stillShort)
                {
                    secondPart = secondValue;
                }
                bool needsPadding = secondPart.Trim().Length < 7;
                if (needsPadding)
                {
                    secondPart += StringTable.Lookup(-61993116);
                }
            }
            // Same chain for the third part, with a minimum of 5. The extra character is needed
            // because the slice below skips the first character.
            bool thirdShort = thirdPart.Trim().Length < 5;
            if (thirdShort)
            {
                thirdPart = thirdValue.Replace(StringTable.Lookup(-61946714), string.Empty);
                bool stillShort = thirdPart.Trim().Length < 5;
                if (stillShort)
                {
                    thirdPart = thirdValue;
                }
                bool needsPadding = thirdPart.Trim().Length < 5;
                if (needsPadding)
                {
                    thirdPart += StringTable.Lookup(-61993194);
                }
            }
            // Lengths are checked after trimming but sliced without trimming. A trimmed length
            // never exceeds the full length, so the Substring calls cannot run past the end.
            bool allLongEnough = firstPart.Trim().Length >= 9 && secondPart.Trim().Length >= 7 && thirdPart.Trim().Length >= 5;
            if (allLongEnough)
            {
                // Example: parts "ABCDEFGHIJ", "1234567X" and "VWXYZ" give "ABCDEFGHI" + "1234567"
                // + "WXYZ" = "ABCDEFGHI1234567WXYZ", which is 20 characters.
                result = firstPart.Substring(0, 9) + secondPart.Substring(0, 7) + thirdPart.Substring(1, 4);
            }
            else
            {
                // If any part is still too short after padding, the key is a fixed StringTable
                // text. A different fixed text marks an exception, in the catch below.
                result = StringTable.Lookup(-61993190);
            }
        }
        catch
        {
            result = StringTable.Lookup(-61993175);
        }
        bool isEmpty = string.IsNullOrEmpty(result);
        if (isEmpty)
        {
            result = string.Empty;
        }
        string value = result;
        return value;
    }

    /// <summary>
    /// Runs one WMI query and reads a property from the first result only. Convert.ToString turns a
    /// null property into an empty string, and query failures are swallowed.
    /// </summary>
    private static string ReadFirstWmiValue()
    {
        string value = string.Empty;
        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.Lookup(-61993789));
            using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator())
            {
                bool hasItem = enumerator.MoveNext();
                if (hasItem)
                {
                    ManagementObject item = (ManagementObject)enumerator.Current;
                    value = Convert.ToString(item[StringTable.Lookup(-61993745)]);
                }
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(value);
        if (isEmpty)
        {
            value = string.Empty;
        }
        // Removes one more StringTable text from the value before returning it.
        return value.Replace(StringTable.Lookup(-61942334), string.Empty);
    }

    /// <summary>
    /// Unlike ReadFirstWmiValue, scans all results and keeps the first one whose property is
    /// non-empty.
    /// </summary>
    private static string ReadFirstNonEmptyWmiValue()
    {
        string value = string.Empty;
        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.Lookup(-61993837));
            using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ManagementObject item = (ManagementObject)enumerator.Current;
                    bool hasValue = !string.IsNullOrEmpty(Convert.ToString(item[StringTable.Lookup(-61993797)]));
                    if (hasValue)
                    {
                        value = Convert.ToString(item[StringTable.Lookup(-61993797)]);
                        break;
                    }
                }
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(value);
        if (isEmpty)
        {
            value = string.Empty;
        }
        return value.Replace(StringTable.Lookup(-61942334), string.Empty);
    }

    /// <summary>
    /// Enumerates every instance of a WMI class and keeps the value from the first instance whose
    /// property text is non-empty. A null property Value throws in ToString, which ends the scan
    /// and keeps whatever was found so far.
    /// </summary>
    private static string ReadFirstClassProperty()
    {
        string value = string.Empty;
        try
        {
            ManagementClass managementClass = new ManagementClass(StringTable.Lookup(-61993816));
            ManagementObjectCollection instances = managementClass.GetInstances();
            using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ManagementObject item = (ManagementObject)enumerator.Current;
                    bool notFound = value == string.Empty;
                    if (notFound)
                    {
                        value = item.Properties[StringTable.Lookup(-61993918)].Value.ToString();
                    }
                }
            }
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(value);
        if (isEmpty)
        {
            value = string.Empty;
        }
        return value;
    }

    /// <summary>
    /// Takes the property of the first instance whose boolean flag property is true, and disposes
    /// each instance as it goes. A null flag fails the bool cast and ends the scan through the
    /// catch.
    /// </summary>
    public static string ReadUuidValue()
    {
        string value = string.Empty;
        try
        {
            ManagementClass managementClass = new ManagementClass(StringTable.Lookup(-61993872));
            ManagementObjectCollection instances = managementClass.GetInstances();
            using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ManagementObject item = (ManagementObject)enumerator.Current;
                    // The && short-circuits, so the flag is not read once a value has been found.
                    bool useItem = value == string.Empty && (bool)item[StringTable.Lookup(-61993960)];
                    if (useItem)
                    {
                        value = item[StringTable.Lookup(-61993976)].ToString();
                    }
                    item.Dispose();
                }
            }
            // Removes a StringTable text from the chosen value. An exception anywhere returns
            // whatever value held at that point.
            value = value.Replace(StringTable.Lookup(-61936547), string.Empty);
        }
        catch
        {
        }
        return value;
    }

    /// <summary>
    /// Picks the first DriveKeys entry found among the logical drives, or the first entry if none
    /// matches. It then loads one WMI object whose path is built around that drive and reads one
    /// property from it.
    /// </summary>
    private static string ReadDriveProperty()
    {
        string value = string.Empty;
        try
        {
            string[] logicalDrives = Environment.GetLogicalDrives();
            string drive = StringTable.Lookup(DriveKeys[0]);
            foreach (int driveKey in DriveKeys)
            {
                // This is the LINQ Contains on the array, so matching is exact and case-sensitive.
                bool present = logicalDrives.Contains(StringTable.Lookup(driveKey));
                if (present)
                {
                    drive = StringTable.Lookup(driveKey);
                    break;
                }
            }
            ManagementObject managementObject = new ManagementObject(StringTable.Lookup(-61993625) + drive + StringTable.Lookup(-61993724));
            // Get fetches the object at this point, so a bad path throws here and is swallowed,
            // leaving an empty value.
            managementObject.Get();
            value = Convert.ToString(managementObject[StringTable.Lookup(-61993717)]);
        }
        catch
        {
        }
        bool isEmpty = string.IsNullOrEmpty(value);
        if (isEmpty)
        {
            value = string.Empty;
        }
        return value;
    }

    /// <summary>
    /// Returns an IPv4 address from the host's DNS entry, or an empty string if there is none; IPv6
    /// entries are skipped. DNS errors are not caught and reach the caller.
    /// </summary>
    public static string GetLocalIpv4Address()
    {
        System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
        string address = string.Empty;
        foreach (System.Net.IPAddress candidate in hostEntry.AddressList)
        {
            bool isIpv4 = candidate.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;
            if (isIpv4)
            {
                // There is no break, so each later IPv4 match overwrites the earlier one and the
                // last one in the list is returned.
                address = candidate.ToString();
            }
        }
        return address;
    }
}
