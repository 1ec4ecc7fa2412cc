// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): the BER indefinite length
// (-9999), under each spelling the generated types use.
namespace Com.Garlabex.Asn1.Runtime
{
    public class Asn1Const
    {
        public const int Asn1IndefLen = -9999;
        public const int __ASN1_INDEFINITE_LEN__ = Asn1IndefLen;
        public const int ASN1_INDEFINITE_LENGTH = Asn1IndefLen;
        public const int INDEFINITE_LENGTH = Asn1IndefLen;
    }

    public class Asn1Constants
    {
        public const int ASN1_INDEFINITE_LEN = Asn1Const.Asn1IndefLen;
    }

    public class Asn1BerConstants
    {
        public const int ASN1_INDEFINITE_LENGTH = Asn1Const.Asn1IndefLen;
    }

    public class Asn1Length
    {
        public const int INDEFINITE = Asn1Const.Asn1IndefLen;
    }

    public class Asn1Status
    {
        public const int INDEFLEN = Asn1Const.Asn1IndefLen;
    }

    /// <summary>JSON punctuation.</summary>
    public class Asn1Json
    {
        public const char L_BRACE = '{';
        public const char R_BRACE = '}';
        public const char COMMA = ',';
        public const char COLON = ':';
        public const char QUOTE = '"';
        public const string QCOLON = "\":";
    }
}
