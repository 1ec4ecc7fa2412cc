/*
 * Converts primitive values and strings to and from byte arrays. Typed GetBytes overloads call
 * BitConverter directly, while ToObject and GetBytes(object) pick a delegate by Type from the
 * Converters table (decoding) or the Serializers table (encoding). Numbers use BitConverter's
 * machine byte order and strings use UTF-16 little-endian, so bytes from GetBytes decode back
 * through ToObject with the same type on the same kind of machine.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	public static class BitConverterExtensions
	{
		/// <summary>
		/// Each decoder reads from index 0, so BitConverter throws on an array shorter than the
		/// type needs and ignores any extra trailing bytes.
		/// </summary>
		private static readonly Dictionary<Type, Func<byte[], object>> Converters = new Dictionary<Type, Func<byte[], object>>
		{
			{ typeof(int), bytes => BitConverter.ToInt32(bytes, 0) },
			{ typeof(double), bytes => BitConverter.ToDouble(bytes, 0) },
			{ typeof(bool), bytes => BitConverter.ToBoolean(bytes, 0) },
			{ typeof(char), bytes => BitConverter.ToChar(bytes, 0) },
			{ typeof(short), bytes => BitConverter.ToInt16(bytes, 0) },
			{ typeof(float), bytes => BitConverter.ToSingle(bytes, 0) },
			{ typeof(string), bytes => Encoding.Unicode.GetString(bytes) },
			{ typeof(ushort), bytes => BitConverter.ToUInt16(bytes, 0) },
			{ typeof(uint), bytes => BitConverter.ToUInt32(bytes, 0) },
			{ typeof(ulong), bytes => BitConverter.ToUInt64(bytes, 0) },
		};

		/// <summary>
		/// Returns null instead of throwing when the array is null or the type has no entry, such
		/// as long or byte.
		/// </summary>
		public static object ToObject(this byte[] value, Type type)
		{
			if (value != null && Converters.ContainsKey(type))
			{
				return Converters[type].Invoke(value);
			}

			return null;
		}

		/// <summary>
		/// A null from the lookup casts to null for reference types but throws on unboxing for
		/// value types such as int.
		/// </summary>
		public static T ToObject<T>(this byte[] value)
		{
			return (T)value.ToObject(typeof(T));
		}

		public static byte[] GetBytes(this int value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this double value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this string value)
		{
			return Encoding.Unicode.GetBytes(value);
		}

		public static byte[] GetBytes(this bool value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this char value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this short value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this float value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this ushort value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(this uint value)
		{
			return BitConverter.GetBytes(value);
		}

		public static byte[] GetBytes(ulong value)
		{
			return BitConverter.GetBytes(value);
		}

		private static readonly Dictionary<Type, Func<object, byte[]>> Serializers = new Dictionary<Type, Func<object, byte[]>>
		{
			{ typeof(int), (value) => BitConverter.GetBytes((int)value) },
			{ typeof(double), value => BitConverter.GetBytes((double)value) },
			{ typeof(bool), value => BitConverter.GetBytes((bool)value) },
			{ typeof(char), value => BitConverter.GetBytes((char)value) },
			{ typeof(short), value => BitConverter.GetBytes((short)value) },
			{ typeof(float), value => BitConverter.GetBytes((float)value) },
			{ typeof(string), value => Encoding.Unicode.GetBytes((string)value) },
			{ typeof(ushort), value => BitConverter.GetBytes((ushort)value) },
			{ typeof(uint), value => BitConverter.GetBytes((uint)value) },
			{ typeof(ulong), value => BitConverter.GetBytes((ulong)value) },
		};

		/// <summary>
		/// Picks the serializer by runtime type, so a boxed int gives 4 bytes, while a type with no
		/// entry makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public static byte[] GetBytes(this object value)
		{
			if (value == null)
			{
				return null;
			}

			return Serializers[value.GetType()].Invoke(value);
		}
	}
}
