/*
 * Internal contract that EndianConverter's lazily chosen instance implements. It mirrors the
 * facade, except that it has no char-array overload without a length, because the facade passes
 * the array length itself.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.BinaryConversion
{
    internal interface IEndianConverter
    {
        byte[] GetBytes(Int16 value);
        byte[] GetBytes(Int32 value);
        byte[] GetBytes(Single value);
        byte[] GetBytes(UInt32 value);
        byte[] GetBytes(UInt64 value);
        byte[] GetBytes(Int64 value);
        byte[] GetBytes(UInt16 value);
        byte[] GetBytes(Char value);
        byte[] GetBytes(Char value, Int32 codePage);
        byte[] GetBytes(Byte value);
        byte[] GetBytes(SByte value);
        byte[] GetBytes(Double value);
        /// <summary>
        /// In LittleEndianConverter, length is the exact size of the returned array, not a
        /// character count. Shorter input is zero-padded and longer input is cut.
        /// </summary>
        byte[] GetBytes(Char[] value, Int32 length);
        byte[] GetBytes(Char[] value, Int32 length, Int32 codePage);
        byte[] GetBytes(String value, Int32 length);
        byte[] GetBytes(String value, Int32 length, Int32 codePage);

        Byte ToByte(Byte[] value, Int32 startIndex);
        SByte ToSByte(Byte[] value, Int32 startIndex);
        Char ToChar(Byte[] value, Int32 startIndex);
        Char ToChar(Byte[] value, Int32 startIndex, Int32 codePage);
        Single ToFloat(Byte[] value, Int32 startIndex);
        Int32 ToInt(Byte[] value, Int32 startIndex);
        Int64 ToLong(Byte[] value, Int32 startIndex);
        Int16 ToShort(Byte[] value, Int32 startIndex);
        UInt32 ToUInt(Byte[] value, Int32 startIndex);
        UInt64 ToULong(Byte[] value, Int32 startIndex);
        UInt16 ToUShort(Byte[] value, Int32 startIndex);
        Double ToDouble(Byte[] value, Int32 startIndex);
        Boolean ToBool(Byte[] value, Int32 startIndex);
        /// <summary>
        /// startIndex and length select a byte range of the source, and the number of chars
        /// returned depends on terminators and the code page rather than on length alone.
        /// </summary>
        Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length);
        Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage);
        String ToStringN(Byte[] value, Int32 startIndex, Int32 length);
        String ToStringN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage);
    }
}
