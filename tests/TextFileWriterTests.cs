/*
 * Checks QuickWriteFile. Each call writes the text followed by Environment.NewLine, append true
 * adds to the file and false replaces it, and success reports "Success.". A path under a folder
 * that doesn't exist gives false with an exception message that names that folder.
 */
using System;
using System.IO;
using Lorbero.Framework.IO;
using Xunit;

namespace Lorbero.Framework.Tests
{
    public class TextFileWriterTests
    {
        [Fact]
        public void WritesOverwritesAndAppends()
        {
            ITextFileWriter writer = new TextFileWriter();
            string path = Path.GetTempFileName();

            Assert.True(writer.QuickWriteFile(path, "first"));
            Assert.True(writer.QuickWriteFile(path, "second", true));
            // With append, the file gets first plus a newline and then second plus a newline.
            Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, File.ReadAllText(path));

            string message;
            Assert.True(writer.QuickWriteFile(path, "third", false, out message));
            Assert.Equal("Success.", message);
            Assert.Equal("third" + Environment.NewLine, File.ReadAllText(path));
        }

        [Fact]
        public void UnwritablePathGivesFalseAndTheExceptionMessage()
        {
            // A new Guid makes a folder name that is never created, so the write must fail.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "file.txt");
            string message;

            Assert.False(new TextFileWriter().QuickWriteFile(path, "text", false, out message));
            Assert.Contains(Path.GetDirectoryName(path), message);
        }
    }
}
