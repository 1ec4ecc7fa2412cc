/*
 * JSON serializer contract built on ISerializer<string>. It adds output formatting, reads limited
 * to named sections, key and path lookups, and reading a file's sections into a dictionary.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.Serialization
{
    public enum JsonFormat
    {
        None,
        Indented
    }

    public interface IJsonSerializer : ISerializer<string>
    {
        string Serialize(object obj, JsonFormat format);

        object Deserialize(System.Type type, string json, string[] sections);

        T Parse<T>(string json, string key);
        List<T> Read<T>(string json, string path);

        string SerializeFile(string path, object obj, JsonFormat format);

        IDictionary<string, object> ReadFileSections(string path);
        object DeserializeFile(string path, System.Type type, string[] sections);
    }
}
