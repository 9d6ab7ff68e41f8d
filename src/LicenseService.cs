/*
 * Validates a license key against a remote service using a machine identifier built from
 * hardware-derived values, and posts demo-key, price and referral requests to the same endpoint,
 * LicenseFacade.sharedToken. ValidateLicense composes a machine key, stores its formatted form
 * through LicenseState, reads it back and parses it, then appends a separator and a UUID before
 * calling ValidateOnline. The request methods build form fields (most encrypted with
 * CryptoHelper.Encrypt), post them with WebClient and deserialize the JSON reply with
 * DataContractJsonSerializer. When a request fails, they return a response carrying a heading and
 * message from StringTable. CheckCachedLicense and CheckLicenseList work from a two-line cache
 * file and a downloaded list, and signal success through LicenseState.IsInitialized and
 * LicenseBridge rather than their return values.
 */
using KeyProcessor;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

internal sealed class LicenseService
{
    /// <summary>
    /// Returns null when licenseKey equals the table's placeholder string, because neither branch
    /// assigns response then. An empty key gives an empty ValidationResponse, and any other key
    /// gives the online result. IsInitialized ends true only for a non-null response whose
    /// IsValidated is set.
    /// </summary>
    public static ValidationResponse ValidateLicense(string licenseKey)
    {
        string machineId;
        ValidationResponse response;
        string machineKey;
        var entryLocation = Assembly.GetEntryAssembly().Location;
        var fileName = Path.GetFileName(entryLocation);
        machineKey = string.Empty;
        machineId = string.Empty;
        response = null;
        // The key is composed from the full name of the assembly holding LicenseState, whereas
        // RequestDemoKey composes it from the entry file name, so the ids the two methods send
        // come from different inputs.
        machineKey = HardwareIdentifier.ComposeMachineKey(Assembly.GetAssembly(new LicenseState().GetType()).FullName);
        // The formatted key is stored as LicenseState's custom startup path and read back. The
        // first getter result is discarded; the second is parsed into the base id.
        LicenseState.SetCustomStartupPath(HardwareIdentifier.FormatKey(machineKey));
        LicenseState.GetCustomStartupPath();
        machineId = HardwareIdentifier.ParseDashedKey(LicenseState.GetCustomStartupPath());
        // A composed key containing this table string shows a stop-icon message box and ends the
        // process; the empty response after Kill is reached only if Kill returns.
        bool isBlocked = machineKey.Contains(StringTable.Lookup(-61973585));
        if (isBlocked)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Lookup(-61973677), StringTable.Lookup(-61973639), MessageBoxButtons.OK,
MessageBoxIcon.Hand);
            Application.Exit();
            Process.GetCurrentProcess().Kill();
            return new ValidationResponse();
        }
        string baseId = machineId;
        string separator = StringTable.Lookup(-61946652);
        string uuid = HardwareIdentifier.ReadUuidValue();
        // The final id is base id, separator and UUID in that order, e.g. base "AB12" and UUID
        // "U1" give "AB12" + separator + "U1".
        machineId = baseId + separator + uuid;
        bool hasKey = licenseKey != string.Empty;
        if (hasKey)
        {
            bool isNotPlaceholder = licenseKey != StringTable.Lookup(-61973753);
            if (isNotPlaceholder)
            {
                response = ValidateOnline(fileName, licenseKey, machineId);
            }
        }
        else
        {
            response = new ValidationResponse();
        }

        LicenseState.IsInitialized = response != null && response.IsValidated;
        ValidationResponse result = response;
        return result;
    }

    /// <summary>
    /// Downloads text from a table URL. On any exception it logs the error and falls back to
    /// AppController.ServiceUrl instead of throwing.
    /// </summary>
    public static string FetchRemoteText()
    {
        try
        {
            System.Net.ServicePointManager.Expect100Continue = true;
            // This sets the process-wide ServicePointManager protocols, so every later WebClient
            // request in the process uses them too.
            System.Net.ServicePointManager.SecurityProtocol = (System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12);
            using (var client = new System.Net.WebClient())
            {
                client.Headers.Clear();
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(StringTable.Lookup(-61973749));
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
        return AppController.ServiceUrl;
    }

    /// <summary>
    /// The cache file holds the machine id on its first line and the key on its second. If both
    /// match, the list is queried again but its result is not used here. A mismatch deletes the
    /// file without querying. With no file, the list is queried and the cache is written only when
    /// the key is found. Every path returns a new empty ValidationResponse.
    /// </summary>
    private static ValidationResponse CheckCachedLicense(string filePath, string licenseKey, string machineId, string content, string listUrl)
    {
        bool exists = File.Exists(filePath);
        if (exists)
        {
            var reader = new StreamReader(filePath);
            var storedMachineId = reader.ReadLine();
            var storedKey = reader.ReadLine();
            reader.Close();
            bool matches = licenseKey == storedKey && machineId == storedMachineId;
            if (matches)
            {
                CheckLicenseList(licenseKey, ref content, listUrl);
            }
            else
            {
                File.Delete(filePath);
            }
        }
        else
        {
            bool found = CheckLicenseList(licenseKey, ref content, listUrl);
            bool shouldStore = found;
            if (shouldStore)
            {
                // The write order (id, then key) must match the read order above or the next
                // comparison fails.
                var writer = new StreamWriter(filePath);
                writer.WriteLine(machineId);
                writer.WriteLine(licenseKey);
                writer.Close();
            }
        }
        return new ValidationResponse();
    }

    /// <summary>
    /// Posts the encrypted key, machine id and file name, then deserializes the reply.
    /// RemainingDays is saved in VariableStore so a later failed call can reuse it.
    /// </summary>
    private static ValidationResponse ValidateOnline(string fileName, string licenseKey, string machineId)
    {
        Application.DoEvents();
        ValidationResponse response;
        try
        {
            using (var client = new System.Net.WebClient())
            {
                client.Headers.Clear();
                client.Encoding = Encoding.UTF8;
                var values = new System.Collections.Specialized.NameValueCollection{{
StringTable.Lookup(-61947780), CryptoHelper.Encrypt(licenseKey)}, { StringTable.Lookup(-61974293), CryptoHelper.Encrypt(machineId)}, { StringTable.Lookup(-61974371), CryptoHelper.Encrypt(fileName)}};
                var reply = Encoding.UTF8.GetString(client.UploadValues(LicenseFacade.sharedToken, values));
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(reply)))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ValidationResponse));
                    var validation = (ValidationResponse)serializer.ReadObject(stream);
                    VariableStore.UpsertVariable(StringTable.Lookup(-61974385), validation.RemainingDays.ToString());
                    return validation;
                }
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
            string storedDays = string.Empty;
            // An exception whose message contains any of these seven table strings returns a
            // validated response with 30 days, without reading the stored value.
            bool isConnectionError = ex.Message.Contains(StringTable.Lookup(-61949670)) || ex.Message.Contains(StringTable.Lookup(-61974348)) || ex.Message.Contains(StringTable.Lookup(-61974342)) || ex.Message.Contains(StringTable.Lookup(-61935016)) || ex.Message.Contains(StringTable.Lookup(-61974368)) || ex.Message.Contains(StringTable.Lookup(-61974442)) || ex.Message.Contains(StringTable.Lookup(-61974439));
            if (isConnectionError)
            {
                return new ValidationResponse
                {
                    IsValidated = true,
                    RemainingDays = 30
                };
            }
            // Any other failure falls back to the RemainingDays saved by the last successful
            // reply. A missing variable or a non-numeric value throws inside this inner try, is
            // swallowed, and ends in the failure response below.
            try
            {
                storedDays = VariableStore.GetVariableByName(StringTable.Lookup(-61974385)).Value;
                bool hasStoredDays = !string.IsNullOrEmpty(storedDays);
                if (hasStoredDays)
                {
                    return new ValidationResponse
                    {
                        IsValidated = true,
                        RemainingDays = Convert.ToInt32(storedDays)
                    };
                }

            }
            catch (Exception)
            {
            }

        }
        // Reached only from the catch path, since the try block returns on success. The same
        // heading and message pair is used by every request method here.
        response = new ValidationResponse
        {
            Heading = StringTable.Lookup(-61974451),
            Message = StringTable.Lookup(-61974417)
        };
        return response;
    }

    /// <summary>
    /// Builds the machine id with the same steps as ValidateLicense but from the entry file name,
    /// and sends it with the encrypted name and email. Exceptions are swallowed without logging.
    /// </summary>
    public static DemoKeyResponse RequestDemoKey(string name, string email)
    {
        Application.DoEvents();
        string machineId, fileName;
        try
        {
            var entryLocation = Assembly.GetEntryAssembly().Location;
            fileName = Path.GetFileName(entryLocation);
            var machineKey = HardwareIdentifier.ComposeMachineKey(fileName);
            LicenseState.SetCustomStartupPath(HardwareIdentifier.FormatKey(machineKey));
            LicenseState.GetCustomStartupPath();
            var baseId = HardwareIdentifier.ParseDashedKey(LicenseState.GetCustomStartupPath());
            var separator = StringTable.Lookup(-61946652);
            var uuid = HardwareIdentifier.ReadUuidValue();
            machineId = baseId + separator + uuid;
            using (var client = new System.Net.WebClient())
            {
                client.Headers.Clear();
                client.Encoding = Encoding.UTF8;
                var values = new System.Collections.Specialized.NameValueCollection{{
                StringTable.Lookup(-61974515), CryptoHelper.Encrypt(name)}, { StringTable.Lookup(-61945252), CryptoHelper.Encrypt(email)}, { StringTable.Lookup(-61974293), CryptoHelper.Encrypt(machineId)}, { StringTable.Lookup(-61974371), CryptoHelper.Encrypt(fileName)}};
                var reply = Encoding.UTF8.GetString(client.UploadValues(LicenseFacade.sharedToken, values));
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(reply)))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DemoKeyResponse));
                    var demoKey = (DemoKeyResponse)serializer.ReadObject(stream);
                    return demoKey;
                }
            }
        }
        catch (Exception)
        {
        }

        DemoKeyResponse demoKeyResponse = new DemoKeyResponse();
        demoKeyResponse.Heading = StringTable.Lookup(-61974451);
        demoKeyResponse.Message = StringTable.Lookup(-61974417);
        return demoKeyResponse;
    }

    /// <summary>
    /// Sends the raw composed machine key, not the parsed id plus UUID, under the same field name
    /// the other methods use for the machine id. Quantity and duration are sent as decimal strings,
    /// encrypted like the other fields.
    /// </summary>
    public static GetPriceResponse RequestPrice(string licenseKey, int quantity, int duration, string promoCode)
    {
        Application.DoEvents();
        try
        {
            var entryLocation = Assembly.GetEntryAssembly().Location;
            var fileName = Path.GetFileName(entryLocation);
            var machineKey = HardwareIdentifier.ComposeMachineKey(Assembly.GetAssembly(new LicenseState().GetType()).FullName);
            using (var client = new System.Net.WebClient())
            {
                client.Headers.Clear();
                client.Encoding = Encoding.UTF8;
                var values = new System.Collections.Specialized.NameValueCollection{{
StringTable.Lookup(-61947780), CryptoHelper.Encrypt(licenseKey)}, { StringTable.Lookup(-61974478), CryptoHelper.Encrypt(quantity.ToString())}, { StringTable.Lookup(-61974493), CryptoHelper.Encrypt(duration.ToString())}, { StringTable.Lookup(-61974293), CryptoHelper.Encrypt(machineKey)}, { StringTable.Lookup(-61974371), CryptoHelper.Encrypt(fileName)}, { StringTable.Lookup(-61974064), CryptoHelper.Encrypt(promoCode)}};
                var reply = Encoding.UTF8.GetString(client.UploadValues(LicenseFacade.sharedToken, values));
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(reply)))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(GetPriceResponse));
                    var price = (GetPriceResponse)serializer.ReadObject(stream);
                    return price;
                }
            }
        }
        catch (Exception)
        {
        }
        GetPriceResponse getPriceResponse = new GetPriceResponse();
        getPriceResponse.Heading = StringTable.Lookup(-61974451);
        getPriceResponse.Message = StringTable.Lookup(-61974417);
        return getPriceResponse;
    }

    public static ReferFriendResponse SubmitReferral(string licenseKey, string friendName, string friendEmail, string message)
    {
        Application.DoEvents();
        string fileName;
        try
        {
            var entryLocation = Assembly.GetEntryAssembly().Location;
            fileName = Path.GetFileName(entryLocation);
            // The result of ComposeMachineKey is not used and no machine field is posted. The
            // friend's name, email and the message are sent as given, while the key and file name
            // are encrypted.
            HardwareIdentifier.ComposeMachineKey(fileName);
            using (var client = new System.Net.WebClient())
            {
                client.Headers.Clear();
                client.Encoding = Encoding.UTF8;
                var values = new System.Collections.Specialized.NameValueCollection{{
StringTable.Lookup(-61947780), CryptoHelper.Encrypt(licenseKey)}, { StringTable.Lookup(-61974080), friendName}, { StringTable.Lookup(-61945280), friendEmail}, { StringTable.Lookup(-61938886),
message}, { StringTable.Lookup(-61974371), CryptoHelper.Encrypt(fileName)}};
                var reply = Encoding.UTF8.GetString(client.UploadValues(LicenseFacade.sharedToken, values));
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(reply)))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ReferFriendResponse));
                    var referral = (ReferFriendResponse)serializer.ReadObject(stream);
                    return referral;
                }
            }
        }
        catch (Exception)
        {
        }
        ReferFriendResponse referFriendResponse = new ReferFriendResponse();
        referFriendResponse.Heading = StringTable.Lookup(-61974451);
        referFriendResponse.Message = StringTable.Lookup(-61974417);
        return referFriendResponse;
    }

    /// <summary>
    /// Downloads listUrl into content; because content is passed by ref, the caller sees the new
    /// text. A failed download leaves the previous content in place. The first line containing
    /// searchText is taken, and the part after the first '$' is cached, e.g. "KEY$abc" gives "abc"
    /// and a line without '$' gives an empty string. An empty searchText matches any line. Finding
    /// a line sets IsInitialized; not finding one leaves it unchanged.
    /// </summary>
    private static bool CheckLicenseList(string searchText, ref string content, string listUrl)
    {
        var client = new System.Net.WebClient();
        Application.DoEvents();
        try
        {
            content = client.DownloadString(listUrl);
        }
        catch
        {
        }

        char separator = '$';
        Application.DoEvents();
        bool isEmpty = string.IsNullOrEmpty(content);
        if (isEmpty)
        {
            content = string.Empty;
        }
        // Lines are split on '\n' only, so with CRLF text a trailing '\r' stays on the cached
        // value.
        var line = content.Split('\n').ToList().Where(x => x.Contains(searchText)).FirstOrDefault();
        bool found = false;
        bool hasLine = line != null;
        if (hasLine)
        {
            found = true;
            LicenseBridge.SetCachedValue(line.Split(separator).Length > 1 ? line.Split(separator)[1] : string.Empty);
        }
        bool markInitialized = found;
        if (markInitialized)
        {
            LicenseState.IsInitialized = true;
        }
        bool result = found;
        return result;
    }

    /// <summary>
    /// The loop does not break, so the last IPv4 entry in the host's address list wins. The table
    /// default is kept when there is none.
    /// </summary>
    public static string GetLocalIPv4Address()
    {
        var address = StringTable.Lookup(-61962333);
        var hostEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
        var addresses = hostEntry.AddressList;
        for (var i = 0; i < addresses.Length; i++)
        {
            var candidate = addresses[i];
            if (candidate.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                address = candidate.ToString();
            }
        }
        var result = address;
        return result;
    }

    /// <summary>
    /// Takes the first Ethernet interface that is up and has a non-empty physical address, given as
    /// hex digits without separators. Returns an empty string if none qualifies or enumeration
    /// throws.
    /// </summary>
    private static string GetEthernetMacAddress()
    {
        string macAddress = string.Empty;
        try
        {
            var interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            for (var i = 0; i < interfaces.Length; i++)
            {
                var networkInterface = interfaces[i];
                bool isActiveEthernet = networkInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet && networkInterface.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up;
                if (isActiveEthernet)
                {
                    macAddress += networkInterface.GetPhysicalAddress().ToString();
                    bool hasAddress = !string.IsNullOrEmpty(macAddress);
                    if (hasAddress)
                    {
                        break;
                    }

                }
            }
        }
        catch
        {
        }

        string result = macAddress;
        return result;
    }

    private static string GetExternalAddress()
    {
        string address;
        try
        {
            var client = new System.Net.WebClient();
            var text = client.DownloadString(StringTable.Lookup(-61974018));
            // Two table strings are stripped from the downloaded text; any download failure yields
            // an empty string.
            address = text.Replace(StringTable.Lookup(-61974114), string.Empty).Replace(StringTable.Lookup(-61974197), string.Empty);
        }
        catch
        {
            address = string.Empty;
        }

        var result = address;
        return result;
    }
}
