// Stand-in for SnmpSharpNet.SimpleSnmp (SnmpSharpNet package, not served): SNMP v1/v2c requests
// over UDP. Like the real one it returns null on timeout or on an error status.
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSharpNet
{
    public class SimpleSnmp
    {
        private static readonly Random Ids = new Random();
        private readonly string peerName;
        private readonly int peerPort;
        private readonly string community;

        public SimpleSnmp(string peerName, int peerPort, string community)
        {
            this.peerName = peerName;
            this.peerPort = peerPort;
            this.community = community;
        }

        /// <summary>Milliseconds to wait for each reply.</summary>
        public int Timeout { get; set; } = 2000;
        /// <summary>Resends after the first try.</summary>
        public int Retry { get; set; } = 2;
        public int MaxRepetitions { get; set; } = 50;

        public Dictionary<Oid, AsnType> Get(SnmpVersion version, Pdu pdu) => Request(version, pdu, PduType.Get);

        public Dictionary<Oid, AsnType> GetNext(SnmpVersion version, Pdu pdu) => Request(version, pdu, PduType.GetNext);

        public Dictionary<Oid, AsnType> Set(SnmpVersion version, Pdu pdu) => Request(version, pdu, PduType.Set);

        /// <summary>Every value below rootOid, through GetNext (v1) or GetBulk (v2c).</summary>
        public Dictionary<Oid, AsnType> Walk(SnmpVersion version, string rootOid)
        {
            var root = new Oid(rootOid);
            var result = new Dictionary<Oid, AsnType>();
            var last = root;
            while (true)
            {
                var pdu = new Pdu { Type = version == SnmpVersion.Ver1 ? PduType.GetNext : PduType.GetBulk };
                pdu.VbList.Add(last);
                var reply = Send(version, pdu);
                if (reply == null)
                    return null;
                // v1 ends the MIB with noSuchName.
                if (reply.ErrorStatus != 0 || reply.VbList.Count == 0)
                    return result;
                foreach (var vb in reply.VbList)
                {
                    if (vb.Value is V2Error || !root.IsRootOf(vb.Oid))
                        return result;
                    result[vb.Oid] = vb.Value;
                    last = vb.Oid;
                }
            }
        }

        private Dictionary<Oid, AsnType> Request(SnmpVersion version, Pdu pdu, PduType type)
        {
            pdu.Type = type;
            var reply = Send(version, pdu);
            if (reply == null || reply.ErrorStatus != 0)
                return null;
            var result = new Dictionary<Oid, AsnType>();
            foreach (var vb in reply.VbList)
                result[vb.Oid] = vb.Value;
            return result;
        }

        private Pdu Send(SnmpVersion version, Pdu pdu)
        {
            if (version == SnmpVersion.Ver3)
                throw new NotSupportedException("SimpleSnmp supports SNMP version 1 and 2c only.");
            lock (Ids)
                pdu.RequestId = Ids.Next(1, int.MaxValue);
            var request = Encode(version, pdu);
            using var udp = new UdpClient(peerName, peerPort);
            udp.Client.ReceiveTimeout = Timeout;
            for (var attempt = 0; attempt <= Retry; attempt++)
            {
                udp.Send(request, request.Length);
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        var reply = Decode(udp.Receive(ref from));
                        if (reply != null && reply.RequestId == pdu.RequestId)
                            return reply;
                    }
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut)
                {
                }
            }
            return null;
        }

        private byte[] Encode(SnmpVersion version, Pdu pdu)
        {
            var writer = new AsnWriter(AsnEncodingRules.BER);
            using (writer.PushSequence())
            {
                writer.WriteInteger((int)version);
                writer.WriteOctetString(Encoding.ASCII.GetBytes(community));
                using (writer.PushSequence(new Asn1Tag(TagClass.ContextSpecific, (int)pdu.Type & 0x1F, true)))
                {
                    var bulk = pdu.Type == PduType.GetBulk;
                    writer.WriteInteger(pdu.RequestId);
                    // For a GetBulk this integer is non-repeaters, always 0 in this stub because
                    // it has no NonRepeaters setting, unlike SnmpSharpNet's SimpleSnmp, which
                    // sends the value set on it.
                    writer.WriteInteger(0);
                    writer.WriteInteger(bulk ? MaxRepetitions : 0);
                    using (writer.PushSequence())
                    {
                        foreach (var vb in pdu.VbList)
                        {
                            using (writer.PushSequence())
                            {
                                vb.Oid.Encode(writer);
                                vb.Value.Encode(writer);
                            }
                        }
                    }
                }
            }
            return writer.Encode();
        }

        /// <summary>Null for a datagram that is no SNMP response.</summary>
        private static Pdu Decode(byte[] datagram)
        {
            try
            {
                var message = new AsnReader(datagram, AsnEncodingRules.BER).ReadSequence();
                message.ReadInteger();
                message.ReadOctetString();
                var tag = message.PeekTag();
                var data = message.ReadSequence(tag);
                var pdu = new Pdu
                {
                    Type = (PduType)(0xA0 | tag.TagValue),
                    RequestId = (int)data.ReadInteger(),
                    ErrorStatus = (int)data.ReadInteger()
                };
                data.ReadInteger();
                var list = data.ReadSequence();
                while (list.HasData)
                {
                    var vb = list.ReadSequence();
                    pdu.VbList.Add(new Oid(vb.ReadObjectIdentifier()), AsnType.Decode(vb));
                }
                return pdu;
            }
            catch (AsnContentException)
            {
                return null;
            }
        }
    }
}
