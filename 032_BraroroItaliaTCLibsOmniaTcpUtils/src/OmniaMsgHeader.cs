/*
 * Encodes and decodes the 18-byte header of an OmniaTcp message: little-endian 32-bit sender and
 * address ids at offsets 0 and 4, four type and class bytes at 8 to 11, and a six-byte timestamp
 * at 12 to 17. FromByteArray fills the properties from a received buffer, and ToByteArray writes
 * them into the reused byteArrayData buffer. Both go through the static byte helpers and are
 * virtual, so derived types can handle the bytes after the header.
 */
using System;

namespace Braroro.Italia.TC.Libs.OmniaTcp.Utils
{
    public abstract class OmniaMsgHeader
    {
        public const Int32 iHeadSize = 18;

        public DateTime Timestamp { get; set; } = DateTime.Now;
        public Int32 IdSender { get; set; }
        public Int32 IdAddress { get; set; }
        public byte BSenderType { get; set; }
        public byte BAddressType { get; set; }
        public byte BClass { get; set; }
        public byte BType { get; set; }

        /// <summary>
        /// Each ToByteArray call returns this same array, so the bytes a caller holds are
        /// overwritten by the next call.
        /// </summary>
        protected byte[] byteArrayData = new byte[50];

        /// <summary>
        /// Codes that are not listed, such as 1, give "Unknown Type".
        /// </summary>
        public static string ObjectTypeName(byte objectType)
        {
            switch (objectType)
            {
                case 0:
                    return "Centre";
                case 2:
                    return "Roadside Unit";
                case 3:
                    return "Controller";
                case 12:
                    return "Detection Unit";
                case 17:
                    return "Parking House";
                default:
                    return "Unknown Type";
            }
        }

        /// <summary>
        /// Year is stored modulo 100, so 2024 becomes 24 and any century is lost; milliseconds are
        /// dropped.
        /// </summary>
        public static void PutTimestamp (byte []vBody, int iPos, DateTime t)
        {
            vBody.SetValue((byte)(t.Year % 100), iPos++);
            vBody.SetValue((byte)t.Month, iPos++);
            vBody.SetValue((byte)t.Day, iPos++);
            vBody.SetValue((byte)t.Hour, iPos++);
            vBody.SetValue((byte)t.Minute, iPos++);
            vBody.SetValue((byte)t.Second, iPos++);
        }

        public static DateTime? GetTimestamp(byte[] vBody, int iPos)
        {
            DateTime time = DateTime.Now;
            try
            {
                time = new DateTime(2000 + vBody[iPos], vBody[iPos + 1], vBody[iPos + 2],
                                    vBody[iPos + 3], vBody[iPos + 4], vBody[iPos + 5]);
            }
            catch (Exception)
            {
                // Field values that form no valid date, such as month 0, make the constructor
                // throw, and that case returns null.
                return null;
            }
            return time;
        }

        /// <summary>
        /// Low byte first, so 0x01020304 is written as 04 03 02 01.
        /// </summary>
        public static void IntToByteArray(byte[] vBody, int iPos, Int32 iValue)
        {
            vBody.SetValue((byte)iValue, iPos++);
            vBody.SetValue((byte)(iValue >> 8), iPos++);
            vBody.SetValue((byte)(iValue >> 16), iPos++);
            vBody.SetValue((byte)(iValue >> 24), iPos++);
        }

        public static Int32 ByteArrayToInt (byte []vBody, int iPos)
        {
            // A top byte of 0x80 or more shifts into the sign bit, so the result is negative,
            // matching what IntToByteArray wrote.
            return (((((vBody[iPos + 3] << 8) + vBody[iPos + 2]) << 8) + vBody[iPos + 1]) << 8) + vBody[iPos];
        }

        public static void ShortToByteArray(byte[] vBody, int iPos, Int16 iValue)
        {
            vBody.SetValue((byte)iValue, iPos++);
            vBody.SetValue((byte)(iValue >> 8), iPos++);
        }

        public static Int16 ByteArrayToShort(byte[] vBody, int iPos)
        {
            // Bytes FF 7F give 0x7FFF, which is 32767; a second byte of 0x80 or more gives a
            // negative value after the cast.
            return (Int16)((vBody[iPos + 1] << 8) + vBody[iPos]);
        }

        public static UInt16 ByteArrayToUShort(byte[] vBody, int iPos)
        {
            return (UInt16)((vBody[iPos + 1] << 8) + vBody[iPos]);
        }

        /// <summary>
        /// Virtual method to convert data portion of an OmniaTcp message
        /// into its type-specific OmniaMsg object.
        /// Returns 0 if OK, else a negative error code
        /// </summary>
        /// <param name="vMsg">Byte array with the message data</param>
        /// <returns>0 if successful, else a negative error code</returns>
        public virtual int FromByteArray (byte []vMsg, int iLen)
        {
            // Returns -1 when the length is shorter than the header or claims more bytes than the
            // array holds.
            if (iHeadSize > iLen || iLen > vMsg.Length)
                return -1;

            IdSender = ByteArrayToInt(vMsg, 0);
            IdAddress = ByteArrayToInt(vMsg, 4);
            BSenderType = vMsg[8];
            BAddressType = vMsg[9];
            BClass = vMsg[10];
            BType = vMsg[11];
            try
            {
                Timestamp = new DateTime(2000 + vMsg[12], vMsg[13], vMsg[14], vMsg[15], vMsg[16], vMsg[17]);
            }
            catch (Exception)
            {
                // The ids and type bytes are already assigned when an invalid date returns -2.
                return -2;
            }

            return 0;
        }

        /// <summary>
        /// Virtual method to convert an OmniaTcp message into its data array
        /// Each type-specific implementation must provide the bytes of its type
        /// and return the byte array
        /// </summary>
        /// <returns>The data portion of the message corresponding to object type</returns>
        protected virtual byte[] ToByteArray()
        {
            // Offsets mirror FromByteArray, so a header written here reads back the same, except
            // for the century and sub-second time. Bytes from 18 on are left for derived types.
            IntToByteArray(byteArrayData, 0, IdSender);
            IntToByteArray(byteArrayData, 4, IdAddress);
            byteArrayData.SetValue (BSenderType, 8);
            byteArrayData.SetValue (BAddressType, 9);
            byteArrayData.SetValue (BClass, 10);
            byteArrayData.SetValue(BType, 11);

            PutTimestamp(byteArrayData, 12, Timestamp);
            return byteArrayData;
        }
    }
}
