/*
 * Contract for reading and writing objects as XML files, each call reporting success as a bool.
 */
namespace Lorbero.Framework.XML
{
    public interface IXmlSerializationSerivce
    {
        bool ReadFromXmlFile<T>(string filePath, out T objectRead) where T : new();

        bool WriteToXmlFile<T>(string filePath, T objectToWrite) where T : new();

        bool WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new();
    }
}
