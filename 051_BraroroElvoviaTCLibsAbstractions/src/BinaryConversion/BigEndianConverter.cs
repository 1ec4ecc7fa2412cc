/*
 * Gives little-endian bytes and values on a big-endian host. Multi-byte numbers go through
 * BitConverter with their bytes reversed, while single bytes, booleans, chars and strings are
 * passed unchanged to a LittleEndianConverter.
 */
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Abstractions.BinaryConversion
{
    /// <summary>
    /// Used on a big-endian host: BitConverter's bytes are reversed so that the results are the
    /// little-endian ones LittleEndianConverter gives on a little-endian host.
    /// </summary>
    internal class BigEndianConverter : IEndianConverter
    {
        /// <summary>
        /// Every member of this class that does not handle a multi-byte number delegates to this
        /// instance.
        /// </summary>
        private readonly LittleEndianConverter text = new LittleEndianConverter();

        /// <summary>
        /// Reverses the whole array; e.g. Int32 1 comes from BitConverter on a big-endian host as
        /// 00 00 00 01 and leaves as 01 00 00 00.
        /// </summary>
        private static byte[] Rev(byte[] bytes) => bytes.Reverse().ToArray();
        /// <summary>
        /// Copies size bytes from startIndex and reverses them, so that BitConverter on this host
        /// reads little-endian input correctly; e.g. 01 00 00 00 becomes 00 00 00 01, read as 1. If
        /// fewer than size bytes remain, the copy is short and BitConverter throws
        /// ArgumentException.
        /// </summary>
        private static byte[] At(byte[] value, int startIndex, int size) => value.Skip(startIndex).Take(size).Reverse().ToArray();

        /// <summary>
        /// Each numeric GetBytes reverses BitConverter's host-order bytes, and the array length is
        /// the type size, e.g. 2 for Int16 and 8 for Double.
        /// </summary>
        public byte[] GetBytes(Int16 value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(Int32 value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(Single value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(UInt32 value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(UInt64 value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(Int64 value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(UInt16 value) => Rev(BitConverter.GetBytes(value));
        public byte[] GetBytes(Double value) => Rev(BitConverter.GetBytes(value));
        /// <summary>
        /// The char and text overloads, with or without a code page, are passed through unchanged.
        /// </summary>
        public byte[] GetBytes(Char value) => text.GetBytes(value);
        public byte[] GetBytes(Char value, Int32 codePage) => text.GetBytes(value, codePage);
        public byte[] GetBytes(Byte value) => text.GetBytes(value);
        public byte[] GetBytes(SByte value) => text.GetBytes(value);
        public byte[] GetBytes(Char[] value, Int32 length) => text.GetBytes(value, length);
        public byte[] GetBytes(Char[] value, Int32 length, Int32 codePage) => text.GetBytes(value, length, codePage);
        public byte[] GetBytes(String value, Int32 length) => text.GetBytes(value, length);
        public byte[] GetBytes(String value, Int32 length, Int32 codePage) => text.GetBytes(value, length, codePage);

        public Byte ToByte(Byte[] value, Int32 startIndex) => text.ToByte(value, startIndex);
        public SByte ToSByte(Byte[] value, Int32 startIndex) => text.ToSByte(value, startIndex);
        public Char ToChar(Byte[] value, Int32 startIndex) => text.ToChar(value, startIndex);
        public Char ToChar(Byte[] value, Int32 startIndex, Int32 codePage) => text.ToChar(value, startIndex, codePage);
        /// <summary>
        /// Each To* number reads its type size from startIndex: 4 bytes for float, int and uint, 8
        /// for long, ulong and double, and 2 for short and ushort.
        /// </summary>
        public Single ToFloat(Byte[] value, Int32 startIndex) => BitConverter.ToSingle(At(value, startIndex, 4), 0);
        public Int32 ToInt(Byte[] value, Int32 startIndex) => BitConverter.ToInt32(At(value, startIndex, 4), 0);
        public Int64 ToLong(Byte[] value, Int32 startIndex) => BitConverter.ToInt64(At(value, startIndex, 8), 0);
        public Int16 ToShort(Byte[] value, Int32 startIndex) => BitConverter.ToInt16(At(value, startIndex, 2), 0);
        public UInt32 ToUInt(Byte[] value, Int32 startIndex) => BitConverter.ToUInt32(At(value, startIndex, 4), 0);
        public UInt64 ToULong(Byte[] value, Int32 startIndex) => BitConverter.ToUInt64(At(value, startIndex, 8), 0);
        public UInt16 ToUShort(Byte[] value, Int32 startIndex) => BitConverter.ToUInt16(At(value, startIndex, 2), 0);
        public Double ToDouble(Byte[] value, Int32 startIndex) => BitConverter.ToDouble(At(value, startIndex, 8), 0);
        public Boolean ToBool(Byte[] value, Int32 startIndex) => text.ToBool(value, startIndex);
        public Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length) => text.ToCharN(value, startIndex, length);
        public Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage) => text.ToCharN(value, startIndex, length, codePage);
        public String ToStringN(Byte[] value, Int32 startIndex, Int32 length) => text.ToStringN(value, startIndex, length);
        public String ToStringN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage) => text.ToStringN(value, startIndex, length, codePage);
    }
}
