/*
 * Contract for writing text to a file, optionally appending, returning success and optionally a
 * message.
 */
namespace Lorbero.Framework.IO
{
    public interface ITextFileWriter
    {
        bool QuickWriteFile(string filePath, string content);
        bool QuickWriteFile(string filePath, string content, bool append);
        bool QuickWriteFile(string filePath, string content, bool append, out string message);
    }
}
