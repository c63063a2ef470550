/*
 * Launches Notepad or Windows Explorer on a given path and hands back the started process.
 */
using System.Diagnostics;
namespace Lorbero.Framework.Windows
{
    public class ProcessManager : IProcessManager
    {
        public Process OpenInNotepad(string filePath)
        {
            // Process.Start can return null when no new process is started.
            return Process.Start(new ProcessStartInfo("Notepad.exe")
            {
                WindowStyle = ProcessWindowStyle.Normal,
                Arguments = filePath
            });
        }

        public Process ShowInExplorer(string directoryPath)
        {
            // The path is quoted so that Explorer takes a path containing spaces as one argument.
            return Process.Start(new ProcessStartInfo("explorer.exe")
            {
                WindowStyle = ProcessWindowStyle.Normal,
                Arguments = string.Format("\"{0}\"", directoryPath)
            });
        }

        public Process SelectInExplorer(string filePath)
        {
            // The /select, switch opens the containing folder with the file highlighted.
            return Process.Start(new ProcessStartInfo("explorer.exe")
            {
                WindowStyle = ProcessWindowStyle.Normal,
                Arguments = string.Format("/select,\"{0}\"", filePath)
            });
        }
    }
}
