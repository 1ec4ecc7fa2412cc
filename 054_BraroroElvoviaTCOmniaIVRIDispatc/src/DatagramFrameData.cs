/*
 * Body of a frame: one type byte (1 for the token, 5 for SPAT) followed by the payload bytes.
 */
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    [Serializable]
    public class DatagramFrameData
    {
        public byte DatagramType { get; set; }
        public byte[] Data { get; set; }

        public byte[] ToByteArray()
        {
            return (new byte[] { this.DatagramType }).Concat(this.Data).ToArray();
        }
    }
}
