/*
 * Packs two 4-bit values into one byte, high nibble first, and reads them back through High and
 * Low.
 */
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages
{
    public class TwoNybbles
    {
        public byte Byte { get; private set; }
        public byte High => (byte) (Byte >> 4);
        public byte Low => (byte) (Byte & 0x0F);

        private TwoNybbles(byte high, byte low)
        {
            // Only the low four bits of each value survive: low is masked, and the upper bits of
            // high shift out of the byte. High 3 and low 5 give 0x35.
            Byte = (byte) ((high << 4) | (low & 0x0F));
        }

        public static TwoNybbles FromBytes(byte high, byte low)
        {
            return new TwoNybbles(high, low);
        }

        public static TwoNybbles FromInts(int high, int low)
        {
            // Only the low byte of each int is passed on, so 19 and 5 also give 0x35.
            return new TwoNybbles(BitConverter.GetBytes(high).ReverseIfBigEndian().First(),
                BitConverter.GetBytes(low).ReverseIfBigEndian().First());
        }
    }
}
