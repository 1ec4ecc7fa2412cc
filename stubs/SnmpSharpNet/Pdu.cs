// Stand-in for SnmpSharpNet's Pdu, VbCollection, PduType and SnmpVersion (SnmpSharpNet package,
// not served).
using System.Collections.Generic;

namespace SnmpSharpNet
{
    /// <summary>Values are the BER tag bytes of the PDUs.</summary>
    public enum PduType
    {
        Get = 0xA0,
        GetNext = 0xA1,
        Response = 0xA2,
        Set = 0xA3,
        Trap = 0xA4,
        GetBulk = 0xA5,
        Inform = 0xA6,
        V2Trap = 0xA7,
        Report = 0xA8
    }

    /// <summary>Values are the version numbers SNMP messages carry.</summary>
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3
    }

    public class Vb
    {
        public Vb(Oid oid, AsnType value)
        {
            Oid = oid;
            Value = value;
        }

        public Oid Oid { get; }
        public AsnType Value { get; }
    }

    public class VbCollection : List<Vb>
    {
        public void Add(Oid oid) => Add(new Vb(oid, new Null()));
        public void Add(Oid oid, AsnType value) => Add(new Vb(oid, value));
    }

    public class Pdu
    {
        public PduType Type { get; set; } = PduType.Get;
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        public VbCollection VbList { get; } = new VbCollection();
    }
}
