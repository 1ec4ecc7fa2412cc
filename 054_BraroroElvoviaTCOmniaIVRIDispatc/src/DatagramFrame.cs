/*
 * One frame of the wire format: the fixed two-byte prefix 0xAA 0xBB, a size field, then the
 * DatagramFrameData bytes.
 */
using System;
using System.Linq;
using Unosquare.Swan;
namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    [Serializable]
    public class DatagramFrame
    {
        public byte[] Prefix
        {
            get
            {
                return new byte[] { 0xAA, 0xBB };
            }
        }
    
        public ushort DataSize
        {
            get
            {
                if (this.Data != null)
                {
                    // The size covers the type byte plus payload, so a 10-byte payload gives 11;
                    // lengths above 65535 wrap to their low 16 bits.
                    return (ushort)this.Data.ToByteArray().Length; 
                }
                return 0;
            }
        }
        public DatagramFrameData Data { get; set; }

        public byte[] ToByteArray()
        {
            // The size bytes are appended in reversed order between the prefix and the data.
            return this.Prefix.Concat(this.DataSize.ToBytes().Reverse()).ToArray().Concat(Data.ToByteArray()).ToArray();
        }

    }

}
