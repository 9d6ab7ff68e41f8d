/*
 * Holds the licence state shared by LicenseService: the machine key in its formatted form, set
 * before every validation or demo request and read back from here, and whether a validation has
 * succeeded. LicenseService also creates an instance only to find the program's own assembly, so
 * the class lives in the main assembly and has a public constructor.
 */
namespace KeyProcessor
{
    public class LicenseState
    {
        /// <summary>
        /// False until LicenseService sets it after a validated response or a listed key.
        /// </summary>
        public static bool IsInitialized;

        private static string _customStartupPath = string.Empty;

        public LicenseState()
        {
        }

        public static string GetCustomStartupPath()
        {
            return _customStartupPath;
        }

        public static void SetCustomStartupPath(string value)
        {
            _customStartupPath = value;
        }
    }
}
