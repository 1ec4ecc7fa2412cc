/*
 * Payload of a type 5 datagram: the 8 ASCII TLC characters, the payload type, the origin timestamp
 * bytes in reversed order, then the PER-encoded SPATEM.
 */
using System;
using System.Linq;
using Unosquare.Swan;
namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    [Serializable]
    public class PayloadWithTLC
    {
        public TLCIdentifier TLC { get; set; }
        public byte PayloadType { get; set; }
        public long OriginUTCTimestamp { get; set; }
        public byte[] Payload { get; set; }

        public byte[] ToByteArray()
        {
            return TLC.ToByteArray().Concat(this.PayloadType.ToBytes()).ToArray().Concat(this.OriginUTCTimestamp.ToBytes().Reverse()).ToArray().Concat(this.Payload).ToArray();
        }
    }
}
