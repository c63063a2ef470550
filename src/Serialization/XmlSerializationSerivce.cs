/*
 * Saves objects as XML with XmlSerializer and reads them back, catching every exception and
 * reporting the outcome as a bool. A new serializer for typeof(T) is built on each call, and both
 * WriteToFile overloads go through the same private writer.
 */
using System.IO;
using System.Xml.Serialization;

namespace Lorbero.Framework.Serialization
{
    public class XmlSerializationSerivce : ISerializationService
    {
        #region Methods

        public bool ReadFromFile<T>(string filePath, out T objectRead) where T : new()
        {
            TextReader reader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                reader = new StreamReader(filePath);
                objectRead = (T)serializer.Deserialize(reader);
                return true;
            }
            catch
            {
                objectRead = default(T);
                return false;
            }
            finally
            {
                // The reader is null when the serializer or the StreamReader constructor threw, so
                // there is nothing to close.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public bool WriteToFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            return writeToXmlFile<T>(filePath, objectToWrite, append);
        }

        public bool WriteToFile<T>(string filePath, T objectToWrite) where T : new()
        {
            return writeToXmlFile<T>(filePath, objectToWrite);
        }

        private bool writeToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            TextWriter writer = null;
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                // The file is opened before serialization starts, so a failure inside Serialize
                // can leave it truncated or partly written.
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
                {
                    // Closing flushes whatever was written, including partial output after a
                    // failure.
                    writer.Close();
                }
            }
        }

        #endregion
    }
}
