// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): the base of every ASN.1
// value, and the licence registration the generated types make from their static constructors.
using System;
using System.IO;

namespace Com.Garlabex.Asn1.Runtime
{
    /// <summary>
    /// Base of every ASN.1 value. The codec entry points exist so the generated types can override
    /// them; they are reached only with a buffer, and no buffer is made without a licence.
    /// </summary>
    [Serializable]
    public abstract class Asn1Type
    {
        public const int Asn1IndefLen = Asn1Const.Asn1IndefLen;
        public const int INDEFINITE = Asn1IndefLen;
        public const int INDEFINITE_LEN = Asn1IndefLen;
        public const int INDEFINITE_LENGTH = Asn1IndefLen;
        public const int INFINITE_LENGTH = Asn1IndefLen;
        public const int Indefinite = Asn1IndefLen;
        public const int Indefinite_Length = Asn1IndefLen;
        public const int LENGTH_INDEF = Asn1IndefLen;
        public const int INDEFLEN = Asn1IndefLen;
        public const short PRIMITIVE = Asn1Tag.FORM_PRIM;
        public const short CONSTRUCTED = Asn1Tag.FORM_CONS;
        public const short CONTEXT_CLASS = Asn1Tag.CLASS_CONTEXT;
        public const short CONTEXT_SPECIFIC = Asn1Tag.CLASS_CONTEXT;
        public const short CTXT = Asn1Tag.CLASS_CONTEXT;
        public const short ENUM = 10;

        private static byte[] _key;
        private static string _licLocation;

        public static void _SetKey2(byte[] key)
        {
            _key = key;
        }

        public static void _SetLicLocation(string location)
        {
            _licLocation = location;
        }

        /// <summary>
        /// Licence check of every encode and decode buffer. The stand-in holds no licence verifier,
        /// so no key and no licence file counts as valid: the check always refuses.
        /// </summary>
        internal static void CheckLicense()
        {
            throw Unlicensed();
        }

        public virtual void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) { throw Unlicensed(); }
        public virtual int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) { throw Unlicensed(); }
        public virtual void Encode(Asn1BerOutputStream outs, bool explicitTagging) { throw Unlicensed(); }
        public virtual void Decode(Asn1PerDecodeBuffer buffer) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer) { throw Unlicensed(); }
        public virtual void Decode(Asn1JsonDecodeBuffer buffer) { throw Unlicensed(); }
        public virtual void Encode(Asn1JsonOutputStream outstream) { throw Unlicensed(); }
        public virtual void Encode(Asn1XerEncoder buffer, string elemName = null) { throw Unlicensed(); }

        /// <summary>Sets the value from XER text (XER decoding, behind the licence check).</summary>
        public virtual void DecodeXER(string text, string attributes = null, bool asAttribute = false) { throw Unlicensed(); }

        /// <summary>Matches a tag in a BER buffer (behind the licence check).</summary>
        public static int MatchTag(Asn1BerDecodeBuffer buffer, Asn1Tag tag) { throw Unlicensed(); }
        public static int MatchTag(Asn1BerDecodeBuffer buffer, short tagClass, short tagForm, int tagIdCode) { throw Unlicensed(); }

        /// <summary>The buffer state of the codec call in progress (behind the licence check).</summary>
        protected Asn1BufferContext Context { get { throw Unlicensed(); } }

        internal static Exception Unlicensed()
        {
            return new Asn1LicenseException(_key, _licLocation);
        }

        public virtual string AsnTypeName { get { return GetType().Name; } }

        /// <summary>Writes the value as "name = value" at the given level.</summary>
        public virtual void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " = " + ToString());
        }

        public void Indent(TextWriter _out, int _level)
        {
            for (int i = 0; i < _level * 3; i++)
                _out.Write(' ');
        }
    }

    /// <summary>Thrown by every encode and decode buffer: no valid licence is present.</summary>
    [Serializable]
    public class Asn1LicenseException : Asn1Exception
    {
        public Asn1LicenseException(byte[] key, string location)
            : base("ASN.1 runtime licence not valid (key " + (key == null ? "none" : key.Length + " bytes")
                + ", licence location " + (location ?? "none") + ")")
        {
        }
    }
}
