using System;

namespace Lorbero.Framework.Windows
{
    /// <summary>
    /// This class primarily serves as a repository for <see cref="System.OperatingSystem"/> helper members
    /// </summary>
    public static class OperatingSystemHelper
    {
        /// <summary>
        /// Reads Environment.OSVersion on every call, so each property reflects the version
        /// reported to this process at that moment.
        /// </summary>
        private static OperatingSystem getCurrentOS()
        {
            return getOS(Environment.OSVersion.Platform, Environment.OSVersion.Version);
        }

        private static OperatingSystem getOS(PlatformID platform, Version version)
        {
            return new OperatingSystem(platform, version);
        }

        /// <summary>
        /// Gets the operating system for the specified platform and version.
        /// </summary>
        public static OperatingSystem GetOperatingSystem(PlatformID platform, Version version)
        {
            return getOS(platform, version);
        }

        /// <summary>
        /// Gets the current operating system.
        /// </summary>
        public static OperatingSystem GetCurrentOperatingSystem()
        {
            return getCurrentOS();
        }

        /// <summary>
        /// A property that determines whether the current operating system is Windows 2000, XP
        /// or Server 2003 or below.
        /// </summary>
        public static bool IsNT5orBelow
        {
            get
            {
                OperatingSystem os = getCurrentOS();
                // Any major of 5 or lower counts, so 5.2 gives true and 6.0 gives false.
                return os.Version.Major <= 5;
            }
        }

        /// <summary>
        /// A property that determines whether the current operating system is Windows Vista,
        /// Windows 7, Server 2008 or Server 2008 R2.
        /// </summary>
        public static bool IsNT60or61
        {
            get
            {
                OperatingSystem os = getCurrentOS();
                // Only major 6 with minor 0 or 1 qualifies; 6.2 and any other major give false.
                return os.Version.Major == 6 ? os.Version.Minor == 0 || os.Version.Minor == 1 : false;
            }
        }

        /// <summary>
        /// A property that determines whether the current operating system is Windows 8
        /// or Server 2012 or above.
        /// </summary>
        public static bool IsNT62orAbove
        {
            get
            {
                OperatingSystem os = getCurrentOS();
                // Major 10 counts as above regardless of minor; other majors at 6 or more need
                // minor 2 or higher, so 6.2 and 6.3 pass, 6.1 does not.
                return os.Version.Major >= 6 ? os.Version.Major == 10 ? true : os.Version.Minor >= 2 : false;
            }
        }
    }
}
