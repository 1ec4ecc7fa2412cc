/*
 * Typed wrappers around the section-based Deserialize and DeserializeFile. A single section is
 * wrapped in a one-element array, and the untyped result is cast to T, so a null result throws
 * when T is a value type.
 */
namespace Braroro.Elvovia.Libs.Serialization
{
    public static class IJsonSerializerExtensions
    {
        public static T Deserialize<T>(this IJsonSerializer serializer, string json, string section)
            => (T)serializer.Deserialize(typeof(T), json, new[] { section });

        public static T Deserialize<T>(this IJsonSerializer serializer, string json, string[] sections)
          => (T)serializer.Deserialize(typeof(T), json, sections);

        public static T DeserializeFile<T>(this IJsonSerializer serializer, string path, string section)
            => (T)serializer.DeserializeFile(path, typeof(T), new[] { section });

        public static T DeserializeFile<T>(this IJsonSerializer serializer, string path, string[] sections)
         => (T)serializer.DeserializeFile(path, typeof(T), sections);
    }
}
