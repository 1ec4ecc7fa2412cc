// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): runtime types the
// generated files only name in using aliases; nothing calls a member of them.
namespace Com.Garlabex.Asn1.Runtime
{
    public class Asn1BigInteger { }
    public class Asn1BigIntegerRange { }
    public class Asn1BitStringConstraintRemover { }
    public class Asn1ByteBasedConstraintRemover { }
    public class Asn1CStringConstraint { }
    public class Asn1CharBasedConstraintRemover { }
    public class Asn1EmbeddedPDVType { }
    public class Asn1Extension { }
    public class Asn1GeneralString { }
    public class Asn1GeneralString64 { }
    public class Asn1IntRange { }
    public class Asn1IntegerRange { }
    public class Asn1NativeInteger { }
    public class Asn1ObjectClass { }
    public class Asn1ObjectIdentifier { }
    public class Asn1PERVisibleString { }
    public class Asn1PrefilledOpenType { }
    public class Asn1ReverseInt32Range { }
    public class Asn1SemiConsInteger { }
    public class Asn1SequenceOf { }
    public class Asn1SequenceOfConstraint { }
    public class Asn1SequenceOfConstraintRemover { }
    public class Asn1SetValueConstraint { }
    public class Asn1TopLevelPDU { }
    public class Asn1Universal { }
    public class Asn1UniversalString { }
    public class Asn1Value { }
    public class Asn1VisibleStringHandler { }
    public class Asn1AbstractString { }
    public class Asn1CharacterString { }
    public class Asn1RestrictedString { }
    public class Asn1Time { }
    public class Asn1JsonDecodeStream { }
    public class Asn1CharOutputStream { }
    public class Asn1ChoiceDecoderInfo { }
    public class Asn1PerChoiceDecoderInfo { }
    public class Asn1XerChoiceDecoderInfo { }
    public class Asn1JsonEncodeBuffer { }
    public class Asn1XerEncodeBuffer { }
    public class Asn1XerDecodeBuffer { public class Asn1XerTag { } }
    public class Asn1OerDecodeBuffer { public class Asn1OerTag { } }
}
