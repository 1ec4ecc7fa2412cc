/*
 * Adds byte, encoding and exception-free helpers on top of any string-based ISerializer. Byte
 * overloads use UTF-8 unless an Encoding is given. The Try methods catch every exception and
 * report it through an out parameter instead of throwing.
 */
using System;
using System.Text;

namespace Braroro.Elvovia.Libs.Serialization
{
    public static class ITextSerializerExtensions
    {
        public static byte[] SerializeBytes(this ISerializer<string> serializer, object obj)
         => serializer.SerializeBytes(obj, Encoding.UTF8);

        /// <summary>
        /// Encoding.GetBytes adds no byte order mark, so the array holds only the encoded text.
        /// </summary>
        public static byte[] SerializeBytes(this ISerializer<string> serializer, object obj, Encoding encoding)
          => encoding.GetBytes(serializer.Serialize(obj));

        /// <summary>
        /// Any exception thrown by SerializeFile is caught and returned with false. On success the
        /// exception is null.
        /// </summary>
        public static bool TrySerializeFile(this ISerializer<string> serializer, string path, object obj, out Exception exception)
        {
            try
            {
                serializer.SerializeFile(path, obj);
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static T Deserialize<T>(this ISerializer<string> serializer, string value)
         => (T)serializer.Deserialize(typeof(T), value);

        public static T Deserialize<T>(this ISerializer<string> serializer, byte[] bytes)
        => serializer.Deserialize<T>(bytes, Encoding.UTF8);

        /// <summary>
        /// The bytes are decoded to a string with the given encoding before deserializing.
        /// </summary>
        public static T Deserialize<T>(this ISerializer<string> serializer, byte[] bytes, Encoding encoding)
          => (T)serializer.Deserialize(typeof(T), encoding.GetString(bytes));

        public static object Deserialize(this ISerializer<string> serializer, Type type, byte[] bytes)
          => serializer.Deserialize(type, bytes, Encoding.UTF8);

        public static object Deserialize(this ISerializer<string> serializer, Type type, byte[] bytes, Encoding encoding)
          => serializer.Deserialize(type, encoding.GetString(bytes));

        /// <summary>
        /// Success means only that nothing was thrown, even if the result is null. For a value type
        /// T, a null result makes the unboxing cast throw, and that exception lands in the catch.
        /// </summary>
        public static bool TryDeserialize<T>(this ISerializer<string> serializer, string value, out T obj, out Exception exception)
        {
            try
            {
                obj = (T)serializer.Deserialize(typeof(T), value);
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                obj = default(T);
                exception = ex;
                return false;
            }
        }

        public static T DeserializeFile<T>(this ISerializer<string> serializer, string path)
         => (T)serializer.DeserializeFile(path, typeof(T));

        /// <summary>
        /// Unlike TryDeserialize, success also needs a non-null result. When DeserializeFile
        /// returns null for a missing file, this returns false with exception still null, so
        /// callers can tell a missing file from a bad file by checking exception.
        /// </summary>
        public static bool TryDeserializeFile<T>(this ISerializer<string> serializer, string path, out T obj, out Exception exception)
        {
            try
            {
                obj = (T)serializer.DeserializeFile(path, typeof(T));
                exception = null;
                return obj != null;
            }
            catch (Exception ex)
            {
                obj = default(T);
                exception = ex;
                return false;
            }
        }
    }
}
