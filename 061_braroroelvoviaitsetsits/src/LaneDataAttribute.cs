/*
 * Holds one choice out of a set of lane attributes and converts it to and from BER, JSON, PER and
 * XML/XER. The choices are a path end-point angle, three roadway crown angles, a merge/diverge
 * angle, a speed-limit list, regional data, or any unrecognised extension. The pair
 * choiceID/element is the shared state: setters and decoders store a value together with its id,
 * and every encoder switches on choiceID and casts element to the type that id implies. Decoders
 * and encoders call StartElement/EndElement on the context's event dispatcher around each
 * alternative. Unknown BER tags, JSON keys and XML element names are kept as extension data under
 * _EXTELEM1, while an out-of-range PER root index throws.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

/// <summary>
/// Choice ids run 1–7 for the root alternatives and 8 for the extension; the numbering must match
/// the encoders, since PER writes choiceID - 1 as the root index and treats any id above 7 as an
/// extension.
/// </summary>
public class LaneDataAttribute : Asn1Choice, Asn1XerDecodeMethod {
    /// <summary>
    /// Ids 1–7 map in order to BER context tags 0–6 and PER indexes 0–6, so reordering or
    /// renumbering them changes the wire format. _EXTELEM1 is the one id used for every extension
    /// value.
    /// </summary>
    public const byte _PATHENDPOINTANGLE = 1;
	public const byte _LANECROWNPOINTCENTER = 2;
	public const byte _LANECROWNPOINTLEFT = 3;
	public const byte _LANECROWNPOINTRIGHT = 4;
	public const byte _LANEANGLE = 5;
	public const byte _SPEEDLIMITS = 6;
	public const byte _REGIONAL = 7;
	public const byte _EXTELEM1 = 8;

    /// <summary>
    /// Fixed ASN.1 type name. XER Encode writes this same name as the outer element when it is
    /// given a null element name.
    /// </summary>
    public string AsnTypeName
    {
        get
        {
            return "LaneDataAttribute";
        }
    }

	/// <summary>
	/// Runs once, before the type is first used. It passes the two _DSRCValues members to the base
	/// class's static setters.
	/// </summary>
	static LaneDataAttribute() {
		_SetKey2(_DSRCValues._rtkey);
		_SetLicLocation(_DSRCValues._licLocation);
	}
    /**
     * Default constructor.  
     */
    public LaneDataAttribute
    ()
    {
    }

    /// <summary>
    /// The element must be of the type that choiceId_ implies, because every encoder casts element
    /// to that type and fails on a mismatch.
    /// </summary>
    public LaneDataAttribute(byte choiceId_, Asn1Type element_)
    {
       SetElement(choiceId_, element_);
    }
    

    /// <summary>
    /// Gives the element name for the current choiceID, used in dispatcher events and in Print. The
    /// extension id yields "...", and any id outside 1–8 yields "UNDEFINED".
    /// </summary>
    public override string ElemName
    {
        get
        {
            switch (choiceID)
            {
                case _PATHENDPOINTANGLE:
                    return "pathEndPointAngle";
                case _LANECROWNPOINTCENTER:
                    return "laneCrownPointCenter";
                case _LANECROWNPOINTLEFT:
                    return "laneCrownPointLeft";
                case _LANECROWNPOINTRIGHT:
                    return "laneCrownPointRight";
                case _LANEANGLE:
                    return "laneAngle";
                case _SPEEDLIMITS:
                    return "speedLimits";
                case _REGIONAL:
                    return "regional";
                case _EXTELEM1:
                    return "...";
                default:
                    return "UNDEFINED";
            }
        }
    } // ElemName
    
    /// <summary>
    /// Each setter stores the value together with its matching id, so later encoder casts succeed.
    /// </summary>
    public void Set_pathEndPointAngle(DeltaAngle value)
    {
        SetElement(_PATHENDPOINTANGLE, value);
    }

    /// <summary>
    /// The centre, left and right crown setters take the same RoadwayCrownAngle type, so only the
    /// id recorded here tells the three apart when encoding.
    /// </summary>
    public void Set_laneCrownPointCenter(RoadwayCrownAngle value)
    {
        SetElement(_LANECROWNPOINTCENTER, value);
    }

    public void Set_laneCrownPointLeft(RoadwayCrownAngle value)
    {
        SetElement(_LANECROWNPOINTLEFT, value);
    }

    public void Set_laneCrownPointRight(RoadwayCrownAngle value)
    {
        SetElement(_LANECROWNPOINTRIGHT, value);
    }

    public void Set_laneAngle(MergeDivergeNodeAngle value)
    {
        SetElement(_LANEANGLE, value);
    }

    public void Set_speedLimits(SpeedLimitList value)
    {
        SetElement(_SPEEDLIMITS, value);
    }

    public void Set_regional(LaneDataAttribute_regional value)
    {
        SetElement(_REGIONAL, value);
    }


    /**
     * Decodes <code>LaneDataAttribute</code> from the specified 
     * Basic Encoding Rules (BER) encoded input buffer.
     *
     * @param   buffer
     *             The input buffer from which the data will
     *             be decoded.
     * @param    explicitTagging
     *             <code>true</code> if decoding explicitly tagged type.
     * @param    implicitLength
     *             > 0 the length is implicit (primitive encoding),
     *             = 0 the length is a single byte length in
     *             the range 0-127,
     *             =-1 indefinite length, 
     *             =-2 unknown, and the decoder determines the length.
     * @exception Asn1Exception
     *             If an ASN.1 error occurs.
     * @exception IOException
     *             If an I/O error occurs.
     */
    public override void Decode
    (
        Asn1BerDecodeBuffer buffer,
        Boolean             explicitTagging,
        Int32               implicitLength
    )
    {
        // Filled by DecodeTagAndLength with the tag that selects the alternative.
        Asn1Tag  tag_ = new Asn1Tag();

      // mark the start position
      buffer.Mark();

      // Reads the alternative's outer tag and returns its content length. The position marked just
      // before lets the fallback path rewind so the extension decoder sees this tag again.
      int bufLen = buffer.DecodeTagAndLength(tag_);

      // Context tags [0]–[4], primitive, select the scalar alternatives, and the tag number is
      // choiceID - 1. The inner value is decoded with explicitTagging false and bufLen as its
      // length, because the context tag stands in for the value's own tag.
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 0)) {
        buffer.Context.EventDispatcher.StartElement("pathEndPointAngle", -1);
        DeltaAngle  pathEndPointAngle = new DeltaAngle();
        pathEndPointAngle.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("pathEndPointAngle", -1);
        SetElement(_PATHENDPOINTANGLE, pathEndPointAngle);
        return;
      }
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 1)) {
        buffer.Context.EventDispatcher.StartElement("laneCrownPointCenter", -1);
        RoadwayCrownAngle  laneCrownPointCenter = new RoadwayCrownAngle();
        laneCrownPointCenter.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("laneCrownPointCenter", -1);
        SetElement(_LANECROWNPOINTCENTER, laneCrownPointCenter);
        return;
      }
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 2)) {
        buffer.Context.EventDispatcher.StartElement("laneCrownPointLeft", -1);
        RoadwayCrownAngle  laneCrownPointLeft = new RoadwayCrownAngle();
        laneCrownPointLeft.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("laneCrownPointLeft", -1);
        SetElement(_LANECROWNPOINTLEFT, laneCrownPointLeft);
        return;
      }
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 3)) {
        buffer.Context.EventDispatcher.StartElement("laneCrownPointRight", -1);
        RoadwayCrownAngle  laneCrownPointRight = new RoadwayCrownAngle();
        laneCrownPointRight.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("laneCrownPointRight", -1);
        SetElement(_LANECROWNPOINTRIGHT, laneCrownPointRight);
        return;
      }
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 4)) {
        buffer.Context.EventDispatcher.StartElement("laneAngle", -1);
        MergeDivergeNodeAngle  laneAngle = new MergeDivergeNodeAngle();
        laneAngle.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("laneAngle", -1);
        SetElement(_LANEANGLE, laneAngle);
        return;
      }
      // speedLimits and regional use constructed tags [5] and [6], since their contents hold
      // further encoded elements.
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.CONSTRUCTED, 5)) {
        buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
        SpeedLimitList  speedLimits = new SpeedLimitList();
        speedLimits.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
        SetElement(_SPEEDLIMITS, speedLimits);
        // A length of -9999 from DecodeTagAndLength is treated here as the indefinite form. After
        // the contents, the end-of-contents tag must follow, and it is consumed so the buffer ends
        // up past this choice.
        if (bufLen == -9999)
          Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        return;
      }
      if (tag_.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.CONSTRUCTED, 6)) {
        buffer.Context.EventDispatcher.StartElement("regional", -1);
        LaneDataAttribute_regional  regional = new LaneDataAttribute_regional();
        regional.Decode(buffer, false, bufLen);
        buffer.Context.EventDispatcher.EndElement("regional", -1);
        SetElement(_REGIONAL, regional);
        if (bufLen == -9999)
          Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        return;
      }
      // No root tag matched, so the buffer rewinds to the mark. The whole tag-length-value,
      // including the tag already read, is then decoded as an open type and kept as the extension
      // alternative.
      buffer.Reset();
      buffer.Context.EventDispatcher.StartElement("...", -1);
      // SetElement runs first so that element refers to the new open type before decoding into it.
      SetElement(_EXTELEM1, new Asn1OpenType());
      element.Decode(buffer, true, 0);
      buffer.Context.EventDispatcher.EndElement("...", -1);
        return;
    } // Decode
    /**
     * Encodes this <code>LaneDataAttribute</code> using
     * a Basic Encoding Rules (BER) ENCODER.
     *
     * @param    buffer
     *             The output buffer into which the encoded message
     *             will be written.
     * @param    explicitTagging
     *           <code>true</code> if encoding explicitly tagged type.

     * @return  The length of the encoded content octets.
     * @exception Asn1Exception
     *             If an ASN.1 runtime error occurs.
     * @exception IOException
     *             If an input/output error occurs.
     */
    public override Int32 Encode
    (
        Asn1BerEncodeBuffer buffer,
        Boolean             explicitTagging
    )
    {
        // totalLen adds up the tag and length octets plus the content octets written for the
        // chosen alternative. It is the value returned.
        int intLen, totalLen = 0;

        switch (choiceID)
        {
            case _PATHENDPOINTANGLE:
                DeltaAngle pathEndPointAngle =
                        (DeltaAngle)GetElement();
                    buffer.Context.EventDispatcher.StartElement("pathEndPointAngle", -1);
                    // The content is encoded first because its length intLen is needed to write
                    // the tag and length that go in front of it.
                    intLen = pathEndPointAngle.Encode(buffer, false);
                // Example: a one-octet angle content gives tag octet 0x80 (context-specific,
                // primitive, 0) and one length octet, so totalLen = 2 + 1 = 3.
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 0, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("pathEndPointAngle", -1);
                break;


            case _LANECROWNPOINTCENTER:
                RoadwayCrownAngle laneCrownPointCenter =
                        (RoadwayCrownAngle)GetElement();
                    buffer.Context.EventDispatcher.StartElement("laneCrownPointCenter", -1);
                    intLen = laneCrownPointCenter.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 1, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("laneCrownPointCenter", -1);
                break;


            case _LANECROWNPOINTLEFT:
                RoadwayCrownAngle laneCrownPointLeft =
                        (RoadwayCrownAngle)GetElement();
                    buffer.Context.EventDispatcher.StartElement("laneCrownPointLeft", -1);
                    intLen = laneCrownPointLeft.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 2, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("laneCrownPointLeft", -1);
                break;


            case _LANECROWNPOINTRIGHT:
                RoadwayCrownAngle laneCrownPointRight =
                        (RoadwayCrownAngle)GetElement();
                    buffer.Context.EventDispatcher.StartElement("laneCrownPointRight", -1);
                    intLen = laneCrownPointRight.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 3, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("laneCrownPointRight", -1);
                break;


            case _LANEANGLE:
                MergeDivergeNodeAngle laneAngle =
                        (MergeDivergeNodeAngle)GetElement();
                    buffer.Context.EventDispatcher.StartElement("laneAngle", -1);
                    intLen = laneAngle.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 4, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("laneAngle", -1);
                break;


            case _SPEEDLIMITS:
                SpeedLimitList speedLimits =
                        (SpeedLimitList)GetElement();
                    buffer.Context.EventDispatcher.StartElement("speedLimits", -1);
                    intLen = speedLimits.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.CONSTRUCTED, 5, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("speedLimits", -1);
                break;


            case _REGIONAL:
                LaneDataAttribute_regional regional =
                        (LaneDataAttribute_regional)GetElement();
                    buffer.Context.EventDispatcher.StartElement("regional", -1);
                    intLen = regional.Encode(buffer, false);
                totalLen += buffer.EncodeTagAndLength
                    (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.CONSTRUCTED, 6, intLen);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("regional", -1);
                break;

            // The extension's bytes are written without a new tag. On BER decode they were
            // captured from the rewound position, tag included, so re-encoding them reproduces the
            // original element.
            case _EXTELEM1:
                Asn1OpenType extElem1 = (Asn1OpenType)GetElement();
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                intLen = extElem1.Encode(buffer, false);
                totalLen += intLen;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
                break;

            // Reached when choiceID is outside 1–8, for example when no alternative has been set.
            default:
                throw new Asn1InvalidChoiceOptionException();
        } // choice

        return totalLen;
    } // Encode


    /**
     * Decodes <code>LaneDataAttribute</code> from the specified 
     * JavaScript Object Notation (JSON) encoded input buffer.
     *
     * @param   buffer
     *             The input buffer from which the data will
     *             be decoded.
     * @exception Asn1Exception
     *             If an ASN.1 error occurs.
     * @exception IOException
     *             If an I/O error occurs.
     */
    public override void Decode
    (
        Asn1JsonDecodeBuffer buffer
    )
    {
        // Expects an object with one member: '{', the key, ':', the value read by the chosen type,
        // then '}'. A second member is not read here, so the closing brace must come right after
        // the first value.
        buffer.ReadCharacter('{');
        string tokenValue = buffer.ReadString();

        buffer.ReadCharacter(':');

        // Keys are compared with string.Equals, which is ordinal and case-sensitive, so
        // "LaneAngle" does not select laneAngle and falls through to the extension branch.
        if (tokenValue.Equals("pathEndPointAngle")) {
            DeltaAngle pathEndPointAngle = new DeltaAngle();
            pathEndPointAngle.Decode(buffer);
            SetElement((byte)_PATHENDPOINTANGLE, pathEndPointAngle);
        }
        else 
        if (tokenValue.Equals("laneCrownPointCenter")) {
            RoadwayCrownAngle laneCrownPointCenter = new RoadwayCrownAngle();
            laneCrownPointCenter.Decode(buffer);
            SetElement((byte)_LANECROWNPOINTCENTER, laneCrownPointCenter);
        }
        else 
        if (tokenValue.Equals("laneCrownPointLeft")) {
            RoadwayCrownAngle laneCrownPointLeft = new RoadwayCrownAngle();
            laneCrownPointLeft.Decode(buffer);
            SetElement((byte)_LANECROWNPOINTLEFT, laneCrownPointLeft);
        }
        else 
        if (tokenValue.Equals("laneCrownPointRight")) {
            RoadwayCrownAngle laneCrownPointRight = new RoadwayCrownAngle();
            laneCrownPointRight.Decode(buffer);
            SetElement((byte)_LANECROWNPOINTRIGHT, laneCrownPointRight);
        }
        else 
        if (tokenValue.Equals("laneAngle")) {
            MergeDivergeNodeAngle laneAngle = new MergeDivergeNodeAngle();
            laneAngle.Decode(buffer);
            SetElement((byte)_LANEANGLE, laneAngle);
        }
        else 
        if (tokenValue.Equals("speedLimits")) {
            SpeedLimitList speedLimits = new SpeedLimitList();
            speedLimits.Decode(buffer);
            SetElement((byte)_SPEEDLIMITS, speedLimits);
        }
        else 
        if (tokenValue.Equals("regional")) {
            LaneDataAttribute_regional regional = new LaneDataAttribute_regional();
            regional.Decode(buffer);
            SetElement((byte)_REGIONAL, regional);
        }
        else {
            // Unknown key: the key already read and the buffer, now positioned at the value, are
            // handed to DecodeExtension, and the result is stored as the extension alternative.
            Asn1OpenType  open = new Asn1OpenType();
            open.DecodeExtension(buffer, tokenValue);
            SetElement((byte)_EXTELEM1, open);
        }
        // Closes the single-member object that was opened at the start.
        buffer.ReadCharacter('}');
    } // Decode

    /**
     * Encodes this <code>LaneDataAttribute</code> using
     * a JavaScript Object Notation (JSON) encoder.
     *
     * @param    outstream
     *             Output stream onto which the data will be
     *             encoded.
     * @exception Asn1BerEncodeException
     *             If an error occurs encoding the JSON data.
     * @see Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream
     */
    public override void Encode
    (
        Asn1JsonOutputStream outstream
    )
    {
        // Writes {"name": value} with the nesting level raised for indentation. For example, the
        // laneAngle choice produces an object whose only key is "laneAngle".
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();

        switch (choiceID)
        {
            case _PATHENDPOINTANGLE:
                // The quote, name and closing quote-colon are written as separate pieces. The name
                // is a fixed identifier, so no escaping is needed.
                outstream.Write('\"');
                outstream.Write("pathEndPointAngle");
                outstream.Write("\":");
                ((DeltaAngle)element).Encode(outstream);
                break;

            case _LANECROWNPOINTCENTER:
                outstream.Write('\"');
                outstream.Write("laneCrownPointCenter");
                outstream.Write("\":");
                ((RoadwayCrownAngle)element).Encode(outstream);
                break;

            case _LANECROWNPOINTLEFT:
                outstream.Write('\"');
                outstream.Write("laneCrownPointLeft");
                outstream.Write("\":");
                ((RoadwayCrownAngle)element).Encode(outstream);
                break;

            case _LANECROWNPOINTRIGHT:
                outstream.Write('\"');
                outstream.Write("laneCrownPointRight");
                outstream.Write("\":");
                ((RoadwayCrownAngle)element).Encode(outstream);
                break;

            case _LANEANGLE:
                outstream.Write('\"');
                outstream.Write("laneAngle");
                outstream.Write("\":");
                ((MergeDivergeNodeAngle)element).Encode(outstream);
                break;

            case _SPEEDLIMITS:
                outstream.Write('\"');
                outstream.Write("speedLimits");
                outstream.Write("\":");
                ((SpeedLimitList)element).Encode(outstream);
                break;

            case _REGIONAL:
                outstream.Write('\"');
                outstream.Write("regional");
                outstream.Write("\":");
                ((LaneDataAttribute_regional)element).Encode(outstream);
                break;

            // The extension writes its own key and value through EncodeAsExtension, so no key is
            // written here.
            case _EXTELEM1:
                ((Asn1OpenType)element).EncodeAsExtension(outstream);
                break;

            default:
                throw new Asn1InvalidChoiceOptionException();
        }
        // The level is lowered before Indent so the closing brace lines up with the level at which
        // the object was opened.
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    } // Encode

	/**
     * Decodes this Packed Encoded Rules (PER) encoded
     * <code>LaneDataAttribute</code> from the specified buffer.
     *
     * @param    buffer
     *             The input encoding buffer used as source
     *             of encoded data.
     * @exception  Asn1Exception
     *             If the input is invalid with respect to the ASN.1 type
     *             specification.
     * @exception IOException
     *             If an I/O error occurs.
     */
    public override void Decode
    (
        Asn1PerDecodeBuffer buffer
    )
    {
        // The leading extension bit chooses between a root alternative (bit 0) and an extension
        // addition (bit 1). It must mirror the bit written by the PER encoder.
        if (!buffer.DecodeBit("extbit"))
        {
            // Reads a constrained whole number over the seven root alternatives. Index i becomes
            // choiceID i + 1; for example, index 5 gives id 6, speedLimits.
            int discriminant = (int)buffer.DecodeConsWholeNumber(7, "index");

            // choiceID is set before StartElement so that ElemName already names the alternative
            // being decoded.
            choiceID = discriminant + 1;
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);

            // This switch assigns element directly rather than via SetElement, since choiceID was
            // assigned just above. Each case must create the same type that the encoders cast to
            // for that id.
            switch (discriminant)
            {
                case 0:
                    element = new DeltaAngle();
                    ((DeltaAngle)element).Decode(buffer);
                    break;


                case 1:
                    element = new RoadwayCrownAngle();
                    ((RoadwayCrownAngle)element).Decode(buffer);
                    break;


                case 2:
                    element = new RoadwayCrownAngle();
                    ((RoadwayCrownAngle)element).Decode(buffer);
                    break;


                case 3:
                    element = new RoadwayCrownAngle();
                    ((RoadwayCrownAngle)element).Decode(buffer);
                    break;


                case 4:
                    element = new MergeDivergeNodeAngle();
                    ((MergeDivergeNodeAngle)element).Decode(buffer);
                    break;


                case 5:
                    element = new SpeedLimitList();
                    ((SpeedLimitList)element).Decode(buffer);
                    break;


                case 6:
                    element = new LaneDataAttribute_regional();
                    ((LaneDataAttribute_regional)element).Decode(buffer);
                    break;


                // An index outside 0–6 cannot name a root alternative and is reported together
                // with the offending value.
                default:
                    throw new Asn1InvalidChoiceOptionException(buffer, (int)discriminant);
            }
        }
        // Extension addition chosen
        else
        {
            // An extension addition carries its own index n, encoded as a small non-negative
            // number. choiceID becomes n + 8, so n = 0 lands on _EXTELEM1 and ElemName gives
            // "...".
            int discriminant = (int)buffer.DecodeSmallNonNegWholeNumber();

            choiceID = discriminant + _EXTELEM1;
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);

            // Aligns the buffer to an octet boundary before reading the open type, matching the
            // ByteAlign in the PER encoder.
            buffer.ByteAlign();
            Asn1OpenType extElem1 = new Asn1OpenType();
            extElem1.Decode(buffer);
            // The value is filed under _EXTELEM1 whatever n was read, so re-encoding writes index
            // 0.
            SetElement(_EXTELEM1, extElem1);
        } // else

        buffer.Context.EventDispatcher.EndElement(ElemName, -1);
    } // Decode


    /**
     * Encodes this <code>LaneDataAttribute</code> using the Packed
     * Encoding Rules (PER) encoder.
     *
     * @param    buffer
     *             The output buffer into which the encoded message
     *             will be written.
     * @exception Asn1Exception
     *             If an error occurs during encoding.
     * @exception IOException
     *             If the encoded output cannot be written to the
     *             output buffer for some reason.
     */
    public override void Encode
    (
        Asn1PerEncodeBuffer buffer
    )
    {
        // Any id above 7, that is _EXTELEM1, is sent as an extension addition.
        bool extBit = choiceID > 7;

        buffer.EncodeBit(extBit, "extbit");

        if (!extBit)
        {
            // The root index is choiceID - 1 within the seven root alternatives. For example,
            // laneAngle (id 5) is written as index 4, and the decoder adds 1 back.
            buffer.EncodeConsWholeNumber(choiceID - 1, 7, "index");
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            switch (choiceID)
            {
                case _PATHENDPOINTANGLE:
                    ((DeltaAngle)element).Encode(buffer);
                    break;

                case _LANECROWNPOINTCENTER:
                    ((RoadwayCrownAngle)element).Encode(buffer);
                    break;

                case _LANECROWNPOINTLEFT:
                    ((RoadwayCrownAngle)element).Encode(buffer);
                    break;

                case _LANECROWNPOINTRIGHT:
                    ((RoadwayCrownAngle)element).Encode(buffer);
                    break;

                case _LANEANGLE:
                    ((MergeDivergeNodeAngle)element).Encode(buffer);
                    break;

                case _SPEEDLIMITS:
                    ((SpeedLimitList)element).Encode(buffer);
                    break;

                case _REGIONAL:
                    ((LaneDataAttribute_regional)element).Encode(buffer);
                    break;

                default:
                    throw new Asn1InvalidChoiceOptionException();
            }  // switch
        }
        // extended
        else
        {
            // The extension index is choiceID - 8, so _EXTELEM1 writes 0. The decoder rebuilds the
            // id by adding 8.
            buffer.EncodeSmallNonNegWholeNumber(choiceID - 8);
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            // add this since choice is of open type
            Asn1OpenType p = (Asn1OpenType)element;
            // The octet alignment must come before the open type, as in the decoder, or the two
            // sides read different bits.
            buffer.ByteAlign();
            p.Encode(buffer);
        }

        buffer.Context.EventDispatcher.EndElement(ElemName, -1);
    }

    /// <summary>
    /// Entry point for a whole XML document. It advances to the first node and requires the root to
    /// be a start element; IsStartElement skips non-content nodes such as the XML declaration and
    /// whitespace.
    /// </summary>
    public void DecodeDocument(XmlReader reader) {
        // The reader starts before any node, so one Read is needed before the first element can be
        // checked.
        reader.Read();
        if (!reader.IsStartElement())
            throw new Asn1Exception("start tag expected");

        Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false, the reader is on the wrapper element, such as &lt;LaneDataAttribute&gt;,
    /// and this method steps into it and past its end. With asGroup true, the reader is already on
    /// the child element that names the alternative.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
        XmlNodeType tnode;
        string      elemName;

        // An empty wrapper such as <LaneDataAttribute/> has no child, and a choice needs exactly
        // one, so it is rejected.
        if (!asGroup && reader.IsEmptyElement)
            throw new Asn1InvalidChoiceOptionException();


        // Moves from the wrapper to its first content node. Only a child start tag or the
        // wrapper's end tag may follow; text at this point is an error.
        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            tnode = reader.NodeType;
            if (tnode != XmlNodeType.Element && tnode != XmlNodeType.EndElement)
                throw new XmlException("tag expected");
        }

        // Only a start element can name an alternative. If the wrapper's end tag is found instead,
        // no choice is present and the else branch throws.
        if (reader.NodeType == XmlNodeType.Element) {
            elemName = reader.LocalName;


            // Local names are compared ordinally and case-sensitively. The setters record the
            // matching id, so the XER encoder later casts element to the right type.
            if (elemName.Equals("pathEndPointAngle")) {
                DeltaAngle item = new DeltaAngle();
                item.Decode(reader, false);
                Set_pathEndPointAngle(item);
            }
            else 
            if (elemName.Equals("laneCrownPointCenter")) {
                RoadwayCrownAngle item = new RoadwayCrownAngle();
                item.Decode(reader, false);
                Set_laneCrownPointCenter(item);
            }
            else 
            if (elemName.Equals("laneCrownPointLeft")) {
                RoadwayCrownAngle item = new RoadwayCrownAngle();
                item.Decode(reader, false);
                Set_laneCrownPointLeft(item);
            }
            else 
            if (elemName.Equals("laneCrownPointRight")) {
                RoadwayCrownAngle item = new RoadwayCrownAngle();
                item.Decode(reader, false);
                Set_laneCrownPointRight(item);
            }
            else 
            if (elemName.Equals("laneAngle")) {
                MergeDivergeNodeAngle item = new MergeDivergeNodeAngle();
                item.Decode(reader, false);
                Set_laneAngle(item);
            }
            else 
            if (elemName.Equals("speedLimits")) {
                SpeedLimitList item = new SpeedLimitList();
                item.Decode(reader, false);
                Set_speedLimits(item);
            }
            else 
            if (elemName.Equals("regional")) {
                LaneDataAttribute_regional item = new LaneDataAttribute_regional();
                item.Decode(reader, false);
                Set_regional(item);
            }
            else {
                // An unknown child is captured whole as character data and stored as the extension
                // alternative, so it is kept rather than rejected.
                Asn1ChoiceExt open = new Asn1ChoiceExt();
                open.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                SetElement(_EXTELEM1, open);
            }

            // After the alternative, the next content node must be a tag, normally the wrapper's
            // end tag; text left over here is an error.
            reader.MoveToContent();
            tnode = reader.NodeType;
            if (tnode != XmlNodeType.Element && tnode != XmlNodeType.EndElement)
                throw new XmlException("tag expected");
        }
        else throw new Asn1InvalidChoiceOptionException();


        // Consumes the wrapper's end tag only when this method also consumed its start tag.
        if (!asGroup)
            reader.Read();
    }

    /**
     * Encodes this <code>LaneDataAttribute</code> using the XML Encoding 
     * Rules (XER) encoder.
     *
     * @param    buffer
     *             The output buffer into which the encoded message
     *             will be written.
     * @exception Asn1Exception
     *             If an error occurs during encoding.
     * @exception IOException
     *             If the encoded output cannot be written to the
     *             output buffer for some reason.
     */
    public override void Encode(Asn1XerEncoder buffer,string elemName) {
        // A null name falls back to the type name. An empty name writes no wrapper, leaving only
        // the alternative's own element, which is the form the asGroup XML decode reads.
        if (elemName == null)
            elemName = "LaneDataAttribute";

        // The casts assume the encoder is an Asn1XmlXerEncoder; any other encoder type fails with
        // an invalid cast.
        if (elemName.Length > 0) {
            buffer.EncodeStartElement(elemName);
            ((Asn1XmlXerEncoder)buffer).IncrLevel();
        }

        // Each alternative writes itself under its own element name, such as <laneAngle>, inside
        // the wrapper.
        switch (choiceID) {
            case _PATHENDPOINTANGLE:
                DeltaAngle pathEndPointAngle = (DeltaAngle)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("pathEndPointAngle", -1);
                    pathEndPointAngle.Encode(buffer, "pathEndPointAngle");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("pathEndPointAngle", -1);

                break;


            case _LANECROWNPOINTCENTER:
                RoadwayCrownAngle laneCrownPointCenter = (RoadwayCrownAngle)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("laneCrownPointCenter", -1);
                    laneCrownPointCenter.Encode(buffer, "laneCrownPointCenter");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("laneCrownPointCenter", -1);

                break;


            case _LANECROWNPOINTLEFT:
                RoadwayCrownAngle laneCrownPointLeft = (RoadwayCrownAngle)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("laneCrownPointLeft", -1);
                    laneCrownPointLeft.Encode(buffer, "laneCrownPointLeft");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("laneCrownPointLeft", -1);

                break;


            case _LANECROWNPOINTRIGHT:
                RoadwayCrownAngle laneCrownPointRight = (RoadwayCrownAngle)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("laneCrownPointRight", -1);
                    laneCrownPointRight.Encode(buffer, "laneCrownPointRight");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("laneCrownPointRight", -1);

                break;


            case _LANEANGLE:
                MergeDivergeNodeAngle laneAngle = (MergeDivergeNodeAngle)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("laneAngle", -1);
                    laneAngle.Encode(buffer, "laneAngle");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("laneAngle", -1);

                break;


            case _SPEEDLIMITS:
                SpeedLimitList speedLimits = (SpeedLimitList)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("speedLimits", -1);
                    speedLimits.Encode(buffer, "speedLimits");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("speedLimits", -1);

                break;


            case _REGIONAL:
                LaneDataAttribute_regional regional = (LaneDataAttribute_regional)GetElement();
                    ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("regional", -1);
                    regional.Encode(buffer, "regional");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("regional", -1);

                break;


            // The extension writes its captured content itself through EncodeAsExtension, without
            // a named element of its own.
            case _EXTELEM1:
                ((Asn1OpenType) GetElement()).EncodeAsExtension(buffer);
                break;


            default:
                throw new Asn1InvalidChoiceOptionException();
        }

        // Mirrors the opening: the level is lowered before the end tag, and no end tag is written
        // when no wrapper was opened.
        if (elemName.Length > 0) {
            ((Asn1XmlXerEncoder)buffer).DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
    } //Encode


//
// Standard methods
//

    public override void  Print(TextWriter _out, string _varName, int _level) {
        this.Indent(_out, _level);
        _out.WriteLine(_varName+" {");
            
        // The held alternative is printed one level deeper under its ElemName. With no element
        // set, only the variable name and the braces are printed.
        if (element != null) {
            element.Print(_out, ElemName, _level+1);
        }
        
        this.Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
