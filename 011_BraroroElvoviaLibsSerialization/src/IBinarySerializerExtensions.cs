/*
 * Typed wrappers that cast the untyped results. When the result is null and T is a value type, the
 * unboxing cast throws NullReferenceException.
 */
namespace Braroro.Elvovia.Libs.Serialization
{
    public static class IBinarySerializerExtensions
    {
        public static T Deserialize<T>(this IBinarySerializer serializer, byte[] bytes)
        => (T)serializer.Deserialize(bytes);

        public static T DeserializeFile<T>(this IBinarySerializer serializer, string path)
        => (T)serializer.DeserializeFile(path);
    }
}
