/*
 * Writes a string plus a line terminator to a file and turns every exception into a false result,
 * with the exception's text as the message; the two shorter overloads overwrite by default and
 * discard the message.
 */
using System;
using System.IO;

namespace Lorbero.Framework.IO
{
    public class TextFileWriter : ITextFileWriter
    {
        #region Methods

        protected virtual bool WriteFile(string filePath, string content, bool append, out string message)
        {
            try
            {
                // With append false the file is created or truncated; with true the text goes
                // after its existing content.
                using (StreamWriter writer = new StreamWriter(filePath, append))
                {
                    writer.WriteLine(content);
                }

                message = "Success."; 
                return true;
            }
            catch (Exception exception)
            {
                // Callers of the shorter overloads never see this text.
                message = exception.Message; 
                return false;
            }
        }
        public virtual bool QuickWriteFile(string filePath, string content)
        {
            string message;
            return WriteFile(filePath, content, false, out message);
        }
        public virtual bool QuickWriteFile(string filePath, string content, bool append)
        {
            string message;
            return WriteFile(filePath, content, append, out message);
        }
        public virtual bool QuickWriteFile(string filePath, string content, bool append, out string message)
        {
            return WriteFile(filePath, content, append, out message);
        }
        #endregion
    }
}
