/*
 * Turns a byte count and a bit offset into a total bit count, adding a whole extra byte when the
 * offset is negative.
 */
namespace Com.Garlabex.Asn1.Runtime
{
    public class Asn1PerUtil
    {
        public Asn1PerUtil()
        {
        }

        public static int GetMsgBitCnt( int byteCount, int bitOffset )
        {
            if(bitOffset < 0)
            {
                return (byteCount + 1) * 8;
            }

            // For example, 3 bytes at offset 5 give 24 + (7 - 5) = 26 bits.
            int length = 7 - bitOffset;

            return byteCount * 8 + length;
        }
    }
}
