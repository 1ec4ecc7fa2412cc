/*
 * Holds an ASN.1 INTEGER that must lie in 0 to 15, and enforces that range around each encoding
 * the base class offers. For BER, JSON and XER the inherited coder does the work. The range test
 * runs after decoding or before encoding, and a value outside it throws Asn1ConsVioException. For
 * PER the bounds are passed to the base coder instead. XML input enters through DecodeDocument,
 * which positions the reader and hands off to Decode(XmlReader, bool).
 */
namespace braroro.elvovia.its.etsi.ts {

using System;
using System.Xml;
using Asn1Boolean = Com.Garlabex.Asn1.Runtime.Asn1Boolean;
using Asn1ObjectIdentifier = Com.Garlabex.Asn1.Runtime.Asn1ObjectIdentifier;
using Asn1SetValueConstraint = Com.Garlabex.Asn1.Runtime.Asn1SetValueConstraint;
using Asn1IntRange = Com.Garlabex.Asn1.Runtime.Asn1IntRange;
using Asn1ReverseInt32Range = Com.Garlabex.Asn1.Runtime.Asn1ReverseInt32Range;
using Asn1BigIntegerRange = Com.Garlabex.Asn1.Runtime.Asn1BigIntegerRange;
using Asn1SemiConsInteger = Com.Garlabex.Asn1.Runtime.Asn1SemiConsInteger;
using Asn1BitString = Com.Garlabex.Asn1.Runtime.Asn1BitString;
using Asn1OpenType = Com.Garlabex.Asn1.Runtime.Asn1OpenType;
using Asn1UniversalString = Com.Garlabex.Asn1.Runtime.Asn1UniversalString;
using Asn1Integer = Com.Garlabex.Asn1.Runtime.Asn1Integer;
using Asn1Null = Com.Garlabex.Asn1.Runtime.Asn1Null;
using Asn1Choice = Com.Garlabex.Asn1.Runtime.Asn1Choice;
using Asn1OctetString = Com.Garlabex.Asn1.Runtime.Asn1OctetString;
using Asn1CStringConstraint = Com.Garlabex.Asn1.Runtime.Asn1CStringConstraint;
using Asn1IntegerRange = Com.Garlabex.Asn1.Runtime.Asn1IntegerRange;
using Asn1NativeInteger = Com.Garlabex.Asn1.Runtime.Asn1NativeInteger;
using Asn1SequenceOfConstraint = Com.Garlabex.Asn1.Runtime.Asn1SequenceOfConstraint;
using Asn1TopLevelPDU = Com.Garlabex.Asn1.Runtime.Asn1TopLevelPDU;
using Asn1EmbeddedPDVType = Com.Garlabex.Asn1.Runtime.Asn1EmbeddedPDVType;
using Asn1GeneralString = Com.Garlabex.Asn1.Runtime.Asn1GeneralString;
using Asn1IA5String = Com.Garlabex.Asn1.Runtime.Asn1IA5String;
using Asn1PrintableString = Com.Garlabex.Asn1.Runtime.Asn1PrintableString;
using Asn1SequenceOfConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1SequenceOfConstraintRemover;
using Asn1BigInteger = Com.Garlabex.Asn1.Runtime.Asn1BigInteger;
using Asn1SequenceOf = Com.Garlabex.Asn1.Runtime.Asn1SequenceOf;
using Asn1PERVisibleString = Com.Garlabex.Asn1.Runtime.Asn1PERVisibleString;
using Asn1ObjectClass = Com.Garlabex.Asn1.Runtime.Asn1ObjectClass;
using Asn1PrefilledOpenType = Com.Garlabex.Asn1.Runtime.Asn1PrefilledOpenType;
using Asn1XerDecodeMethod = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod;
using Asn1VisibleString = Com.Garlabex.Asn1.Runtime.Asn1VisibleString;
using Asn1Universal = Com.Garlabex.Asn1.Runtime.Asn1Universal;
using Asn1Value = Com.Garlabex.Asn1.Runtime.Asn1Value;
using Asn1ByteBasedConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1ByteBasedConstraintRemover;
using Asn1Extension = Com.Garlabex.Asn1.Runtime.Asn1Extension;
using Asn1VisibleStringHandler = Com.Garlabex.Asn1.Runtime.Asn1VisibleStringHandler;
using Asn1CharBasedConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1CharBasedConstraintRemover;
using Asn1ConsVioException = Com.Garlabex.Asn1.Runtime.Asn1ConsVioException;
using Asn1GeneralString64 = Com.Garlabex.Asn1.Runtime.Asn1GeneralString64;
using Asn1BitStringConstraintRemover = Com.Garlabex.Asn1.Runtime.Asn1BitStringConstraintRemover;
using Asn1Exception = Com.Garlabex.Asn1.Runtime.Asn1Exception;

public class ApproachID : Asn1Integer, Asn1XerDecodeMethod {


    public string AsnTypeName 
    {
    get {return "ApproachID";}
    }
    /// <summary>
    /// Runs once before the type is first used, passing the _rtkey and _licLocation values of
    /// _DSRCValues to the inherited setters.
    /// </summary>
    static ApproachID() {
        _SetKey2(_DSRCValues._rtkey);
        _SetLicLocation(_DSRCValues._licLocation);
    }

    public ApproachID()
            : base() {
    }

    public ApproachID(long value_)
            : base(value_) {
    }

    /// <summary>
    /// The check runs after the base decode. For an input value such as 16, the bytes are already
    /// consumed and mValue already holds 16 when Asn1ConsVioException is thrown.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        base.Decode(buffer, explicitTagging, implicitLength);
        if(!(mValue >= 0 && mValue <= 15)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    }

    /// <summary>
    /// Testing first means an out-of-range value such as -1 throws before this call writes anything
    /// into the buffer.
    /// </summary>
    public override int Encode(Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        if(!(mValue >= 0 && mValue <= 15)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        return base.Encode(buffer, explicitTagging);
    }

    /// <summary>
    /// As with BER, the JSON text is consumed and mValue is set before the range test can reject
    /// it.
    /// </summary>
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
        base.Decode(buffer);
        if(!(mValue >= 0 && mValue <= 15)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
    }

    /// <summary>
    /// Rejects values outside 0..15 before the base writer emits anything to outstream.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
        if(!(mValue >= 0 && mValue <= 15)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(outstream);
    }

    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {
        // No separate range test here; the bounds 0 and 15 go to the base PER decoder, which reads
        // the value against them.
        base.Decode(buffer, 0L, 15L);
    }

    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {
        // Must keep the same 0..15 bounds as the PER decoder above, so that a value written here
        // reads back unchanged.
        base.Encode(buffer, 0L, 15L);
    }

    public void DecodeDocument(XmlReader reader)
        {
            // Read moves to the first node, and IsStartElement then skips to content, so the
            // document must open with an element or Asn1Exception is thrown.
            reader.Read();
            if (!reader.IsStartElement())
              {
                throw new Asn1Exception("start tag expected");
              }
            Decode(reader, false);
        }

    public void Decode(XmlReader reader, bool asGroup)
        {
            String elemText;

            // Handle value as XML element text
            elemText = reader.ReadElementContentAsString ();
            // ReadElementContentAsString takes the element's whole text and leaves the reader past
            // its end tag; DecodeXER then parses that text into mValue.
            DecodeXER (elemText, null);
            
            // Range test after parsing, matching the BER and JSON decoders, so XML input such as
            // 20 is rejected only after mValue has been set.
            if(!(mValue >= 0 && mValue <= 15)) {
                throw new Asn1ConsVioException("mValue", mValue);
            }
        }

        /// <summary>
        /// Tests the range before the base encoder writes the element under elemName.
        /// </summary>
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, String elemName) {
        if(!(mValue >= 0 && mValue <= 15)) {
            throw new Asn1ConsVioException("mValue", mValue);
        }
        base.Encode(buffer, elemName);
    }

}
}
