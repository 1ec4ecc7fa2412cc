/*
 * Shortcuts that build a new CsvConfiguration for each call, so they always use its defaults: a
 * semicolon delimiter, a header record, UTF-8 and invariant culture.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.Serialization
{
    public static class ICsvSerializerExtensions
    {
        /// <summary>
        /// Without an append argument the file is written with append set to false.
        /// </summary>
        public static void SerializeFile<T>(this ICsvSerializer serializer, string path, IEnumerable<T> values)
        => serializer.SerializeFile(path, values, append: false, new CsvConfiguration());

        public static void SerializeFile<T>(this ICsvSerializer serializer, string path, IEnumerable<T> values, bool append)
        => serializer.SerializeFile(path, values, append, new CsvConfiguration());

        public static T[] Deserialize<T>(this ICsvSerializer serializer, string content)
        => serializer.Deserialize<T>(content, new CsvConfiguration());

        public static T[] DeserializeFile<T>(this ICsvSerializer serializer, string path)
       => serializer.DeserializeFile<T>(path, new CsvConfiguration());
    }
}
