/*
 * Contract for saving an object to a file and reading it back, with a bool reporting success.
 */
namespace Lorbero.Framework.Serialization
{
    public interface ISerializationService
    {
        bool ReadFromFile<T>(string filePath, out T objectRead) where T : new();
        bool WriteToFile<T>(string filePath, T objectToWrite) where T : new();
        bool WriteToFile<T>(string filePath, T objectToWrite, bool append = false) where T : new();
    }
}
