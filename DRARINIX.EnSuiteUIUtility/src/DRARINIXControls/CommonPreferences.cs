using System;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Preferences shared by the applications.
    /// </summary>
    public class CommonPreferences
    {
        /// <summary>
        /// Name of the running Windows version, as the notification code compares it:
        /// "Windows XP", "Windows Vista", "Windows7", ... Other systems give their version string.
        /// </summary>
        public string GetOSName()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
                return os.VersionString;

            Version v = os.Version;
            if (v.Major == 5 && v.Minor == 0)
                return "Windows 2000";
            if (v.Major == 5)
                return "Windows XP";
            if (v.Major == 6 && v.Minor == 0)
                return "Windows Vista";
            if (v.Major == 6 && v.Minor == 1)
                return "Windows7";
            if (v.Major == 6 && v.Minor == 2)
                return "Windows8";
            if (v.Major == 6 && v.Minor == 3)
                return "Windows8.1";
            if (v.Major == 10)
                return "Windows10";
            return os.VersionString;
        }
    }
}
