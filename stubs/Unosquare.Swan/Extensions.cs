// Stand-in for the Unosquare.Swan extension methods (Unosquare.Swan package, not served) that
// 054 calls: a value's bytes in machine order, a slice of an array, and bytes as UTF-8 text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Unosquare.Swan
{
    public static class Extensions
    {
        /// <summary>The bytes of a value type as it lies in memory (little-endian on x86 and Arm).</summary>
        public static byte[] ToBytes<T>(this T value) where T : struct
        {
            return MemoryMarshal.AsBytes(MemoryMarshal.CreateSpan(ref value, 1)).ToArray();
        }

        /// <summary>A copy of length items from startIndex.</summary>
        public static T[] SubArray<T>(this T[] array, long startIndex, long length)
        {
            var result = new T[length];
            Array.Copy(array, startIndex, result, 0, length);
            return result;
        }

        /// <summary>The bytes read as UTF-8 text.</summary>
        public static string ToText(this IEnumerable<byte> buffer)
        {
            return Encoding.UTF8.GetString(buffer.ToArray());
        }
    }
}
