/*
 * Converts values to and from little-endian bytes, using BitConverter for numbers because the
 * facade creates this class only on little-endian machines, where BitConverter's native order is
 * little-endian. Characters take one of two paths. The single-byte path keeps a char's low byte
 * and treats a zero byte as a terminator. In the code-page path, a codePage above zero selects
 * that encoding and zero or below means UTF-16 little-endian through Encoding.Unicode.
 * Fixed-length fields are allocated at full size first, so unused tail bytes stay zero.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Abstractions.BinaryConversion
{
    internal class LittleEndianConverter : IEndianConverter
    {
        public Byte[] GetBytes(Int16 value) => BitConverter.GetBytes(value);
        public Byte[] GetBytes(Int32 value) => BitConverter.GetBytes(value);
        public Byte[] GetBytes(Single value) => BitConverter.GetBytes(value);
        public Byte[] GetBytes(UInt32 value) => BitConverter.GetBytes(value);
        public Byte[] GetBytes(UInt64 value) => BitConverter.GetBytes(value);
        public Byte[] GetBytes(Int64 value) => BitConverter.GetBytes(value);
        public Byte[] GetBytes(UInt16 value) => BitConverter.GetBytes(value);
        /// <summary>
        /// The cast keeps only the low 8 bits, so 'A' (0x41) gives {0x41} and U+0141 also gives
        /// {0x41}.
        /// </summary>
        public Byte[] GetBytes(Char value) => new Byte[] { (Byte)value };
        public Byte[] GetBytes(Char value, Int32 codePage)
        {
            if (codePage > 0)
            {
                return Encoding.GetEncoding(codePage).GetBytes(new Char[] { value });
            }
            return Encoding.Unicode.GetBytes(new Char[] { value });
        }

        /// <summary>
        /// A null array counts as empty. For example, {'A','B'} with length 4 copies 0x41 and 0x42,
        /// writes the zero terminator at index 2 and leaves index 3 zero from allocation; with
        /// length 2 no terminator is written.
        /// </summary>
        public Byte[] GetBytes(Char[] value, Int32 length)
        {
            var list = value ?? new Char[0];
            var bytes = new Byte[length];

            for (int i = 0, max = Math.Min(length, list.Length); i < max; i++)
            {
                bytes[i] = GetBytes(list[i])[0];
            }

            if (list.Length < length)
            {
                bytes[list.Length] = GetBytes('\0')[0];
            }
            return bytes;
        }

        /// <summary>
        /// In UTF-16 mode (codePage &lt;= 0) each char takes two bytes, so at most length / 2 chars
        /// fit. A char's high byte is written only when another char follows it, so the last copied
        /// char keeps just its low byte. For example, "AB" with length 6 and code page 0 gives
        /// {0x41,0,0x42,0,0,0}. With a code page above zero, only the first encoded byte of each
        /// char is kept.
        /// </summary>
        public Byte[] GetBytes(Char[] value, Int32 length, Int32 codePage)
        {
            var isUcs2 = codePage <= 0;
            var list = value ?? new Char[0];
            var bytes = new Byte[length];

            var max = Math.Min(length, list.Length);

            if (isUcs2)
            {
                max = Math.Min(length / 2, list.Length);
            }

            var counter = 0;

            for (int i = 0; i < max; i++)
            {
                var charBytes = GetBytes(list[i], codePage);

                bytes[counter] = charBytes[0];

                if (isUcs2)
                {
                    counter++;
                    bytes[counter] = charBytes.Length > 1 && i + 1 < max ? charBytes[1] : (Byte)0;
                }
                counter++;
            }

            // counter is the next free byte, and the terminator is written only when space
            // remains.
            if (counter < length)
            {
                bytes[counter] = GetBytes('\0', codePage)[0];
            }

            return bytes;
        }

        public Byte[] GetBytes(String value, Int32 length) => GetBytes((value ?? String.Empty).ToCharArray(), length);
        public Byte[] GetBytes(String value, Int32 length, Int32 codePage) => GetBytes((value ?? String.Empty).ToCharArray(), length, codePage);
        public Byte[] GetBytes(Byte value) => new Byte[] { value };
        public Byte[] GetBytes(SByte value) => new Byte[] { (Byte)value };
        public Byte[] GetBytes(Double value) => BitConverter.GetBytes(value);

        public Byte ToByte(Byte[] value, Int32 startIndex) => value[startIndex];
        public SByte ToSByte(Byte[] value, Int32 startIndex) => (SByte)value[startIndex];
        /// <summary>
        /// Widens one byte into a char, so 0xE9 reads as U+00E9.
        /// </summary>
        public Char ToChar(Byte[] value, Int32 startIndex) => (Char)value[startIndex];
        public Char ToChar(Byte[] value, Int32 startIndex, Int32 codePage)
        {
            if (codePage > 0)
            {
                return Encoding.GetEncoding(codePage).GetChars(new Byte[] { value[startIndex] })[0];
            }

            // UTF-16 needs two bytes; when fewer than two remain from startIndex, '\0' is returned
            // without decoding.
            if (value.Length >= startIndex + 2)
            {
                return Encoding.Unicode.GetChars(new Byte[] { value[startIndex], value[startIndex + 1] })[0];
            }

            return '\0';
        }

        public Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length)
        {
            // Searches only within [startIndex, startIndex + length), and Array.IndexOf throws if
            // that range passes the array's end. For example, {0x48,0x69,0,0x41} with start 0 and
            // length 4 finds the zero at index 2 and returns "Hi".
            var index = Array.IndexOf(value, (Byte)0, startIndex, length);
            var count = index != -1 ? index - startIndex : length;
            var chars = new Char[count];
            for (int i = 0; i < count; i++)
            {
                chars[i] = ToChar(value, startIndex + i);
            }
            return chars;
        }

        public Char[] ToCharN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage)
        {
            var chars = new List<Char>();
            // byteCount is the smaller of the array length and length. Zero bytes here decode to
            // '\0' characters instead of ending the result.
            var byteCount = Math.Min(value.Length, length);
            for (int i = 0; i < byteCount; i++)
            {
                var item = ToChar(value, startIndex + i, codePage);

                chars.Add(item);

                if (codePage <= 0) // Skip extra bytes per unicode
                {
                    // Skips the second byte so each UTF-16 pair is read once: {0x41,0,0x42,0} with
                    // length 4 yields "AB".
                    i++;
                }
            }

            // When the requested length exceeds byteCount, one '\0' is appended, so length 6 over
            // those four bytes gives "AB\0".
            if (length > byteCount)
            {
                chars.Add('\0');
            }

            return chars.ToArray();
        }

        public String ToStringN(Byte[] value, Int32 startIndex, Int32 length) => new String(ToCharN(value, startIndex, length));
        public String ToStringN(Byte[] value, Int32 startIndex, Int32 length, Int32 codePage) => new String(ToCharN(value, startIndex, length, codePage));

        public Single ToFloat(Byte[] value, Int32 startIndex) => BitConverter.ToSingle(value, startIndex);
        public Int32 ToInt(Byte[] value, Int32 startIndex) => BitConverter.ToInt32(value, startIndex);
        public Int64 ToLong(Byte[] value, Int32 startIndex) => BitConverter.ToInt64(value, startIndex);
        public Int16 ToShort(Byte[] value, Int32 startIndex) => BitConverter.ToInt16(value, startIndex);
        public UInt64 ToULong(Byte[] value, Int32 startIndex) => BitConverter.ToUInt64(value, startIndex);
        public UInt32 ToUInt(Byte[] value, Int32 startIndex) => BitConverter.ToUInt32(value, startIndex);
        public UInt16 ToUShort(Byte[] value, Int32 startIndex) => BitConverter.ToUInt16(value, startIndex);
        public Double ToDouble(Byte[] value, Int32 startIndex) => BitConverter.ToDouble(value, startIndex);
        /// <summary>
        /// BitConverter.ToBoolean returns true for any nonzero byte.
        /// </summary>
        public Boolean ToBool(Byte[] value, Int32 startIndex) => BitConverter.ToBoolean(value, startIndex);
    }
}
