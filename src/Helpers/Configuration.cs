/*
 * Holds the application's settings as static properties filled from the appSettings section of the
 * application's config file, so other code can read them after start-up. InitializeLogs reads only
 * the two log file names and can run on its own. Initialize sets the app name, version and title,
 * the environment switch, three Boolean switches and the message and output strings. It sets
 * IsConfigLoaded only after every read has succeeded. Keys missing from the file leave the string
 * properties null.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace UctoDSWin.Helpers
{
    /// <summary>
    /// Třída pro manipulaci s konfiguací a seznamy klíčů
    /// </summary>
    public static class Configuration
    {
        public static string OSVersion { get; set; }
        public static string RecipientDSID { get; set; }
        public static string SenderDSLogin { get; set; }
        public static string SenderDSPassword { get; set; }
        public static string AuthByMobileKey { get; set; } // Autentizace pomocí mobilního klíče. zadávat na .CFG pouze true a false
        public static string Subject { get; set; }
        public static string MimeType { get; set; }
        public static string FileDescription { get; set; }
        public static string Filename { get; set; }
        public static string OutputFileName { get; set; }   // Výstupní soubor pro získané informace o DS ze ZR
        public static string Note { get; set; }
        public static string OutputFormat { get; set; }
        public static string OutputEncoding { get; set; }

        /// <summary>
        /// Stays false if Initialize throws part-way, although the properties read before the
        /// failure keep their new values.
        /// </summary>
        public static bool IsConfigLoaded { get; private set; } = false;

        private static bool _isProductionEnvironment;
        public static bool IsProductionEnvironment
        {
            get
            {
                return _isProductionEnvironment;
            }
            set
            {
                _isProductionEnvironment = value;
            }
        }
       
        public static string ErrorLogFile { get; set; }

        public static string RebexLogFile { get; set; }

        public static string AppTitle { get; set; }

        public static string AppName { get; set; }

        public static string AppVersion { get; set; }

        public static bool UseRebex { get; set; }

        public static bool UseRebexOnly { get; set; }

        public static bool AcceptAllCertificates { get; set; }

        public static bool UseRebexVerboseLog { get; set; }

        /// <summary>
        /// Inicializace Logů
        /// </summary>
        public static void InitializeLogs()
        {
            try
            {
                ErrorLogFile = ConfigurationManager.AppSettings["errorLog"];

                RebexLogFile = ConfigurationManager.AppSettings["rebexLogFile"];

                // This relative default resolves against the process's current directory.
                if (string.IsNullOrEmpty(RebexLogFile)) RebexLogFile = "ucto-ds-rebex-log.txt";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inicializace aplikace z konfiguračního souboru
        /// </summary>
        public static void Initialize()
        {
            try
            {
                AppName = Application.ProductName;
                AppVersion = Application.ProductVersion;
                AppTitle = GetAppTitle();
                // DSType is read as a number. "0" gives false, and any other value in Int16 range,
                // such as "1" or "2", gives true. A missing key converts to 0 and so gives false.
                // Text such as "true" makes Convert.ToInt16 throw FormatException, which leaves
                // Initialize through the rethrow.
                IsProductionEnvironment = Convert.ToBoolean(Convert.ToInt16(ConfigurationManager.AppSettings["DSType"]));

                bool test = false;
                
                // TryParse only guards the conversion and accepts "True" or "false" in any case,
                // with surrounding spaces; Convert.ToBoolean then parses the same string again. A
                // missing key or another value such as "1" leaves the property at its previous
                // value, false by default.
                if (bool.TryParse(ConfigurationManager.AppSettings["useRebexOnly"], out test))
                {
                    UseRebexOnly = Convert.ToBoolean(ConfigurationManager.AppSettings["useRebexOnly"]);
                }
                
                if(bool.TryParse(ConfigurationManager.AppSettings["acceptAllCertificates"], out test))
                {
                    AcceptAllCertificates = Convert.ToBoolean(ConfigurationManager.AppSettings["acceptAllCertificates"]);
                }
                
                if (bool.TryParse(ConfigurationManager.AppSettings["useRebexVerboseLog"], out test))
                {
                    UseRebexVerboseLog = Convert.ToBoolean(ConfigurationManager.AppSettings["useRebexVerboseLog"]);

                }

                // AppSettings returns null for a missing key, so any of these may be null
                // afterwards; AuthByMobileKey stays a string and is not checked to be true or
                // false here.
                RecipientDSID = ConfigurationManager.AppSettings["RecipientDSID"];
                SenderDSLogin = ConfigurationManager.AppSettings["SenderDSLogin"];
                SenderDSPassword = ConfigurationManager.AppSettings["SenderDSPassword"];
                AuthByMobileKey = ConfigurationManager.AppSettings["SenderDSMobKey"];
                Subject = ConfigurationManager.AppSettings["Subject"];
                MimeType = ConfigurationManager.AppSettings["MimeType"];
                FileDescription = ConfigurationManager.AppSettings["FileDescription"];
                Filename = ConfigurationManager.AppSettings["Filename"];
                OutputFileName = ConfigurationManager.AppSettings["OutputFilename"];
                OutputFormat = ConfigurationManager.AppSettings["OutputFormat"];
                OutputEncoding = ConfigurationManager.AppSettings["OutputEncoding"];
                Note = ConfigurationManager.AppSettings["Note"];

                IsConfigLoaded = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Private and called only from Initialize once AppName and AppVersion are set; with both
        /// still null, string.Format would yield " - verze: ".
        /// </summary>
        private static string GetAppTitle()
        {
            return string.Format("{0} - verze: {1}", AppName, AppVersion);
        }

        /// <summary>
        /// Pokus o načtení hodnot ze souboru
        /// </summary>
        private static void LoadSettings()
        {
            // Reads the same twelve string keys as Initialize, but none of the name, version,
            // environment or switch settings, then marks the configuration as loaded.
            RecipientDSID = ConfigurationManager.AppSettings["RecipientDSID"];
            SenderDSLogin = ConfigurationManager.AppSettings["SenderDSLogin"];
            SenderDSPassword = ConfigurationManager.AppSettings["SenderDSPassword"];
            AuthByMobileKey = ConfigurationManager.AppSettings["SenderDSMobKey"];
            Subject = ConfigurationManager.AppSettings["Subject"];
            MimeType = ConfigurationManager.AppSettings["MimeType"];
            FileDescription = ConfigurationManager.AppSettings["FileDescription"];
            Filename = ConfigurationManager.AppSettings["Filename"];
            OutputFileName = ConfigurationManager.AppSettings["OutputFilename"];
            OutputFormat = ConfigurationManager.AppSettings["OutputFormat"];
            OutputEncoding = ConfigurationManager.AppSettings["OutputEncoding"];
            Note = ConfigurationManager.AppSettings["Note"];

            IsConfigLoaded = true;
        }

    }
}
