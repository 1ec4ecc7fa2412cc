/*
 * Byte-array serializer contract that adds untyped reads and object cloning to
 * ISerializer<byte[]>.
 */
namespace Braroro.Elvovia.Libs.Serialization
{
    public interface IBinarySerializer : ISerializer<byte[]>
    {
        object Deserialize(byte[] bytes);

        object DeserializeFile(string path);

        T Clone<T>(T obj);
    }
}
