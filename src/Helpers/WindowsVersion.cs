/*
 * Maps the running Windows version to a name and an OsVersion value and decides whether it is new
 * enough. GetCurrentVersion builds a fresh instance and fills that instance's lookup table. It
 * copies the major and minor numbers from Environment.OSVersion and takes Name and OsVersionType
 * from the first table entry with the same pair. IsCurrentOScompatible then judges such an
 * instance. The instance these methods are called on is only an entry point: its own fields are
 * neither read nor changed.
 */
using System;
using System.Collections.Generic;

namespace UctoDSWin.Helpers
{
    public class WindowsVersion
    {
        public string PlatformId { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public string Name { get; set; }
        public OsVersion OsVersionType { get; set; }

        /// <summary>
        /// Empty until SetVersionList fills it; only the instance made in GetCurrentVersion is
        /// filled, and the table entries keep empty lists.
        /// </summary>
        private List<WindowsVersion> _versionList = new List<WindowsVersion>();

        public WindowsVersion()
        {
        }

        /// <summary>
        /// Judges the argument alone: any major of 5 or less fails, and so does 6.0, so 6.1 and
        /// every later version (10.0 too) pass.
        /// </summary>
        public bool IsCurrentOScompatible(WindowsVersion version)
        {
            if (version.MajorVersion <= 5 || (version.MajorVersion == 6 && version.MinorVersion < 1))
            {
                return false;
            }

            return true;
        }

        public WindowsVersion GetCurrentVersion()
        {
            // On .NET Framework, Environment.OSVersion reports 6.2 on Windows 8.1 and later unless
            // the application manifest declares support for them, and 6.2 maps to Windows8 here.
            OperatingSystem os = Environment.OSVersion;
            WindowsVersion wv = new WindowsVersion();
            wv.SetVersionList();
            wv.MajorVersion = os.Version.Major;
            wv.MinorVersion = os.Version.Minor;

            // Find returns the first match. A pair missing from the table, such as 6.4, makes Find
            // return null, and reading Name then throws NullReferenceException.
            wv.Name = wv._versionList.Find(x => x.MajorVersion == os.Version.Major && x.MinorVersion == os.Version.Minor).Name;

            // The same lookup runs again, so Name and OsVersionType come from the same entry.
            wv.OsVersionType = wv._versionList.Find(x => x.MajorVersion == os.Version.Major && x.MinorVersion == os.Version.Minor).OsVersionType;

            return wv;
        }

        #region Tools

        private void SetVersionList()
        {
            // PlatformId is set on every entry, but the lookup matches on MajorVersion and
            // MinorVersion alone.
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
            // Shares 4.0 with Windows95 above, which is found first, so GetCurrentVersion never
            // returns this entry; the same holds for Windows2008 after WindowsVista and
            // Windows2008R2 after Windows7.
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
            // Any system reporting 10.0 gets this entry, the only one with major 10.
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
        /// The values follow the order of the table entries; nothing here compares them
        /// numerically.
        /// </summary>
        public enum OsVersion
        {
            Windows95, Windows98, WindowsMe, WindowsNT40, Windows2000, WindowsXP, Windows2003, WindowsVista, Windows2008, 
            Windows7, Windows2008R2, Windows8, Windows81, Windows10
        }
        #endregion
    }
}
