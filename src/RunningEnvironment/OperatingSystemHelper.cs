using System;

namespace Lorbero.Framework.RunningEnvironment
{
    /// <summary>
    /// Provide operating system information
    /// </summary>
    public static class OperatingSystemHelper
    {
        /// <summary>
        /// Query .net framework to acquire current os name and version
        /// </summary>
        private static OperatingSystem getCurrentOS()
        {
            // Environment.OSVersion is read on every call and nothing is cached, so each property
            // makes its own query.
            return getOS(Environment.OSVersion.Platform,
                Environment.OSVersion.Version);
        }

        private static OperatingSystem getOS(PlatformID platform, Version version)
        {
            // Each call returns a new instance built from the given platform and version.
            return new OperatingSystem(platform, version);
        }

        /// <summary>
        /// Retrieve operating system information specified by parameters
        /// </summary>
        public static OperatingSystem GetOperatingSystem(PlatformID platform, Version version)
        {
            return getOS(platform, version);
        }

        /// <summary>
        /// Retrieve current operating system information
        /// </summary>
        public static OperatingSystem GetCurrentOperatingSystem()
        {
            return getCurrentOS();
        }

        /// <summary>
        /// Is Microsoft Windows 2000 or Windows XP
        /// </summary>
        /// <returns>
        /// true means operating system is Windows 2000 or Windows XP
        /// </returns>
        public static bool IsNT5orBelow { get { return (getCurrentOS().Version.Major <= 5); } }

        /// <summary>
        /// Is Microsoft Windows Vista or Windows 7
        /// </summary>
        /// <returns>
        /// true means operating system is Windows Vista or Windows 7
        /// </returns>
        public static bool IsNT60or61
        {
            get
            {
                OperatingSystem os = getCurrentOS();
                // Requiring major 6 keeps a version such as 5.1 or 10.1 from matching on its minor
                // alone.
                if (os.Version.Major != 6)
                {
                    return false;
                }

                return os.Version.Minor == 0 || os.Version.Minor == 1;
            }
        }

        /// <summary>
        /// Is Windows 8 or above
        /// </summary>
        /// <returns>
        /// true means operating system is Windows 8 or above
        /// </returns>
        public static bool IsNT62orAbove
        {
            get
            {
                OperatingSystem os = getCurrentOS();
                // This must come before the minor test, because 5.2 would otherwise pass on its
                // minor of 2.
                if (os.Version.Major < 6)
                {
                    return false;
                }

                // Major 10 counts regardless of minor, since 10.0 would fail the minor test.
                // Otherwise the minor must be at least 2, so 6.2 and 6.3 pass and 6.1 does not.
                return os.Version.Major == 10 || os.Version.Minor >= 2;
            }
        }
    }
}
