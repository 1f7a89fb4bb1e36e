/*
 * Reads the .NET Framework 4.x Release number from the 32-bit view of HKEY_LOCAL_MACHINE and sets
 * ValidVersion from a numeric threshold. A missing key or value throws with a message for the
 * user, so callers must catch it.
 */
using Microsoft.Win32;
using System;

namespace UctoDSWin.Helpers
{
    public class DotNetVersion
    {
        private const string subkey = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\";
        public static bool ValidVersion { get; private set; }
        public static string Version { get; private set; }

        public static void TestDotNetVersion()
        {
            try
            {
                // On 64-bit Windows the Registry32 view reads the WOW6432Node branch of SOFTWARE.
                RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(subkey);
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    // The cast expects a DWORD value; any other type throws InvalidCastException,
                    // which the catch passes on.
                    CheckForDotnetVersion((int)ndpKey.GetValue("Release"));
                }
                else
                {
                    throw new ArgumentNullException(null, "Nebylo možné detekovat verzi prostředí .NET Framework.\n\rNainstalujte si, prosím, verzi 4.8 nebo kontaktujte technickou podporu.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rozpoznání verze z čísla v registru
        /// </summary>
        private static void CheckForDotnetVersion(int releaseKey)
        {
            // 393295 itself passes; 393294 sets false.
            if (releaseKey >= 393295)
            {
                ValidVersion = true;
            }
            else
            {
                ValidVersion = false;
            }
        }
    }
}
