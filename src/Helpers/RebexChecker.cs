/*
 * Verifies that three Rebex DLLs sit in the program's startup folder with exactly the expected
 * assembly version. Check walks the required list in order and stops at the first absent file. It
 * collects every version mismatch and builds Message for the user from whichever failure it found.
 * Callers should read Message only after Check returns false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace UctoDSWin.Helpers
{
    public class RebexChecker
    {
        #region Fields
        private List<RequiredLibrary> _requiredLibrariesList;
        /// <summary>
        /// Filled only by Check and never cleared, so each further call on the same instance adds
        /// the mismatches again.
        /// </summary>
        private List<RequiredLibrary> _missingLibrariesList;
        private Assembly _assembly;
        #endregion

        #region Properties
        public string Message { get; private set; }
        #endregion

        #region Constructors
        public RebexChecker()
        {
            _requiredLibrariesList = new List<RequiredLibrary>()
            {
                new RequiredLibrary()
                {
                    // Compared as an exact string with the four-part loaded version, so a newer
                    // build such as 6.0.8001.0 fails just like an older one.
                    RequiredVersion = "6.0.8000.0",
                    LibName = "Rebex.Common.dll"
                },
                new RequiredLibrary()
                {
                    RequiredVersion = "6.0.8000.0",
                    LibName = "Rebex.Networking.dll"
                },
                new RequiredLibrary()
                {
                    RequiredVersion = "6.0.8000.0",
                    LibName = "Rebex.Http.dll"
                }
            };

            _missingLibrariesList = new List<RequiredLibrary>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Metoda pro kontrolu, zda byla nalezena celá sada požadovaných knihoven v aktuální verzi
        /// </summary>
        public bool Check()
        {
            bool result = true;

            foreach (RequiredLibrary library in _requiredLibrariesList)
            {
                // A missing file ends the check at once instead of being added to the list, so only
                // the first missing file is reported.
                if (!LibraryExists(string.Format("{0}\\{1}", Application.StartupPath, library.LibName)))
                {
                    Message = string.Format("Nebyla nalezena požadovaná knihovna {0}.\r\nKontaktuje technickou podporu.", library.LibName);
                    return false;
                }

                // LoadFrom loads the DLL into the running process to read its version, and the
                // assembly stays loaded afterwards.
                _assembly = Assembly.LoadFrom(Application.StartupPath + "\\" + library.LibName);
                Version version = _assembly.GetName().Version;
                library.CurrentVersion = version.ToString();

                if (library.CurrentVersion != library.RequiredVersion)
                {
                    _missingLibrariesList.Add(library);
                }
            }

            // Message lists each mismatched library with its required version, not the version it
            // found; when nothing mismatches, Message keeps its earlier value, null on a new
            // instance.
            if (_missingLibrariesList.Count > 0)
            {
                Message = "Pro spuštění aplikace jsou nutné následující knihovny:\r\n";
                foreach (RequiredLibrary missingLibrary in _missingLibrariesList)
                {
                    Message += string.Format("{0} ({1})\r\n", missingLibrary.LibName, missingLibrary.RequiredVersion);
                }
                result = false;
            }
            return result;
        }

        private bool LibraryExists(string filename)
        {
            if (File.Exists(filename) == false) return false;

            return true;
        }

        #endregion
    }
}
