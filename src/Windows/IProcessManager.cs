/*
 * Contract for opening a path in Explorer or Notepad, returning the started process.
 */
using System.Diagnostics;
namespace Lorbero.Framework.Windows
{
    public interface IProcessManager
    {
        Process SelectInExplorer(string filePath);
        Process ShowInExplorer(string directoryPath);
        Process OpenInNotepad(string filePath);
    }
}
