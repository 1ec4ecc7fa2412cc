// Stand-in for the SnmpSharpNet value types (SnmpSharpNet package, not served): each value knows
// its BER tag and how to write and read itself through System.Formats.Asn1.
using System;
using System.Formats.Asn1;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SnmpSharpNet
{
    public abstract class AsnType
    {
        /// <summary>BER tag byte of the value, as SNMP writes it (0x02 Integer, 0x41 Counter32...).</summary>
        public byte Type { get; protected set; }

        internal abstract void Encode(AsnWriter writer);

        /// <summary>
        /// A type this decoder does not know, Opaque included, comes back as an OctetString holding
        /// the whole encoding, tag and length bytes included, whereas SnmpSharpNet has its own
        /// Opaque class for that tag.
        /// </summary>
        internal static AsnType Decode(AsnReader reader)
        {
            var tag = reader.PeekTag();
            if (tag.TagClass == TagClass.Universal)
            {
                switch ((UniversalTagNumber)tag.TagValue)
                {
                    case UniversalTagNumber.Integer: return new Integer32((int)reader.ReadInteger());
                    case UniversalTagNumber.OctetString: return new OctetString(reader.ReadOctetString());
                    case UniversalTagNumber.ObjectIdentifier: return new Oid(reader.ReadObjectIdentifier());
                    case UniversalTagNumber.Null: reader.ReadNull(); return new Null();
                }
            }
            else if (tag.TagClass == TagClass.Application)
            {
                switch (tag.TagValue)
                {
                    case 0: return new IpAddress(reader.ReadOctetString(tag));
                    case 1: return new Counter32((uint)ReadUnsigned(reader, tag));
                    case 2: return new Gauge32((uint)ReadUnsigned(reader, tag));
                    case 3: return new TimeTicks((uint)ReadUnsigned(reader, tag));
                    case 6: return new Counter64((ulong)ReadUnsigned(reader, tag));
                }
            }
            else if (tag.TagClass == TagClass.ContextSpecific && tag.TagValue <= 2)
            {
                reader.ReadNull(tag);
                return new V2Error((byte)(0x80 | tag.TagValue));
            }
            // Opaque and any other type: kept as raw bytes.
            return new OctetString(reader.ReadEncodedValue().ToArray());
        }

        /// <summary>Unsigned application types: some agents drop the sign byte, so read the bytes unsigned.</summary>
        private static BigInteger ReadUnsigned(AsnReader reader, Asn1Tag tag) =>
            new BigInteger(reader.ReadIntegerBytes(tag).Span, isUnsigned: true, isBigEndian: true);
    }

    public class Integer32 : AsnType
    {
        public Integer32(int value) { Type = 0x02; Value = value; }
        public int Value { get; }
        internal override void Encode(AsnWriter writer) => writer.WriteInteger(Value);
        public override string ToString() => Value.ToString();
    }

    public class OctetString : AsnType
    {
        public OctetString(byte[] value) { Type = 0x04; Value = value; }
        public byte[] Value { get; }
        internal override void Encode(AsnWriter writer) => writer.WriteOctetString(Value, Tag);
        protected virtual Asn1Tag? Tag => null;

        /// <summary>Text when every byte is printable, else the bytes in hex.</summary>
        public override string ToString() =>
            Value.All(b => b >= 0x20 && b < 0x7F || b == '\r' || b == '\n' || b == '\t')
                ? Encoding.ASCII.GetString(Value) : Convert.ToHexString(Value);
    }

    public class IpAddress : OctetString
    {
        public IpAddress(byte[] value) : base(value) { Type = 0x40; }
        protected override Asn1Tag? Tag => new Asn1Tag(TagClass.Application, 0);
        public override string ToString() => new System.Net.IPAddress(Value).ToString();
    }

    public class UInteger32 : AsnType
    {
        protected UInteger32(byte type, uint value) { Type = type; Value = value; }
        public uint Value { get; }
        internal override void Encode(AsnWriter writer) => writer.WriteInteger((ulong)Value, new Asn1Tag(TagClass.Application, Type & 0x1F));
        public override string ToString() => Value.ToString();
    }

    public class Counter32 : UInteger32
    {
        public Counter32(uint value) : base(0x41, value) { }
    }

    public class Gauge32 : UInteger32
    {
        public Gauge32(uint value) : base(0x42, value) { }
    }

    public class TimeTicks : UInteger32
    {
        public TimeTicks(uint value) : base(0x43, value) { }
    }

    public class Counter64 : AsnType
    {
        public Counter64(ulong value) { Type = 0x46; Value = value; }
        public ulong Value { get; }
        internal override void Encode(AsnWriter writer) => writer.WriteInteger(Value, new Asn1Tag(TagClass.Application, 6));
        public override string ToString() => Value.ToString();
    }

    public class Null : AsnType
    {
        public Null() { Type = 0x05; }
        internal override void Encode(AsnWriter writer) => writer.WriteNull();
        public override string ToString() => "Null";
    }

    /// <summary>SNMPv2 exception value: 0x80 noSuchObject, 0x81 noSuchInstance, 0x82 endOfMibView.</summary>
    public class V2Error : AsnType
    {
        public V2Error(byte type) { Type = type; }
        internal override void Encode(AsnWriter writer) => writer.WriteNull(new Asn1Tag(TagClass.ContextSpecific, Type & 0x1F));
        public override string ToString() => Type switch { 0x80 => "noSuchObject", 0x81 => "noSuchInstance", _ => "endOfMibView" };
    }

    public class Oid : AsnType, IEquatable<Oid>
    {
        private readonly string value;

        /// <summary>
        /// The OID is kept as trimmed text and not parsed, so a malformed value fails only when it
        /// is encoded, and equality compares the text; SnmpSharpNet parses the string into numeric
        /// parts when it is constructed.
        /// </summary>
        public Oid(string value)
        {
            Type = 0x06;
            this.value = value.Trim().TrimStart('.');
        }

        internal override void Encode(AsnWriter writer) => writer.WriteObjectIdentifier(value);

        /// <summary>True when the other OID lies below this one.</summary>
        public bool IsRootOf(Oid other) => other.value.StartsWith(value + ".", StringComparison.Ordinal);

        public bool Equals(Oid other) => other != null && other.value == value;
        public override bool Equals(object obj) => Equals(obj as Oid);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value;
    }
}
