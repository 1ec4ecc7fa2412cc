/*
 * Extension methods for a string-based ISerializer. The Try variants turn any thrown exception
 * into a false result plus that exception. The byte overloads convert between byte arrays and the
 * serializer's string form, using UTF-8 when no encoding is given.
 */
using System;
using System.Text;

namespace Braroro.Elvovia.Libs.Serialization
{
    public static class ISerializerExtensions
	{
		public static bool TryDeserialize<T>(this ISerializer<string> serializer,
												string value,
												out T obj,
												out Exception exception)
		{
			try
			{
				obj = serializer.Deserialize<T>(value);
				exception = null;
				return true;
			}
			catch (Exception ex)
			{
				// The out parameter must be assigned even on failure, so callers get null or the
				// type's zero value.
				obj = default;
				exception = ex;
				return false;
			}
		}
		public static bool TrySerializeFile(this ISerializer<string> serializer,
												string path,
												object obj,
												out Exception exception)
		{
			try
			{
				serializer.SerializeFile(path, obj);
				exception = null;
				return true;
			}
			catch (Exception ex)
			{
				// Serializing a file may fail after partly writing it; only the exception is
				// reported.
				exception = ex;
				return false;
			}
		}

		public static byte[] SerializeBytes(this ISerializer<string> serializer, object obj)
			=> SerializeBytes(serializer, obj, Encoding.UTF8);
		public static byte[] SerializeBytes(this ISerializer<string> serializer, object obj, Encoding encoding)
			=> encoding.GetBytes(serializer.Serialize(obj));

		public static T Deserialize<T>(this ISerializer<string> serializer, byte[] bytes)
			=> Deserialize<T>(serializer, bytes, Encoding.UTF8);
		/// <summary>
		/// Decoding with a different encoding than the one used in SerializeBytes can garble
		/// non-ASCII text before deserialization.
		/// </summary>
		public static T Deserialize<T>(this ISerializer<string> serializer, byte[] bytes, Encoding encoding)
			=> serializer.Deserialize<T>(encoding.GetString(bytes));

		public static object Deserialize(this ISerializer<string> serializer, Type type, byte[] bytes)
			=> Deserialize(serializer, type, bytes, Encoding.UTF8);
		public static object Deserialize(this ISerializer<string> serializer, Type type, byte[] bytes, Encoding encoding)
			=> serializer.Deserialize(type, encoding.GetString(bytes));
	}
}
