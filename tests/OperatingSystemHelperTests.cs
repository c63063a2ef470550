/*
 * Checks that the OperatingSystemHelper in RunningEnvironment and the one in Windows behave alike.
 * Each must build an OperatingSystem from a given platform and version, and each must report the
 * same platform and version as Environment.OSVersion.
 */
using System;
using Xunit;
using RunningEnvironmentHelper = Lorbero.Framework.RunningEnvironment.OperatingSystemHelper;
using WindowsHelper = Lorbero.Framework.Windows.OperatingSystemHelper;

namespace Lorbero.Framework.Tests
{
    public class OperatingSystemHelperTests
    {
        [Fact]
        public void BothHelpersGiveTheGivenAndTheCurrentOperatingSystem()
        {
            Version version = new Version(6, 1);
            // The aliases keep apart the two classes that share the name OperatingSystemHelper.
            foreach (OperatingSystem os in new[] { RunningEnvironmentHelper.GetOperatingSystem(PlatformID.Win32NT, version), WindowsHelper.GetOperatingSystem(PlatformID.Win32NT, version) })
            {
                Assert.Equal(PlatformID.Win32NT, os.Platform);
                Assert.Equal(version, os.Version);
            }

            foreach (OperatingSystem os in new[] { RunningEnvironmentHelper.GetCurrentOperatingSystem(), WindowsHelper.GetCurrentOperatingSystem() })
            {
                // Fields are compared rather than objects, so a helper may return a new instance.
                Assert.Equal(Environment.OSVersion.Platform, os.Platform);
                Assert.Equal(Environment.OSVersion.Version, os.Version);
            }
        }
    }
}
