/*
 * Exposes a static byte-conversion facade in which every call forwards to one IEndianConverter
 * instance chosen by the machine's byte order. That instance is built on first use through
 * Lazy<T>, whose default mode makes creation thread-safe, and all later calls for the life of the
 * process share it. GetBytes turns primitives, chars and fixed-length strings into byte arrays,
 * and the To* methods read them back from an array at a start index. Writers and readers must
 * therefore agree on field lengths and code pages.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.BinaryConversion
{
    public static class EndianConverter
    {
        /// <summary>
        /// Picks the converter once: LittleEndianConverter when BitConverter reports a
        /// little-endian machine, otherwise BigEndianConverter. The choice never changes afterwards
        /// because the field is readonly and Lazy caches its value.
        /// </summary>
        private readonly static Lazy<IEndianConverter> innerConverter = new Lazy<IEndianConverter>(() =>
        {
            if (BitConverter.IsLittleEndian)
            {
                return new LittleEndianConverter();
            }
            else
            {
                return new BigEndianConverter();
            }
        });

        public static byte[] GetBytes(Int16 value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(Int32 value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(Single value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(UInt32 value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(UInt64 value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(Int64 value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(UInt16 value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(Char value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(Char value, Int32 codePage) => innerConverter.Value.GetBytes(value, codePage);
        public static byte[] GetBytes(Byte value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(SByte value) => innerConverter.Value.GetBytes(value);
        public static byte[] GetBytes(Double value) => innerConverter.Value.GetBytes(value);
        /// <summary>
        /// Uses the whole array length as the fixed output length. With the little-endian
        /// converter, a three-char array gives three bytes and leaves no room for a trailing zero.
        /// </summary>
        public static byte[] GetBytes(Char[] value) => innerConverter.Value.GetBytes(value, value.Length);
        public static byte[] GetBytes(Char[] value, Int32 length) => innerConverter.Value.GetBytes(value, length);
        /// <summary>
        /// In the little-endian converter, a codePage above zero selects that encoding, and zero or
        /// below means two-byte UTF-16.
        /// </summary>
        public static byte[] GetBytes(Char[] value, Int32 length, Int32 codePage) => innerConverter.Value.GetBytes(value, length, codePage);
        public static byte[] GetBytes(String value, Int32 length) => innerConverter.Value.GetBytes(value, length);
        public static byte[] GetBytes(String value, Int32 length, Int32 codePage) => innerConverter.Value.GetBytes(value, length, codePage);

        public static Byte ToByte(Byte[] value, Int32 startIndex) => innerConverter.Value.ToByte(value, startIndex);
        public static SByte ToSByte(Byte[] value, Int32 startIndex) => innerConverter.Value.ToSByte(value, startIndex);
        public static Char ToChar(Byte[] value, Int32 startIndex) => innerConverter.Value.ToChar(value, startIndex);
        public static Char ToChar(Byte[] value, Int32 startIndex, Int32 codePage) => innerConverter.Value.ToChar(value, startIndex, codePage);
        public static Single ToFloat(Byte[] value, Int32 startIndex) => innerConverter.Value.ToFloat(value, startIndex);
        public static Int32 ToInt(Byte[] value, Int32 startIndex) => innerConverter.Value.ToInt(value, startIndex);
        public static Int64 ToLong(Byte[] value, Int32 startIndex) => innerConverter.Value.ToLong(value, startIndex);
        public static Int16 ToShort(Byte[] value, Int32 startIndex) => innerConverter.Value.ToShort(value, startIndex);
        public static UInt32 ToUInt(Byte[] value, Int32 startIndex) => innerConverter.Value.ToUInt(value, startIndex);
        public static UInt64 ToULong(Byte[] value, Int32 startIndex) => innerConverter.Value.ToULong(value, startIndex);
        public static UInt16 ToUShort(Byte[] value, Int32 startIndex) => innerConverter.Value.ToUShort(value, startIndex);
        public static Double ToDouble(Byte[] value, Int32 startIndex) => innerConverter.Value.ToDouble(value, startIndex);
        public static Boolean ToBool(Byte[] value, Int32 startIndex) => innerConverter.Value.ToBool(value, startIndex);
        /// <summary>
        /// Without a code page, the little-endian converter stops at the first zero byte in the
        /// range, so an eight-byte field holding "Hi" and a zero returns two characters.
        /// </summary>
        public static Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length) => innerConverter.Value.ToCharN(value, startIndex, length);
        public static Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage) => innerConverter.Value.ToCharN(value, startIndex, length, codePage);
        public static String ToStringN(Byte[] value, Int32 startIndex, Int32 length) => innerConverter.Value.ToStringN(value, startIndex, length);
        public static String ToStringN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage) => innerConverter.Value.ToStringN(value, startIndex, length, codePage);
    }
}
