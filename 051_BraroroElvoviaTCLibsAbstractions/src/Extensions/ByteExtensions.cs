/*
 * Byte helpers for a wrapping increment, hex and bit-string formatting, and element-by-element
 * array comparison.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Linq;
	using System.Text;

	public static class ByteExtensions
	{
		/// <summary>
		/// The sum is computed as int, so 255 + 1 = 256 exceeds the maximum and wraps to 0 instead
		/// of overflowing.
		/// </summary>
		public static byte IncrementSafe(this byte value)
		{
			return (byte)(value + 1 > byte.MaxValue ? byte.MinValue : value + 1);
		}

		/// <summary>
		/// Null and empty input give the same placeholder. Otherwise each byte becomes two
		/// uppercase hex digits plus a space, and the last space is removed, so {0x0A, 0xFF} gives
		/// "0A FF".
		/// </summary>
		public static string ToByteHexString(this byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return "<null>";
			}

			var sb = new StringBuilder(bytes.Length * 2);
			foreach (var item in bytes)
			{
				sb.Append($"{item:X2} ");
			}

			sb.Remove(sb.Length - 1, 1);

			return sb.ToString();
		}

		/// <summary>
		/// Writes the most significant bit first, so 5 gives 00000101.
		/// </summary>
		public static string ToBitsString(this byte value)
		{
			return new StringBuilder(8)
				.Append(Convert.ToString(value / 128 % 2))
				.Append(Convert.ToString(value / 64 % 2))
				.Append(Convert.ToString(value / 32 % 2))
				.Append(Convert.ToString(value / 16 % 2))
				.Append(Convert.ToString(value / 8 % 2))
				.Append(Convert.ToString(value / 4 % 2))
				.Append(Convert.ToString(value / 2 % 2))
				.Append(Convert.ToString(value / 1 % 2))
				.ToString();
		}

		public static string ToBitsString(this byte[] value, string separator)
		{
			return string.Join(separator, value.Select(b => b.ToBitsString()));
		}

		/// <summary>
		/// A value from CompareNullEqual settles the result. Otherwise unequal lengths, or the
		/// first differing byte, return false.
		/// </summary>
		public static bool AreEqual(this byte[] x, byte[] y)
		{
			// Try to use ObjectExtensions
			var equalExtension = ObjectExtensions.CompareNullEqual(x, y);
			if (equalExtension.HasValue)
			{
				return equalExtension.Value;
			}

			// Bytes are same length?
			if (x.Length != y.Length)
			{
				return false;
			}

			// Compare bytes to end
			for (var i = 0; i < x.Length; i++)
			{
				if (x[i] != y[i])
				{
					return false;
				}
			}

			return true;
		}
	}
}
