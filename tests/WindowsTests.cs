using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lorbero.Framework.Hybrid;
using Lorbero.Framework.Windows;
using Xunit;

namespace Lorbero.Framework.Tests
{
    public class WindowsTests
    {
        [Fact]
        public void ProcessorInfoIsRead()
        {
            IWin32ProcessorInfoSearcher processor = new Win32ProcessorInfoSearcher();

            Assert.False(string.IsNullOrEmpty(processor.Name));
            // Cores lie between 1 and the logical count; from /proc/cpuinfo, four logical entries
            // with core ids 0, 1, 0, 1 give 2 cores and 4 logical processors.
            Assert.InRange(processor.NumberOfCores, 1, processor.NumberOfLogicalProcessors);
        }

        [Fact]
        public void ProcessManagerStartsNotepadAndExplorer()
        {
            string path = Path.GetTempFileName();
            IProcessManager processManager = new ProcessManager();

            assertRan(processManager.OpenInNotepad(path), "Notepad.exe", path);
            // Explorer gets the folder in quotes and, for selection, /select, before the quoted
            // file path; Notepad gets the path unquoted.
            assertRan(processManager.ShowInExplorer(Path.GetDirectoryName(path)), "explorer.exe", "\"" + Path.GetDirectoryName(path) + "\"");
            assertRan(processManager.SelectInExplorer(path), "explorer.exe", "/select,\"" + path + "\"");
        }

        [Fact]
        public void EnableWinFormVisualStylesTurnsVisualStylesOn()
        {
            HybridHelper.EnableWinFormVisualStyles();

            // Mono keeps the switch in Application's internal VisualStylesEnabled.
            PropertyInfo enabled = typeof(Application).GetProperty("VisualStylesEnabled", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)enabled.GetValue(null));
        }

        private static void assertRan(Process process, string fileName, string arguments)
        {
            Assert.Equal(fileName, process.StartInfo.FileName);
            Assert.Equal(arguments, process.StartInfo.Arguments);
            // ExitCode throws while the process is still running, so the wait must come first.
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }
    }
}
