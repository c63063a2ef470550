/*
 * Saves objects as JSON text with JavaScriptSerializer and reads them back, reporting success as a
 * bool instead of throwing. One serializer instance is made per service and shared by all calls,
 * and both WriteToFile overloads go through the same private writer.
 */
using System.IO;
using System.Web.Script.Serialization;

namespace Lorbero.Framework.Serialization
{
    public class JsonSerializationService : ISerializationService
    {
        #region Fields

        private readonly JavaScriptSerializer serializer;

        #endregion

        #region Constructors

        public JsonSerializationService()
        {
            serializer = new JavaScriptSerializer();
        }

        #endregion

        #region Methods

        public bool ReadFromFile<T>(string filePath, out T objectRead) where T : new()
        {
            try
            {
                string content;
                using (StreamReader reader = new StreamReader(filePath))
                {
                    // The whole file is read into memory, and the reader is closed before
                    // deserialization starts.
                    content = reader.ReadToEnd();
                }

                objectRead = serializer.Deserialize<T>(content);
                return true;
            }
            catch (System.Exception)
            {
                // A missing or unreadable file, or text that is not valid JSON for T, all end
                // here; the caller gets default(T) and false with no detail.
                objectRead = default(T);
                return false;
            }
        }

        public bool WriteToFile<T>(string filePath, T objectToWrite) where T : new()
        {
            return writeToJsonFile<T>(filePath, objectToWrite);
        }

        public bool WriteToFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            return writeToJsonFile<T>(filePath, objectToWrite, append);
        }

        /// <summary>
        /// The text is serialized before the file is opened, so a serialization failure leaves the
        /// file untouched.
        /// </summary>
        private bool writeToJsonFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            try
            {
                string serializedContent = serializer.Serialize(objectToWrite);
                using (StreamWriter writer = new StreamWriter(filePath, append))
                {
                    // With append true, each call adds one more JSON text on its own line, so the
                    // file can hold several.
                    writer.WriteLine(serializedContent);
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
