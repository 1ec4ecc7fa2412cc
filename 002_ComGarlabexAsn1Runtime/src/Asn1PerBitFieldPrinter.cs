using System.Text;
using System.IO;
using System;
namespace Com.Garlabex.Asn1.Runtime
{

    /// <summary>
    /// Tool class used to format bit fields output from a PER message buffer 
    /// into text strings to support encode trace features.
    /// </summary>
    public class Asn1PerBitFieldPrinter
    {
        /// <summary>
        /// Construct a PER bit field printer
        /// </summary>
        /// <param name="perMessageBuffer">PER message buffer.</param>
        /// <param name="encodedMessage">Encoded message.</param>
        public Asn1PerBitFieldPrinter(
            Asn1PerMessageBuffer perMessageBuffer,
            System.IO.Stream encodedMessage)
        {
            mPerMessageBuffer = perMessageBuffer;
            mEncodedMessage = encodedMessage;
            // The first octet is preloaded so that a field starting at bit 0 can be dumped without
            // a prior read; mByteIndex then names the octet held in mCurrOctet.
            mCurrOctet = mEncodedMessage.ReadByte();
            mByteIndex = 0;

            // Reset sizes the buffer to 78 columns; the indexed writes below fail on an empty
            // StringBuilder.
            Reset();
        }

        /// <summary>
        /// Print message bit field contents to a stream.
        /// </summary>
        /// <param name="outs">Output storage stream.</param>
        /// <param name="varName">Variable name (top-level name).</param>
        public virtual void Print(StreamWriter outs, String varName)
        {
            /* Walk through the bit field list. Each field is dumped up to the
             * bit offset of the next field in the list (or zero for the last one).
             */
            System.Collections.IEnumerator fieldListIter = mPerMessageBuffer.TraceHandler.BitFieldList.Iterator();
            // An empty field list leaves curBitField null, so nothing is printed.
            Asn1PerBitField curBitField = fieldListIter.MoveNext() ? (Asn1PerBitField)fieldListIter.Current : null;
            Asn1PerBitField nextBitField = null;
            int bitOffset;

            while (curBitField != null)
            {
                if (fieldListIter.MoveNext())
                {
                    nextBitField = (Asn1PerBitField)fieldListIter.Current;
                }
                else
                {
                    nextBitField = null;
                }

                // A zero offset for the last field makes the padding loop in HexDumpBitRange do
                // nothing.
                bitOffset = (nextBitField == null) ? 0 : nextBitField.BitOffset;

                HexDumpBitRange(outs, varName, curBitField, bitOffset);

                /* separate entries with blank line */
                outs.WriteLine(String.Empty);

                curBitField = nextBitField;
            }
        }


        /*
         * Transfer the current bit into the format buffer. If the bit value
         * is negative, it represents a padding bit and is shown as 'x'.
         */
        private void TransferCurrentBit(StreamWriter outs, int currBitVal)
        {
            // Each octet takes 8 bit characters plus one separator, so octet 2, bit 3 lands at
            // column 2*9+3 = 21; four octets fill columns 0-35.
            int fmtBufferIdx = mFmtAscCharIdx * 9 + mFmtBitCharIdx;

            /* Will be negative if we're writing padding bits */
            if (currBitVal > 0)
            {
                mFormatBuffer[fmtBufferIdx] = '1';
            }
            else if (currBitVal < 0)
            {
                mFormatBuffer[fmtBufferIdx] = 'x';
            }
            else
            {
                mFormatBuffer[fmtBufferIdx] = '0';
            }

            if (mFmtBitCharIdx >= 7)
            {
                /*
                 * Copy hex octet and ascii value into print buffer
                 */
                Asn1Util.InsertString(
                    mFormatBuffer,
                    mFmtHexCharIdx + 40,
                    mFmtHexCharIdx + 40 + 2,
                    Asn1Util.ToHexString((byte)mCurrOctet));

                char ch;
                // Only printable ASCII from 32 to 126 is shown as itself; any other octet value,
                // including -1 from ReadByte at end of stream, is shown as '.'.
                if ((mCurrOctet >= 32) && (mCurrOctet <= 126))
                {
                    ch = (char)(int)mCurrOctet;
                }
                else
                {
                    ch = '.';
                }
                // The ASCII column starts at 52, one character per octet, so a line holds at most
                // four characters at columns 52-55.
                mFormatBuffer[mFmtAscCharIdx + 52] = ch;

                // A line holds four octets, so the line is written only after the eighth bit of
                // the fourth octet; shorter tails are flushed by HexDumpBitRange.
                if (mFmtAscCharIdx >= 3)
                {
                    /*
                     * Reached the end of the format buffer. Print it out.
                     */
                    outs.WriteLine(mFormatBuffer.ToString());

                    /*
                     * Reset the format buffer
                     */
                    Reset();
                }
                else
                {
                    mFmtBitCharIdx = 0;
                    // Each hex octet takes two characters starting at column 40, so the hex text
                    // runs from 40 to 47 for four octets.
                    mFmtHexCharIdx += 2;
                    mFmtAscCharIdx++;
                }
            }
            else
            {
                mFmtBitCharIdx++;
            }
        }


        /*
         * Hex dump a range of bits in the PER message buffer. The field's own bits
         * start at the bitOffset field of the bitField object. If the bitOffset param
         * lies beyond the end of the field, the intervening bits up to it are dumped
         * as padding as well.
         */
        private void HexDumpBitRange(
            StreamWriter outs,
            String varName,
            Asn1PerBitField bitField,
            int bitOffset)
        {
            int bitCount, bitVal, endByteIdx, bitCharIdx;
            int currBitStart = bitField.BitOffset;
            int currBitEnd = bitField.BitCount;

            /* First print the name of the field */
            outs.WriteLine(varName + "->" + bitField.Name);

            /* Erase leftover output from any prior bit fields */
            int fmtBufferIdx = mFmtAscCharIdx * 9 + mFmtBitCharIdx;
            bitCharIdx = 0;
            int bitCharCount = 0;
            // Columns already used on a continued line are overwritten with dashes so bits from
            // the previous field are not shown again; every ninth column is kept as a space
            // separator.
            for (int i = 0; i < fmtBufferIdx; i++)
            {
                if (bitCharCount == 8)
                {
                    mFormatBuffer[i] = ' ';
                    bitCharCount = 0;
                }
                else
                {
                    mFormatBuffer[i] = '-';
                    bitCharCount++;
                }
            }
            for (int i = 0; i < mFmtHexCharIdx; i++)
            {
                mFormatBuffer[i + 40] = '-';
            }
            for (int i = 0; i < mFmtAscCharIdx; i++)
            {
                mFormatBuffer[i + 52] = '-';
            }

            /* Next read up to the first octet that contains data for this field.
             */
            endByteIdx = currBitStart / 8;
            // Bits are taken from the most significant end, so bit offset 13 gives octet 1 and
            // mask 1 << (7 - 5) = 4.
            bitCharIdx = (7 - (currBitStart % 8));
            bitVal = 1 << bitCharIdx;
            // The stream only moves forward, so a field must not start in an octet before the one
            // already read; fields are assumed to be listed in increasing offset order.
            while (mByteIndex < endByteIdx)
            {
                /* Read the next octet */
                mCurrOctet = mEncodedMessage.ReadByte();
                mByteIndex++;
            }

            /*
             * OK, we're at the start of the range of interest. Transfer bits from the
             * octet read in the code above to our format buffer.
             */
            for (int i = 0; i < currBitEnd; i++)
            {
                if ((mCurrOctet & bitVal) == 0)
                    bitCount = 0;
                else
                    bitCount = 1;
                TransferCurrentBit(outs, bitCount);

                // After the lowest bit the next octet is read and the mask goes back to the top
                // bit 128.
                if ((bitVal = bitVal >> 1) == 0)
                {
                    /* Read the next octet */
                    mCurrOctet = mEncodedMessage.ReadByte();
                    mByteIndex++;
                    bitVal = 128;
                }

                currBitStart++;
            }

            /* If there are "nested" bit fields that occur before this field is fully
             * encoded (e.g. extension fields), need to hex dump the intervening bits
             * too.
             */
            for (; currBitStart < bitOffset; currBitStart++)
            {
                // Bits between the end of this field and the start of the next are shown as 'x';
                // this depends on currBitStart having been moved forward once per bit above.
                TransferCurrentBit(outs, -1);
            }

            /* If bit field terminates midway through an octet, hex dump remaining
             * bits.
             */
            if ((mFmtBitCharIdx > 0) || (mFmtAscCharIdx > 0))
            {
                bitCharIdx = mFmtBitCharIdx;
                for (int octetCnt = mFmtAscCharIdx; octetCnt < 4; octetCnt++)
                {
                    for (; bitCharIdx < 8; bitCharIdx++)
                    {
                        mFormatBuffer[(octetCnt * 9) + bitCharIdx] = '-';
                    }
                    mFormatBuffer[octetCnt + 52] = '-';
                    bitCharIdx = 0;
                }

                /* Print out whatever's left */
                for (int i = mFmtHexCharIdx; i < 8; i++)
                {
                    mFormatBuffer[i + 40] = '-';
                }

                outs.WriteLine(mFormatBuffer.ToString());
            }
        }


        /**
         * Reset the format buffer
         */
        private void Reset()
        {
            // Setting Length to 78 both grows an empty buffer and cuts a longer one before every
            // column is blanked.
            mFormatBuffer.Length = (78);
            for (int i = 0; i < 78; i++)
            {
                mFormatBuffer[i] = ' ';
            }

            mFmtBitCharIdx = 0;
            mFmtHexCharIdx = 0;
            mFmtAscCharIdx = 0;
        }


        protected internal int mBitMask;
        protected internal int mByteIndex;
        protected internal int mCurrOctet;
        protected internal int mFmtBitCharIdx;
        protected internal int mFmtHexCharIdx;
        protected internal int mFmtAscCharIdx;
        protected internal StringBuilder mFormatBuffer = new StringBuilder();
        protected internal Stream mEncodedMessage;
        protected internal Asn1PerMessageBuffer mPerMessageBuffer;
    }
}
