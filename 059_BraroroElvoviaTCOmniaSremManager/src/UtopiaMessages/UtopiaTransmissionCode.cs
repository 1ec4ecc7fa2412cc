/*
 * Holds a Utopia transmission code of node, carriage and element, together with its two-byte wire
 * form: the node's low byte, followed by carriage and element packed as nibbles.
 */
using System;
using System.Linq;
using System.Text;

namespace Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages
{
    public class UtopiaTransmissionCode
    {
        public UtopiaTransmissionCode(int node, int carriage, int element)
        {
            Node = node;
            Carriage = carriage;
            Element = element;
            // Node 17, carriage 2 and element 1 give bytes 17 and 0x21; a node above 255 keeps
            // only its low byte.
            Payload = new[]
            {
                BitConverter.GetBytes(node).ReverseIfBigEndian().First(),
                TwoNybbles.FromInts(carriage, element).Byte
            };
        }

        public byte[] Payload { get; private set; }
        public int Node { get; private set; }
        public int Carriage { get; private set; }
        public int Element { get; private set; }
    }
}
