using System;
using System.Collections.Generic;

namespace UctoDSWin
{
    /// <summary>
    /// Holds one Windows release as major/minor numbers with a name and enum value; the same type
    /// also serves as the lookup table entries filled by SetVersionList.
    /// </summary>
    public class WindowsVersion
    {
        public string PlatformId { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public string Name { get; set; }
        public OsVersion OsVersionType { get; set; }

        private List<WindowsVersion> _versionList = new List<WindowsVersion>();

        public WindowsVersion()
        {
        }

        /// <summary>
        /// Judges only the passed-in version, never this instance. Any major of 5 or less fails,
        /// and so does any minor of 0 even on a higher major: 6.1 passes, while 6.0 and 10.0 both
        /// fail.
        /// </summary>
        public bool IsCurrentOScompatible(WindowsVersion version)
        {
            if (version.MajorVersion <= 5 || version.MinorVersion < 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new instance with only the two version numbers set; Name, PlatformId and
        /// OsVersionType stay at their defaults because the lookup table is never filled here.
        /// </summary>
        public WindowsVersion GetCurrentVersion()
        {
            // Environment.OSVersion reports the numbers Windows gives the process, so a later
            // release may report an older version unless the application manifest declares support
            // for it.
            OperatingSystem os = Environment.OSVersion;

            return new WindowsVersion() { MajorVersion = os.Version.Major, MinorVersion = os.Version.Minor};
        }

        #region Tools

        /// <summary>
        /// Fills the lookup table by appending, so calling it twice on one instance leaves every
        /// entry in the list twice.
        /// </summary>
        private void SetVersionList()
        {
            // Several entries share the same major/minor pair (4.0, 6.0, 6.1), so a search by
            // numbers alone always yields the first of each pair.
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 4,
                MinorVersion = 0,
                OsVersionType = OsVersion.Windows95,
                Name = "Windows95"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 4,
                MinorVersion = 10,
                OsVersionType = OsVersion.Windows98,
                Name = "Windows98"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 4,
                MinorVersion = 90,
                OsVersionType = OsVersion.WindowsMe,
                Name = "WindowsMe"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 4,
                MinorVersion = 0,
                OsVersionType = OsVersion.WindowsNT40,
                Name = "WindowsNT40"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 5,
                MinorVersion = 0,
                OsVersionType = OsVersion.Windows2000,
                Name = "Windows2000"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 5,
                MinorVersion = 1,
                OsVersionType = OsVersion.WindowsXP,
                Name = "WindowsXP"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 5,
                MinorVersion = 2,
                OsVersionType = OsVersion.Windows2003,
                Name = "Windows2003"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 6,
                MinorVersion = 0,
                OsVersionType = OsVersion.WindowsVista,
                Name = "WindowsVista"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 6,
                MinorVersion = 0,
                OsVersionType = OsVersion.Windows2008,
                Name = "Windows2008"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 6,
                MinorVersion = 1,
                OsVersionType = OsVersion.Windows7,
                Name = "Windows7"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 6,
                MinorVersion = 1,
                OsVersionType = OsVersion.Windows2008R2,
                Name = "Windows2008R2"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 6,
                MinorVersion = 2,
                OsVersionType = OsVersion.Windows8,
                Name = "Windows8"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 6,
                MinorVersion = 3,
                OsVersionType = OsVersion.Windows81,
                Name = "Windows81"
            });
            _versionList.Add(new WindowsVersion()
            {
                PlatformId = "Win32Windows",
                MajorVersion = 10,
                MinorVersion = 0,
                OsVersionType = OsVersion.Windows10,
                Name = "Windows10"
            });
        }
        
        #endregion

        #region Enums 
        /// <summary>
        /// The enum order matches the order of the table entries, not a strict ordering by version
        /// numbers.
        /// </summary>
        public enum OsVersion
        {
            Windows95, Windows98, WindowsMe, WindowsNT40, Windows2000, WindowsXP, Windows2003, WindowsVista, Windows2008,
            Windows7, Windows2008R2, Windows8, Windows81, Windows10
        }
        #endregion
    }
}
