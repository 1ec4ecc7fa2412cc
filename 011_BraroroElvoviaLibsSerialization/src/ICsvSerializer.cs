/*
 * Contract for writing sequences of T to CSV text or files and reading them back as arrays. Each
 * call takes a CsvConfiguration.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.Serialization
{
    public interface ICsvSerializer
    {
        string Serialize<T>(IEnumerable<T> values, CsvConfiguration config);
        void SerializeFile<T>(string path, IEnumerable<T> values, bool append, CsvConfiguration config);

        T[] Deserialize<T>(string content, CsvConfiguration config);
        T[] DeserializeFile<T>(string path, CsvConfiguration config);
    }
}
