using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
#pragma warning disable CS1591

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
///  Wraps set and sequence of elements as defined in the ASN.1 standard.
/// </summary>
public class ExhaustEmissionValues : Asn1Seq, Asn1XerDecodeMethod {


    public UnitType unitType;
    public Com.Garlabex.Asn1.Runtime.Asn1Integer emissionCO;
    public Int2 emissionHC;
    public Int2 emissionNOX;
    public Int2 emissionHCNOX;



    public string AsnTypeName {
        get {
            return "ExhaustEmissionValues";
        }
    }

    /// <summary>
    /// This registers runtime key and licence data, borrowed from another generated type, before
    /// any instance is used. The runtime may check this registration during encode and decode.
    /// </summary>
    static ExhaustEmissionValues()
    {
        Asn1Type._SetKey2(_EfcDsrcApplicationValues._rtkey);
        Asn1Type._SetLicLocation(_EfcDsrcApplicationValues._licLocation);
    }


    /// <summary>
    ///  Constructor.  Initializes instance using default parameters.
    /// </summary>
    public ExhaustEmissionValues() 
    {
        // All members start as null. Each decoder calls Init first, so nothing left from an
        // earlier decode survives a failed or partial decode.
        Init();
    }

    /// <summary>
    /// Constructor.  Initializes instance using provided parameters.
    /// </summary>
    /// <param name="unitType_">
    ///                 - Initial value.
    /// </param>
    /// <param name="emissionCO_">
    ///                 - Initial value.
    /// </param>
    /// <param name="emissionHC_">
    ///                 - Initial value.
    /// </param>
    /// <param name="emissionNOX_">
    ///                 - Initial value.
    /// </param>
    /// <param name="emissionHCNOX_">
    ///                 - Initial value.
    /// </param>
    public ExhaustEmissionValues(UnitType unitType_, Com.Garlabex.Asn1.Runtime.Asn1Integer emissionCO_, Int2 emissionHC_, Int2 emissionNOX_, Int2 emissionHCNOX_ ) 
    {
        unitType = unitType_;
        emissionCO = emissionCO_;
        emissionHC = emissionHC_;
        emissionNOX = emissionNOX_;
        emissionHCNOX = emissionHCNOX_;

    }

    /// <summary>
    /// This is a convenience overload. Each value is wrapped in a new runtime object. The
    /// emissionCO range is not checked here; it is only checked on encode.
    /// </summary>
    public ExhaustEmissionValues(UnitType unitType_, long emissionCO_, long emissionHC_, long emissionNOX_, long emissionHCNOX_ ) 
    {
        unitType = unitType_;
        emissionCO = new Com.Garlabex.Asn1.Runtime.Asn1Integer(emissionCO_);
        emissionHC = new Int2(emissionHC_);
        emissionNOX = new Int2(emissionNOX_);
        emissionHCNOX = new Int2(emissionHCNOX_);

    }

    /// <summary>
    /// Method initializes all data members to default values.
    /// </summary>
    /// <remarks>
    /// If any contained data elements are defined with default
    /// values, types referencing the default value are used if
    /// available.  Otherwise, initialization is performed by
    /// calling Init() on the data members.
    /// </remarks>
    public void Init() 
    {
        // Null marks a member as not set. The encoders treat null as missing and fail, in the JSON
        // and PER forms with Asn1MissingRequiredException.
        unitType = null;
        emissionCO = null;
        emissionHC = null;
        emissionNOX = null;
        emissionHCNOX = null;

    }

    /// <summary>
    /// Performs a recursive print of the ASN.1 data value held by the
    ///          instance of this class.
    /// </summary>
    /// <param name="_out">
    ///                 - The print stream to print to
    ///                 - of type System.IO.TextWriter</param>
    /// <param name="_varName">
    ///                 - The name to use when printing the
    ///                 - top-level data value."</param>
    /// <param name="_level">
    ///                 - The indentation level to start at
    ///                 - (in "tab stops")
    ///                 - of type int</param>
    public override void Print(TextWriter _out, string _varName, int _level)
    {
        Indent(_out, _level);
        _out.WriteLine( _varName + " {" );
        // Unset members are left out of the printout rather than shown as null.
        if (unitType != null)
            unitType.Print(_out, "unitType", _level + 1);
        if (emissionCO != null)
            emissionCO.Print(_out, "emissionCO", _level + 1);
        if (emissionHC != null)
            emissionHC.Print(_out, "emissionHC", _level + 1);
        if (emissionNOX != null)
            emissionNOX.Print(_out, "emissionNOX", _level + 1);
        if (emissionHCNOX != null)
            emissionHCNOX.Print(_out, "emissionHCNOX", _level + 1);
        Indent(_out, _level);
        _out.WriteLine( "}" );
    }

    public override bool Equals(object obj)
    {
        // Two objects are equal when all five members are both null, or are equal pairwise.
        if (this == obj) {
            return true;
        }

        if (!(obj is ExhaustEmissionValues)) {
            return false;
        }
        ExhaustEmissionValues other = (ExhaustEmissionValues) obj;
        if (unitType == null) {
            if (other.unitType != null) {
                return false;
            }
        }
        else if (!unitType.Equals(other.unitType)) {
            return false;
        }


        if (emissionCO == null) {
            if (other.emissionCO != null) {
                return false;
            }
        }
        else if (!emissionCO.Equals(other.emissionCO)) {
            return false;
        }


        if (emissionHC == null) {
            if (other.emissionHC != null) {
                return false;
            }
        }
        else if (!emissionHC.Equals(other.emissionHC)) {
            return false;
        }


        if (emissionNOX == null) {
            if (other.emissionNOX != null) {
                return false;
            }
        }
        else if (!emissionNOX.Equals(other.emissionNOX)) {
            return false;
        }


        if (emissionHCNOX == null) {
            if (other.emissionHCNOX != null) {
                return false;
            }
        }
        else if (!emissionHCNOX.Equals(other.emissionHCNOX)) {
            return false;
        }


        return true;
    }

    /// <summary>
    /// The hash combines the members in order with multiplier 31, and null members are skipped.
    /// With two members of hash 5 and 7, the result is (31*1+5)*31+7 = 1123. Overflow wraps
    /// silently.
    /// </summary>
    public override int GetHashCode()
    {
        var prime = 31;
        var result = 1;

        if (unitType != null) {
            result = prime * result +  unitType.GetHashCode();
        }
        if (emissionCO != null) {
            result = prime * result +  emissionCO.GetHashCode();
        }
        if (emissionHC != null) {
            result = prime * result +  emissionHC.GetHashCode();
        }
        if (emissionNOX != null) {
            result = prime * result +  emissionNOX.GetHashCode();
        }
        if (emissionHCNOX != null) {
            result = prime * result +  emissionHCNOX.GetHashCode();
        }

        return result;
    }



    /// <summary>
    /// Returns the number of elements in the set or sequence.
    /// </summary>
    /// <returns> Number of elements </returns>
    public override int GetElementCount()
    {
        // This must match the number of cases in GetElementValue and GetElementName.
        return 5;

    }


    /// <summary>
    /// Returns the element value for the requested index (0-based).
    /// </summary>
    /// <param name="index">
    ///                 - The 0-based element index.
    ///                 - of type int</param>
    /// <returns> Element value or null if index is out of range. </returns>
    public override Object GetElementValue(int index)
    {
        // The indices follow declaration order and the BER context tags 0..4. Any index outside
        // that range returns null.
        switch (index) {
        case 0:
            return unitType;
        case 1:
            return emissionCO;
        case 2:
            return emissionHC;
        case 3:
            return emissionNOX;
        case 4:
            return emissionHCNOX;

        default:
            return null;
        }
    }

    /// <summary>
    /// Returns the element name for the requested index (0-based).
    /// </summary>
    /// <param name="index">
    ///                 - The 0-based element index.
    ///                 - of type int</param>
    /// <returns> Element name or null if index is out of range. </returns>
    public override string GetElementName(int index)
    {
        switch (index) {
        case 0:
            return "unitType";
        case 1:
            return "emissionCO";
        case 2:
            return "emissionHC";
        case 3:
            return "emissionNOX";
        case 4:
            return "emissionHCNOX";

        default:
            return null;
        }
    }

    /// <summary>
    /// Decodes instance data using the provided decode buffer.
    /// </summary>
    /// <param name="buffer">
    ///                 - The buffer from which to decode the ASN.1 data.
    ///                 - of type Asn1BerDecodeBuffer</param>
    /// <param name="explicitTagging">
    ///                 - Indicates if explicit tagging should be expected.
    ///                 - of type boolean</param>
    /// <param name="implicitLength">
    ///                 - The length to expect if implicit tagging is used.
    ///                 - of type int</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an decoding error occurs</exception>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
    {
        // With explicit tagging, the SEQUENCE tag is matched and its length is used as the decode
        // limit. Otherwise the caller supplies the length. A value of -9999 means indefinite
        // length, which is terminated by an end-of-contents marker.
        int totalByteDecoded = (explicitTagging) ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

        Init();

        Asn1BerDecodeContext context =
            new Asn1BerDecodeContext(buffer, totalByteDecoded);

	IntHolder lenHolder = new IntHolder();


        if (context.MatchElemTag(Asn1Tag.CTXT, 0, 0, lenHolder, true)) {
            int elemLength = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("unitType", -1); 
            var uType = (int)(buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, lenHolder.mValue));
            unitType = UnitType.ValueOf(uType);
             buffer.Context.EventDispatcher.EndElement("unitType", -1); 

            // This checks that the element used exactly its declared length. The check is skipped
            // for indefinite length (-9999), because then there is no byte count to compare
            // against.
            if ((buffer.ByteCount - elemLength) != lenHolder.mValue && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException(buffer);
        }




        if (context.MatchElemTag(Asn1Tag.CTXT, 0, 1, lenHolder, true)) {
            int elemLength = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("emissionCO", -1);
            emissionCO = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
            emissionCO.Decode(buffer, false, lenHolder.mValue);
            // emissionCO must stay in 0..32767. Every BER, JSON, XML and XER path checks this in
            // code. The PER paths pass the same bounds to the runtime instead, because PER packs
            // the value relative to that range. Any change to the range must be made in all of
            // them.
            if (emissionCO.mValue < 0L || emissionCO.mValue > 32767L)
                throw new Asn1ConsVioException("emissionCO.mValue", emissionCO.mValue);
             buffer.Context.EventDispatcher.EndElement("emissionCO", -1);

            if ((buffer.ByteCount - elemLength) != lenHolder.mValue && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException(buffer);
        }




        if (context.MatchElemTag(Asn1Tag.CTXT, 0, 2, lenHolder, true)) {
            int elemLength = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("emissionHC", -1);
            emissionHC = new Int2();
            emissionHC.Decode(buffer, false, lenHolder.mValue);
             buffer.Context.EventDispatcher.EndElement("emissionHC", -1);

            if ((buffer.ByteCount - elemLength) != lenHolder.mValue && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException(buffer);
        }




        if (context.MatchElemTag(Asn1Tag.CTXT, 0, 3, lenHolder, true)) {
            int elemLength = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("emissionNOX", -1);
            emissionNOX = new Int2();
            emissionNOX.Decode(buffer, false, lenHolder.mValue);
             buffer.Context.EventDispatcher.EndElement("emissionNOX", -1);

            if ((buffer.ByteCount - elemLength) != lenHolder.mValue && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException(buffer);
        }



        if (context.MatchElemTag(Asn1Tag.CTXT, 0, 4, lenHolder, true)) {
            int elemLength = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("emissionHCNOX", -1);
            emissionHCNOX = new Int2();
            emissionHCNOX.Decode(buffer, false, lenHolder.mValue);
             buffer.Context.EventDispatcher.EndElement("emissionHCNOX", -1);

            if ((buffer.ByteCount - elemLength) != lenHolder.mValue && (lenHolder.mValue != -9999))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException(buffer);
        }




        // An indefinite-length outer SEQUENCE ends with an end-of-contents tag, which has to be
        // consumed here. Otherwise it would stay in the buffer for the next reader.
        if (explicitTagging && totalByteDecoded == -9999)
            MatchTag(buffer, Asn1Tag.EOC);


    }

    /// <summary>
    /// Encodes instance data using the provided encode buffer.
    /// </summary>
    /// <param name="buffer">
    ///                 - The buffer into which to encode the ASN.1 data.
    ///                 - of type Asn1BerEncodeBuffer</param>
    /// <param name="explicitTagging">
    ///                 - Indicates that explicit tags should be encoded.
    ///                 - of type boolean</param>
    /// <returns> Number of bytes encoded total.
    /// </returns>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an encoding error occurs</exception>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) 
    {
        // The BER, XER encoders assume every member is set. A null member causes a
        // NullReferenceException here, not an Asn1MissingRequiredException.
        int totalLength = 0;

        /* Encode all element data */




	int elemLength;
        /* Encode low-level BER header and data for element */
        buffer.Context.EventDispatcher.StartElement("emissionHCNOX", -1);
        elemLength = emissionHCNOX.Encode(buffer, false);
        totalLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 4, elemLength);
        totalLength += elemLength;
        buffer.Context.EventDispatcher.EndElement("emissionHCNOX", -1);



        /* Encode low-level BER header and data for element */
        buffer.Context.EventDispatcher.StartElement("emissionNOX", -1);
        elemLength = emissionNOX.Encode(buffer, false);
        totalLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 3, elemLength);
        totalLength += elemLength;
        buffer.Context.EventDispatcher.EndElement("emissionNOX", -1);



        /* Encode low-level BER header and data for element */
        buffer.Context.EventDispatcher.StartElement("emissionHC", -1);
        elemLength = emissionHC.Encode(buffer, false);
        totalLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 2, elemLength);
        totalLength += elemLength;
        buffer.Context.EventDispatcher.EndElement("emissionHC", -1);



        /* Encode low-level BER header and data for element */
        buffer.Context.EventDispatcher.StartElement("emissionCO", -1);
        // The range is checked before anything for this element is written. If it fails, the
        // exception is thrown, but the bytes already encoded for emissionHCNOX, emissionNOX and
        // emissionHC remain in the buffer.
        if (emissionCO.mValue < 0L || emissionCO.mValue > 32767L)
            throw new Asn1ConsVioException("emissionCO.mValue", emissionCO.mValue);
        elemLength = emissionCO.Encode(buffer, false);
        totalLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 1, elemLength);
        totalLength += elemLength;
        buffer.Context.EventDispatcher.EndElement("emissionCO", -1);



        /* Encode low-level BER header and data for element */
        buffer.Context.EventDispatcher.StartElement("unitType", -1);
        elemLength = unitType.Encode(buffer, false);
        totalLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 0, elemLength);
        totalLength += elemLength;
        buffer.Context.EventDispatcher.EndElement("unitType", -1);





        /* Encode header for sequence or set if doing explicit tagging */
        if (explicitTagging) totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);

        return totalLength;
    }

    /// <summary>
    /// Decodes instance data using the provided decode buffer.
    /// </summary>
    /// <param name="buffer">
    ///                 - The buffer from which to decode the ASN.1 data.
    ///                 - of type Asn1JsonDecodeBuffer</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an decoding error occurs</exception>
    public override void Decode(Asn1JsonDecodeBuffer buffer) 
    {
        Init();

        // Members may arrive in any order in JSON. These flags reject a member that appears twice,
        // and the null checks after the closing brace reject a member that is missing.
        bool[] elemsPresent = new bool[5];




    buffer.ReadCharacter('{');

    // An empty object '{}' skips the loop and then fails on the first required-member check.
    if (buffer.NextCharacterIsNot('}')) {
        for (;;) {
            string _memberName = buffer.ReadString();
            buffer.ReadCharacter(':');

            if (_memberName.Equals("unitType")) {
                if (elemsPresent[0])
                    throw new Asn1SetDuplicateException("unitType");
                elemsPresent[0] = true;
                unitType = UnitType.ValueOf(UnitType.ParseJSONValue(buffer.ReadString()));
            } else if (_memberName.Equals("emissionCO")) {
                if (elemsPresent[1])
                    throw new Asn1SetDuplicateException("emissionCO");
                elemsPresent[1] = true;
                emissionCO = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
                emissionCO.Decode(buffer);
                if (emissionCO.mValue < 0L || emissionCO.mValue > 32767L)
                    throw new Asn1ConsVioException("emissionCO.mValue", emissionCO.mValue);
            } else if (_memberName.Equals("emissionHC")) {
                if (elemsPresent[2])
                    throw new Asn1SetDuplicateException("emissionHC");
                elemsPresent[2] = true;
                emissionHC = new Int2();
                emissionHC.Decode(buffer);
            } else if (_memberName.Equals("emissionNOX")) {
                if (elemsPresent[3])
                    throw new Asn1SetDuplicateException("emissionNOX");
                elemsPresent[3] = true;
                emissionNOX = new Int2();
                emissionNOX.Decode(buffer);
            } else if (_memberName.Equals("emissionHCNOX")) {
                if (elemsPresent[4])
                    throw new Asn1SetDuplicateException("emissionHCNOX");
                elemsPresent[4] = true;
                emissionHCNOX = new Int2();
                emissionHCNOX.Decode(buffer);
            } else {
                // Unknown member names are rejected rather than skipped, so JSON written with
                // extra fields fails to decode.
                throw new Asn1Exception("unexpected elem: " + _memberName);
            }

            if (!buffer.NextCharacterIs(','))
                break;
            buffer.ReadCharacter(',');
        }
    }

    buffer.ReadCharacter('}');

        if (unitType == null)
            throw new Asn1MissingRequiredException("unitType");
        if (emissionCO == null)
            throw new Asn1MissingRequiredException("emissionCO");
        if (emissionHC == null)
            throw new Asn1MissingRequiredException("emissionHC");
        if (emissionNOX == null)
            throw new Asn1MissingRequiredException("emissionNOX");
        if (emissionHCNOX == null)
            throw new Asn1MissingRequiredException("emissionHCNOX");


    }

    /// <summary>
    /// Encodes instance data using the provided encode buffer.
    /// </summary>
    /// <param name="outstream">
    ///                 - The buffer into which to encode the ASN.1 data.
    ///                 - of type Asn1JsonOutputStream</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an encoding error occurs</exception>
    public override void Encode(Asn1JsonOutputStream outstream)
    {


    // Output is a JSON object with all five members in declaration order. Each member after the
    // first is preceded by a comma and a new indented line.
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();















        // unitType is validated before anything is written. For the later members, the check runs
        // after the earlier members are already in the stream, so a failure leaves partial output
        // behind.
        if (unitType == null)
            throw new Asn1MissingRequiredException("unitType");

        outstream.Write('"');
        outstream.Write("unitType");
        outstream.Write("\":");
        unitType.Encode(outstream);


        if (emissionCO == null)
            throw new Asn1MissingRequiredException("emissionCO");

        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("emissionCO");
        outstream.Write("\":");
        if (emissionCO.mValue < 0L || emissionCO.mValue > 32767L)
            throw new Asn1ConsVioException("emissionCO.mValue", emissionCO.mValue);
        emissionCO.Encode(outstream);


        if (emissionHC == null)
            throw new Asn1MissingRequiredException("emissionHC");

        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("emissionHC");
        outstream.Write("\":");
        emissionHC.Encode(outstream);


        if (emissionNOX == null)
            throw new Asn1MissingRequiredException("emissionNOX");

        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("emissionNOX");
        outstream.Write("\":");
        emissionNOX.Encode(outstream);


        if (emissionHCNOX == null)
            throw new Asn1MissingRequiredException("emissionHCNOX");

        outstream.Write(',');
        outstream.Indent();
        outstream.Write('"');
        outstream.Write("emissionHCNOX");
        outstream.Write("\":");
        emissionHCNOX.Encode(outstream);



    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
    }



    /// <summary>
    /// Decodes instance data using the provided decode buffer.
    /// </summary>
    /// <param name="buffer">
    ///                 - The buffer from which to decode the ASN.1 data.
    ///                 - of type Asn1PerDecodeBuffer</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an decoding error occurs</exception>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        Init();

/* Decode element#1 */
        if (true == true) {
            buffer.Context.EventDispatcher.StartElement("unitType", -1);
            var idx = UnitType.DecodeEnumValue(buffer);
            unitType = UnitType.ValueOf(idx);
            buffer.Context.EventDispatcher.EndElement("unitType", -1);
        }
/* Decode element#2 */
        if (true == true) {
            buffer.Context.EventDispatcher.StartElement("emissionCO", -1);
            emissionCO = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
            // PER relies on fixed element order and on the 0..32767 bounds. Encode and decode must
            // use identical bounds, or the bit stream goes out of step for every following field.
            emissionCO.Decode(buffer, 0L, 32767L);
            buffer.Context.EventDispatcher.EndElement("emissionCO", -1);
        }
/* Decode element#3 */
        if (true == true) {
            buffer.Context.EventDispatcher.StartElement("emissionHC", -1);
            emissionHC = new Int2();
            emissionHC.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("emissionHC", -1);
        }
/* Decode element#4 */
        if (true == true) {
            buffer.Context.EventDispatcher.StartElement("emissionNOX", -1);
            emissionNOX = new Int2();
            emissionNOX.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("emissionNOX", -1);
        }
/* Decode element#5 */
        if (true == true) {
            buffer.Context.EventDispatcher.StartElement("emissionHCNOX", -1);
            emissionHCNOX = new Int2();
            emissionHCNOX.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("emissionHCNOX", -1);
        }
    }

    /// <summary>
    /// Encodes instance data using the provided encode buffer.
    /// </summary>
    /// <param name="buffer">
    ///                 - The buffer into which to encode the ASN.1 data.
    ///                 - of type Asn1PerEncodeBuffer</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an encoding error occurs</exception>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
/* Encode element#1 */
        if (unitType != null) {
            buffer.Context.EventDispatcher.StartElement("unitType", -1);
            unitType.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("unitType", -1);
        } else throw new Asn1MissingRequiredException("unitType");
/* Encode element#2 */
        if (emissionCO != null) {
            buffer.Context.EventDispatcher.StartElement("emissionCO", -1);
            emissionCO.Encode(buffer, 0L, 32767L);
            buffer.Context.EventDispatcher.EndElement("emissionCO", -1);
        } else throw new Asn1MissingRequiredException("emissionCO");
/* Encode element#3 */
        if (emissionHC != null) {
            buffer.Context.EventDispatcher.StartElement("emissionHC", -1);
            emissionHC.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("emissionHC", -1);
        } else throw new Asn1MissingRequiredException("emissionHC");
/* Encode element#4 */
        if (emissionNOX != null) {
            buffer.Context.EventDispatcher.StartElement("emissionNOX", -1);
            emissionNOX.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("emissionNOX", -1);
        } else throw new Asn1MissingRequiredException("emissionNOX");
/* Encode element#5 */
        if (emissionHCNOX != null) {
            buffer.Context.EventDispatcher.StartElement("emissionHCNOX", -1);
            emissionHCNOX.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("emissionHCNOX", -1);
        } else throw new Asn1MissingRequiredException("emissionHCNOX");
    }

    /// <summary>
    /// Decodes instance data from an XML stream.
    /// </summary>
    /// <param name="reader">
    ///                 - The XML input stream.
    ///                 - of type System.Xml.XmlReader</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an decoding error occurs</exception>
    public void DecodeDocument(System.Xml.XmlReader reader) {
	// This moves to the first node and requires a start element there. A leading declaration or
	// comment therefore fails with "start tag expected".
	reader.Read();
	if (!reader.IsStartElement()) {
	    throw new Asn1Exception("start tag expected");
	}
	Decode(reader, false);
    }


    /// <summary>
    /// Decodes instance data from an XmlReader.
    /// </summary>
    /// <param name="reader">
    ///                 - The XmlReader used to parse data.
    ///                 - of type XmlReader</param>
    /// <param name="asGroup">
    ///                 - Indicates whether the current XML element
    ///                 - represents a SET/SEQUENCE definition or a class definition.
    ///                 - of type boolean</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an decoding error occurs</exception>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) 
    {
        Init();

	// Outside group mode, an empty wrapper element has no children, so it is reported as a missing
	// unitType, the first required member.
	if (!asGroup && reader.IsEmptyElement) {
	    throw new Asn1MissingRequiredException("unitType");
	}
	string elemName = null;
	if (!asGroup) {
	    reader.Read();
	    reader.MoveToContent();
	    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) 
	    {
		throw new System.Xml.XmlException("tag expected");
	    }
	}

	// XML members must appear in declaration order. A different element name at any position
	// raises an unexpected-element error, even if that member comes later in the sequence.
	if (reader.NodeType == XmlNodeType.Element) {
	    elemName = reader.LocalName;
	    if (elemName.Equals("unitType")) {

		if (reader.IsEmptyElement) { 
		    throw new Asn1Exception("unexpected empty element"); 
		} else {
		    reader.Read();
		    reader.MoveToContent();
		    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) 
		    {
			throw new System.Xml.XmlException("tag expected");
		    }
		    if (reader.NodeType != XmlNodeType.Element) { 
			throw new Asn1Exception("empty element content"); 
		    }
		    // unitType is written in XML as an empty child element whose name is the enumeration
		    // identifier, for example <unitType><x/></unitType>. Text content or child content
		    // inside it is rejected.
		    String _enumText = reader.LocalName;
		    if (!reader.IsEmptyElement) {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
			    throw new System.Xml.XmlException("tag expected");
			}
			if (reader.NodeType != XmlNodeType.EndElement) {
			    throw new Asn1Exception("non-empty element content"); 
			}
		    }
		    // Reading the enum consumes the identifier element, the unitType end tag and one more
		    // node. This leaves the reader on the next member's start tag.
		    reader.Read();
		    reader.MoveToContent();
		    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) 
		    {
			throw new System.Xml.XmlException("tag expected");
		    }
		    if (reader.NodeType != XmlNodeType.EndElement) { 
			throw new Asn1Exception("end of element content expected"); 
		    }
		    reader.Read();
		    int _enumValue = UnitType.ParseValue(_enumText);
		    unitType = UnitType.ValueOf(_enumValue);
		    reader.MoveToContent();
		    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
			throw new System.Xml.XmlException("tag expected");
		    }
		}
	    } else throw new Asn1XmlUnexpElemExc(elemName);
	} else throw new Asn1MissingRequiredException("unitType");


	if (reader.NodeType == XmlNodeType.Element) {
	    elemName = reader.LocalName;
	    if (elemName.Equals("emissionCO")) {

		emissionCO = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
		// This reads the text content and advances the reader past the end tag. The value is then
		// range-checked, just as in the binary decoders.
		string _elemXmlText = reader.ReadElementContentAsString();
		emissionCO.DecodeXER(_elemXmlText, null);
		if (emissionCO.mValue < 0L || emissionCO.mValue > 32767L)
		    throw new Asn1ConsVioException("emissionCO.mValue", emissionCO.mValue);
                reader.MoveToContent();
	        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
		    throw new System.Xml.XmlException("tag expected");
		}
	    } else throw new Asn1XmlUnexpElemExc(elemName);
	} else throw new Asn1MissingRequiredException("emissionCO");


	if (reader.NodeType == XmlNodeType.Element) {
	    elemName = reader.LocalName;
	    if (elemName.Equals("emissionHC")) {

		emissionHC = new Int2();
		emissionHC.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
		    throw new System.Xml.XmlException("tag expected");
		}
	    } else throw new Asn1XmlUnexpElemExc(elemName);
	} else throw new Asn1MissingRequiredException("emissionHC");


	if (reader.NodeType == XmlNodeType.Element) {
	    elemName = reader.LocalName;
	    if (elemName.Equals("emissionNOX")) {

		emissionNOX = new Int2();
		emissionNOX.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
		    throw new System.Xml.XmlException("tag expected");
		}
	    } else throw new Asn1XmlUnexpElemExc(elemName);
	} else throw new Asn1MissingRequiredException("emissionNOX");


	if (reader.NodeType == XmlNodeType.Element) {
	    elemName = reader.LocalName;
	    if (elemName.Equals("emissionHCNOX")) {

		emissionHCNOX = new Int2();
		emissionHCNOX.Decode(reader, false);
		reader.MoveToContent();
		if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
		    throw new System.Xml.XmlException("tag expected");
		}
	    } else throw new Asn1XmlUnexpElemExc(elemName);
	} else throw new Asn1MissingRequiredException("emissionHCNOX");




	// When decoding the whole element, any extra child after emissionHCNOX is rejected. Then the
	// wrapper's end tag is consumed. In group mode, the caller owns the surrounding element.
	if (!asGroup) {
	    if (reader.NodeType == XmlNodeType.Element) {
		throw new Asn1XmlUnexpElemExc(reader.LocalName);
	    }
	    reader.Read();
	}
    }

    /// <summary>
    /// Write an XML start tag, element data, and end tag.
    /// </summary>
    /// <param name="buffer">
    ///                 - The XER output stream.
    ///                 - of type Asn1XerEncoder</param>
    /// <param name="elemName">
    ///                 - The name to use in the XML tags.
    ///                 - of type String</param>
    /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">
    /// If an encoding error occurs</exception>
    public override void Encode(Asn1XerEncoder buffer, System.String elemName) 
    {
	// A null element name defaults to the type name, for example <ExhaustEmissionValues>.
	if (elemName == null)
	    elemName = "ExhaustEmissionValues";
        buffer.EncodeStartElement (elemName);
        buffer.IncrLevel();




        buffer.Context.EventDispatcher.StartElement("unitType", -1);
        unitType.Encode(buffer, "unitType");
        buffer.Context.EventDispatcher.EndElement("unitType", -1);


        buffer.Context.EventDispatcher.StartElement("emissionCO", -1);
        if (emissionCO.mValue < 0L || emissionCO.mValue > 32767L)
            throw new Asn1ConsVioException("emissionCO.mValue", emissionCO.mValue);
        emissionCO.Encode(buffer, "emissionCO");
        buffer.Context.EventDispatcher.EndElement("emissionCO", -1);


        buffer.Context.EventDispatcher.StartElement("emissionHC", -1);
        emissionHC.Encode(buffer, "emissionHC");
        buffer.Context.EventDispatcher.EndElement("emissionHC", -1);


        buffer.Context.EventDispatcher.StartElement("emissionNOX", -1);
        emissionNOX.Encode(buffer, "emissionNOX");
        buffer.Context.EventDispatcher.EndElement("emissionNOX", -1);


        buffer.Context.EventDispatcher.StartElement("emissionHCNOX", -1);
        emissionHCNOX.Encode(buffer, "emissionHCNOX");
        buffer.Context.EventDispatcher.EndElement("emissionHCNOX", -1);


        buffer.DecrLevel ();
        buffer.EncodeEndElement (elemName);
    }


} // end of ExhaustEmissionValues class

} // end of namespace
#pragma warning restore CS1591
