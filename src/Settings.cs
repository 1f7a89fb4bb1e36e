/*
 * Loads the sending parameters from the application's appSettings, which Program points at
 * UctoDS.xml. Each new Settings reads every key again in its constructor, and values changed on
 * the object are never written back. A missing key gives null for its property. AuthByMobileKey is
 * read from the key SenderDSMobKey and OutputFileName from OutputFilename; the other properties
 * share their key's name.
 */
using System.Configuration;

namespace UctoDSWin {
    public class Settings {

        #region Properties

        public string RecipientDSID { get; set; }

        public string SenderDSLogin { get; set; }
        public string SenderDSPassword { get; set; }
        public string AuthByMobileKey { get; set; }

        public string Subject { get; set; }
        public string MimeType { get; set; }
        public string FileDescription { get; set; }

        public string Filename { get; set; }

        public string DSType { get; set; }

        public string OutputFileName { get; set; }

        public string Note { get; set; }

        public string SenderName { get; set; }
        public string RecipientName { get; set; }

        public string OutputFormat { get; set; }
        public string OutputEncoding { get; set; }

        /// <summary>
        /// True after every construction, whatever keys were found; it is set before SenderName and
        /// RecipientName are read.
        /// </summary>
        public bool IsConfigLoaded { get; private set; }
        #endregion

        public Settings() {
            this.LoadSettings();
        }

        private void LoadSettings() {
            this.RecipientDSID = ConfigurationManager.AppSettings["RecipientDSID"];
            this.SenderDSLogin = ConfigurationManager.AppSettings["SenderDSLogin"];
            this.SenderDSPassword = ConfigurationManager.AppSettings["SenderDSPassword"];
            this.AuthByMobileKey = ConfigurationManager.AppSettings["SenderDSMobKey"];
            this.Subject = ConfigurationManager.AppSettings["Subject"];
            this.MimeType = ConfigurationManager.AppSettings["MimeType"];
            this.FileDescription = ConfigurationManager.AppSettings["FileDescription"];
            this.Filename = ConfigurationManager.AppSettings["Filename"];
            this.DSType = ConfigurationManager.AppSettings["DSType"];
            this.OutputFileName = ConfigurationManager.AppSettings["OutputFilename"];
            this.OutputFormat = ConfigurationManager.AppSettings["OutputFormat"];
            this.OutputEncoding = ConfigurationManager.AppSettings["OutputEncoding"];
            this.Note = ConfigurationManager.AppSettings["Note"];
            this.IsConfigLoaded = true;
            this.SenderName = ConfigurationManager.AppSettings["SenderName"];
            this.RecipientName = ConfigurationManager.AppSettings["RecipientName"];
        }
    }
}
