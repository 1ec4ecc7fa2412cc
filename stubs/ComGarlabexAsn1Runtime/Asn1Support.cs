// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): tags, holders, decoder
// interfaces and helpers the generated types name.
using System;
using System.Collections;
using System.Xml;

namespace Com.Garlabex.Asn1.Runtime
{
    /// <summary>A BER tag: class, form and number.</summary>
    [Serializable]
    public class Asn1Tag
    {
        public const short CLASS_UNIV = 0;
        public const short CLASS_APPL = 0x40;
        public const short CLASS_CONTEXT = 0x80;
        public const short FORM_PRIM = 0;
        public const short FORM_CONS = 0x20;

        // The same classes and forms under the other spellings the generated types use.
        public const short UNIVERSAL = CLASS_UNIV;
        public const short APPLICATION = CLASS_APPL;
        public const short CONTEXT = CLASS_CONTEXT;
        public const short CONTEXT_CLASS = CLASS_CONTEXT;
        public const short CONTEXT_SPECIFIC = CLASS_CONTEXT;
        public const short CTXT = CLASS_CONTEXT;
        public const short CTX = CLASS_CONTEXT;
        public const short CNTX = CLASS_CONTEXT;
        public const short PRIM = FORM_PRIM;
        public const short PRIMITIVE = FORM_PRIM;
        public const short PC_PRIM = FORM_PRIM;
        public const short CONS = FORM_CONS;
        public const short CONSTRUCTED = FORM_CONS;
        public const short FORM_CONSTRUCTED = FORM_CONS;
        public const int INDEFINITE_LENGTH = Asn1Const.Asn1IndefLen;
        /// <summary>Element index given to the event dispatcher when there is none.</summary>
        public const int UNKNOWN = -1;

        public static readonly Asn1Tag EOC = new Asn1Tag(CLASS_UNIV, FORM_PRIM, 0);
        public static readonly Asn1Tag SEQUENCE = new Asn1Tag(CLASS_UNIV, FORM_CONS, 16);

        public short mClass;
        public short mForm;
        public int mIDCode;

        public Asn1Tag() { }

        public Asn1Tag(short class_, short form, int idCode)
        {
            mClass = class_;
            mForm = form;
            mIDCode = idCode;
        }

        public virtual bool Equals(short class_, short form, int idCode)
        {
            return mClass == class_ && mForm == form && mIDCode == idCode;
        }

        public override bool Equals(object obj)
        {
            Asn1Tag other = obj as Asn1Tag;
            return other != null && Equals(other.mClass, other.mForm, other.mIDCode);
        }

        public override int GetHashCode() { return (mClass << 24) ^ (mForm << 16) ^ mIDCode; }

        public override string ToString() { return "[" + mClass + "," + mForm + "," + mIDCode + "]"; }
    }

    /// <summary>Holds an int the callee sets.</summary>
    public class IntHolder
    {
        public int mValue;
    }

    /// <summary>Types that can decode themselves from an XML reader.</summary>
    public interface Asn1XerDecodeMethod
    {
        void Decode(XmlReader reader, bool asGroup);
    }

    public interface Asn1PerDecoder
    {
        Asn1Type Decode(Asn1PerDecodeBuffer buffer);
    }

    public interface Asn1JsonDecoder
    {
        Asn1Type Decode(Asn1JsonDecodeBuffer buffer);
    }

    public interface Asn1XerDecoder
    {
        Asn1Type Decode(XmlReader reader, bool asGroup);
    }

    public class Asn1XmlUtil
    {
        /// <summary>Reads an element as text (XER decoding, behind the licence check).</summary>
        public static string CaptureElement(XmlReader reader, bool fromStart, bool markNS) { throw Asn1Type.Unlicensed(); }
    }

    public class Asn1Util
    {
        /// <summary>Writes text over sb from start to end.</summary>
        public static void InsertString(System.Text.StringBuilder sb, int start, int end, string text)
        {
            sb.Remove(start, end - start);
            sb.Insert(start, text);
        }

        public static string ToHexString(byte b)
        {
            return b.ToString("x2");
        }

        public static void ToArray(ICollection list, Array array)
        {
            list.CopyTo(array, 0);
        }
    }

    /// <summary>Characters a restricted character string may hold.</summary>
    [Serializable]
    public abstract class Asn1CharSet
    {
    }

    /// <summary>The PrintableString character set (002's Asn1PrintableString makes one).</summary>
    [Serializable]
    public class AnonymousClassAsn1CharSet : Asn1CharSet
    {
    }

    /// <summary>Base of the time types; Asn1PerTime (002) adds nothing to it.</summary>
    public class Asn1TimeUtil
    {
    }

    /// <summary>OID-IRI values held as text.</summary>
    [Serializable]
    public abstract class Asn1OID_IRI : Asn1CharString
    {
        protected Asn1OID_IRI(short typeCode) : base(typeCode) { }
        protected Asn1OID_IRI(string data, short typeCode) : base(data, typeCode) { }

        protected abstract short GetTagNumber();
        protected abstract Asn1Tag GetTag();
    }
}
