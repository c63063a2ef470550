/*
 * Reads and writes objects as XML files using XmlSerializer, turning any exception into a false
 * result. Both public write overloads delegate to one private writer.
 */
using System.IO;
using System.Xml.Serialization;

namespace Lorbero.Framework.XML
{
    public class XmlSerializationSerivce : IXmlSerializationSerivce
    {
        public bool ReadFromXmlFile<T>(string filePath, out T objectRead) where T : new()
        {
            TextReader reader = null;
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                reader = new StreamReader(filePath);
                objectRead = (T)serializer.Deserialize(reader);
                return true;
            }
            catch
            {
                // The out parameter must be assigned on every path, so a failed read yields
                // default(T), for example null for reference types.
                objectRead = default(T);
                return false;
            }
            finally
            {
                // The reader stays null when the StreamReader constructor threw, for example for a
                // missing file, so only an opened reader is closed.
                if (reader != null)
                    reader.Close();
            }
        }

        private bool writeToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            TextWriter writer = null;
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                // The append flag chooses between adding to an existing file and overwriting it; a
                // missing file is created.
                writer = new StreamWriter(filePath, append);
                serializer.Serialize(writer, objectToWrite);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        public bool WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            return writeToXmlFile(filePath, objectToWrite, append);
        }

        public bool WriteToXmlFile<T>(string filePath, T objectToWrite) where T : new()
        {
            return writeToXmlFile(filePath, objectToWrite, false);
        }
    }
}
