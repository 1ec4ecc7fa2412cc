/*
 * Wire form of a message sent over the TLS channel: the bytes of each frame, concatenated in array
 * order.
 */
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{

    [Serializable]
    public class Datagram
    {
        public DatagramFrame[] Frames { get; set; }

        public byte[] ToByteArray()
        {
            var byteArray = new byte[0];
            // With Frames null the result is an empty array, so nothing but an empty send follows.
            if (Frames != null)
            {
                foreach (var item in this.Frames)
                {
                    byteArray = byteArray.Concat(item.ToByteArray()).ToArray();
                }
            }
            return byteArray;
        }
    }
}
