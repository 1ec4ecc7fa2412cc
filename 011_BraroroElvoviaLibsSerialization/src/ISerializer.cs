/*
 * Shared serializer contract: TResult is the serialized form, for example string or byte[]. It
 * works in memory or through a file path.
 */
using System;

namespace Braroro.Elvovia.Libs.Serialization
{
    public interface ISerializer<TResult>
    {
        bool FileExists(string path);

        TResult Serialize(object obj);
        object Deserialize(Type type, TResult value);

        TResult SerializeFile(string path, object obj);
        object DeserializeFile(string path, Type type);
    }
}
