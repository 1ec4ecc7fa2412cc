/*
 * Holds one of eight lane-attribute alternatives, or an extension that is not recognized, and
 * converts it to and from BER, PER, JSON and XER, and also prints it as text. Each decoder reads a
 * wire marker to pick the alternative: a BER context tag, a PER index, a JSON key or an XML
 * element name. It then decodes the matching LaneAttributes_* object and stores it under a choice
 * id. Each encoder does the reverse: it switches on choiceID and casts the stored element to the
 * class that id implies. The constants link every format: id N is BER tag N-1 and PER index N-1,
 * and the names returned by ElemName are the JSON keys and XML tags. The BER and PER codecs and
 * the XER encoder also report start and end events, named after the alternative, to the buffer
 * context's event dispatcher.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
/// <summary>
/// choiceID, element, SetElement and GetElement are inherited from Asn1Choice, since this class
/// declares none of them and the other base is an interface; the two XmlReader-based methods below
/// supply the Asn1XerDecodeMethod side.
/// </summary>
public class LaneTypeAttributes : Asn1Choice, Asn1XerDecodeMethod {
    /// <summary>
    /// Choice ids 1 to 8 are the root alternatives in declaration order, and 9 marks any extension.
    /// Each root id is one more than its BER context tag number and its PER index. For example,
    /// _STRIPING = 6 is tag [5] in BER and index 5 in PER.
    /// </summary>
    public const byte _VEHICLE = (byte)1;
    public const byte _CROSSWALK = (byte)2;
    public const byte _BIKELANE = (byte)3;
    public const byte _SIDEWALK = (byte)4;
    public const byte _MEDIAN = (byte)5;
    public const byte _STRIPING = (byte)6;
    public const byte _TRACKEDVEHICLE = (byte)7;
    public const byte _PARKING = (byte)8;
    public const byte _EXTELEM1 = (byte)9;

    /// <summary>
    /// Used by the XER encoder as the wrapper element name when the caller passes a null name.
    /// </summary>
    public string AsnTypeName { get {
            return "LaneTypeAttributes";
    } }

    /// <summary>
    /// A static constructor runs once, before the first instance is created or any static member is
    /// used. So the two values from _DSRCValues reach Asn1Type's static setters before this class
    /// encodes or decodes anything.
    /// </summary>
    static LaneTypeAttributes() {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    /* default constructor */
    public LaneTypeAttributes() { }

    /* initializing constructor */
    public LaneTypeAttributes(byte choiceId_, Asn1Type element_) {
        // Stores element_ under choiceId_ without checking that its class matches the id. A
        // mismatch only shows up later, when an encoder casts element to the class that id implies
        // and the cast throws InvalidCastException.
        SetElement((int)choiceId_, element_);
    }

    #region ElemName Property
    public override string ElemName {
        get {
            // Maps choiceID to the alternative's name, which serves as the JSON key, the XML tag
            // and the event name. Id 9 gives "...". Id 0 (nothing chosen) or any id above 9, such
            // as one the PER decoder derives for a later extension index, gives "UNDEFINED".
            switch (choiceID)
            {
                case 1: return "vehicle";
                case 2: return "crosswalk";
                case 3: return "bikeLane";
                case 4: return "sidewalk";
                case 5: return "median";
                case 6: return "striping";
                case 7: return "trackedVehicle";
                case 8: return "parking";
                case 9: return "...";
            }
            return "UNDEFINED";
        }

    }
    #endregion

    

    #region Set Methods
    
    /// <summary>
    /// Each setter selects one root alternative by passing its fixed id to SetElement. Because the
    /// parameter type fixes the class, the id and the element cannot disagree, as they can with the
    /// initializing constructor.
    /// </summary>
    public void Set_vehicle (LaneAttributes_Vehicle value) {
        SetElement(1, value);
    }
    
    public void Set_crosswalk (LaneAttributes_Crosswalk value) {
        SetElement(2, value);
    }
    
    public void Set_bikeLane (LaneAttributes_Bike value) {
        SetElement(3, value);
    }
    
    public void Set_sidewalk (LaneAttributes_Sidewalk value) {
        SetElement(4, value);
    }
    
    public void Set_median (LaneAttributes_Barrier value) {
        SetElement(5, value);
    }
    
    public void Set_striping (LaneAttributes_Striping value) {
        SetElement(6, value);
    }
    
    public void Set_trackedVehicle (LaneAttributes_TrackedVehicle value) {
        SetElement(7, value);
    }
    
    public void Set_parking (LaneAttributes_Parking value) {
        SetElement(8, value);
    }
    #endregion
    

    #region Encode-Decode Methods
    /// <summary>
    /// Reads one tag-and-length header and dispatches on the context tag number, 0 to 7. The
    /// decoded length is passed to the alternative's own decoder as its implicit content length.
    /// The explicitTagging and implicitLength arguments are not read.
    /// </summary>
    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {    
        Asn1Tag tag = new Asn1Tag();
        // Marks the position before the header so that the extension branch can rewind to it and
        // hand the whole element, header included, to the open type.
        buffer.Mark();
        int decLen = buffer.DecodeTagAndLength(tag);
                // Tag [0] selects vehicle, tag [1] crosswalk, and so on up to [7] for parking. For
                // example, a header with tag [4] and length 2 sends two content bytes to
                // LaneAttributes_Barrier and stores the result under id 5.
                if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 0)) {
            buffer.Context.EventDispatcher.StartElement("vehicle", -1);
            LaneAttributes_Vehicle lc_1 = new LaneAttributes_Vehicle();
            lc_1.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("vehicle", -1);
            SetElement(_VEHICLE, lc_1);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 1)) {
            buffer.Context.EventDispatcher.StartElement("crosswalk", -1);
            LaneAttributes_Crosswalk lc_2 = new LaneAttributes_Crosswalk();
            lc_2.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("crosswalk", -1);
            SetElement(_CROSSWALK, lc_2);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 2)) {
            buffer.Context.EventDispatcher.StartElement("bikeLane", -1);
            LaneAttributes_Bike lc_3 = new LaneAttributes_Bike();
            lc_3.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("bikeLane", -1);
            SetElement(_BIKELANE, lc_3);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 3)) {
            buffer.Context.EventDispatcher.StartElement("sidewalk", -1);
            LaneAttributes_Sidewalk lc_4 = new LaneAttributes_Sidewalk();
            lc_4.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("sidewalk", -1);
            SetElement(_SIDEWALK, lc_4);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 4)) {
            buffer.Context.EventDispatcher.StartElement("median", -1);
            LaneAttributes_Barrier lc_5 = new LaneAttributes_Barrier();
            lc_5.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("median", -1);
            SetElement(_MEDIAN, lc_5);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 5)) {
            buffer.Context.EventDispatcher.StartElement("striping", -1);
            LaneAttributes_Striping lc_6 = new LaneAttributes_Striping();
            lc_6.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("striping", -1);
            SetElement(_STRIPING, lc_6);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 6)) {
            buffer.Context.EventDispatcher.StartElement("trackedVehicle", -1);
            LaneAttributes_TrackedVehicle lc_7 = new LaneAttributes_TrackedVehicle();
            lc_7.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("trackedVehicle", -1);
            SetElement(_TRACKEDVEHICLE, lc_7);
        }        else if (tag.Equals(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 7)) {
            buffer.Context.EventDispatcher.StartElement("parking", -1);
            LaneAttributes_Parking lc_8 = new LaneAttributes_Parking();
            lc_8.Decode(buffer, false, decLen);
            buffer.Context.EventDispatcher.EndElement("parking", -1);
            SetElement(_PARKING, lc_8);
        }        else {
        // Any tag not matched above is kept as extension id 9. The buffer rewinds to the mark and
        // the open type decodes the full element with explicitTagging true, so the element is
        // kept, header included, without being interpreted.
        buffer.Reset();
        buffer.Context.EventDispatcher.StartElement("...", -1);
        SetElement(_EXTELEM1, new Asn1OpenType());
        element.Decode(buffer, true, 0);
        buffer.Context.EventDispatcher.EndElement("...", -1);
    }
}
    #endregion

    #region BER Methods
    /// <summary>
    /// Encodes the chosen alternative's content first and then its context tag and length, because
    /// the header needs the content length. The return value counts both parts. For example, 3
    /// content bytes under tag [0] with a one-byte tag and a one-byte length return 5.
    /// </summary>
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    int totalEncodedLen = 0;
    int encodedLen;
            switch (choiceID) {
                        case _VEHICLE:   
                LaneAttributes_Vehicle lc_9 = (LaneAttributes_Vehicle)GetElement();
                buffer.Context.EventDispatcher.StartElement("vehicle", -1);
                encodedLen = lc_9.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 0, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("vehicle", -1);
                break;
            case _CROSSWALK:   
                LaneAttributes_Crosswalk lc_10 = (LaneAttributes_Crosswalk)GetElement();
                buffer.Context.EventDispatcher.StartElement("crosswalk", -1);
                encodedLen = lc_10.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 1, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("crosswalk", -1);
                break;
            case _BIKELANE:   
                LaneAttributes_Bike lc_11 = (LaneAttributes_Bike)GetElement();
                buffer.Context.EventDispatcher.StartElement("bikeLane", -1);
                encodedLen = lc_11.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 2, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("bikeLane", -1);
                break;
            case _SIDEWALK:   
                LaneAttributes_Sidewalk lc_12 = (LaneAttributes_Sidewalk)GetElement();
                buffer.Context.EventDispatcher.StartElement("sidewalk", -1);
                encodedLen = lc_12.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 3, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("sidewalk", -1);
                break;
            case _MEDIAN:   
                LaneAttributes_Barrier lc_13 = (LaneAttributes_Barrier)GetElement();
                buffer.Context.EventDispatcher.StartElement("median", -1);
                encodedLen = lc_13.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 4, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("median", -1);
                break;
            case _STRIPING:   
                LaneAttributes_Striping lc_14 = (LaneAttributes_Striping)GetElement();
                buffer.Context.EventDispatcher.StartElement("striping", -1);
                encodedLen = lc_14.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 5, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("striping", -1);
                break;
            case _TRACKEDVEHICLE:   
                LaneAttributes_TrackedVehicle lc_15 = (LaneAttributes_TrackedVehicle)GetElement();
                buffer.Context.EventDispatcher.StartElement("trackedVehicle", -1);
                encodedLen = lc_15.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 6, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("trackedVehicle", -1);
                break;
            case _PARKING:   
                LaneAttributes_Parking lc_16 = (LaneAttributes_Parking)GetElement();
                buffer.Context.EventDispatcher.StartElement("parking", -1);
                encodedLen = lc_16.Encode(buffer, false);
                totalEncodedLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.PRIMITIVE, 7, encodedLen);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("parking", -1);
                break;
            // Adds no tag or length here. The open type's own encoding is the whole output, which
            // matches the decoder keeping the header inside the open type.
            case _EXTELEM1: {
                Asn1OpenType lc_17 = (Asn1OpenType)GetElement();
                buffer.Context.EventDispatcher.StartElement("extElem1", -1);
                encodedLen = lc_17.Encode(buffer, false);
                totalEncodedLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement("extElem1", -1);
                break;
            }
            // Reached for id 0, when no alternative is set, and for any id above 9.
            default: throw new Asn1InvalidChoiceOptionException();
        }

        return totalEncodedLen;
    }
    #endregion

    #region JSON Methods
    /// <summary>
    /// Expects a JSON object with one member whose key names the alternative. For example,
    /// {"median":{...}} decodes into LaneAttributes_Barrier under id 5. The final ReadCharacter
    /// expects the closing brace right after that single value.
    /// </summary>
    public override void Decode (Asn1JsonDecodeBuffer buffer) {
        buffer.ReadCharacter('{');
        String key = buffer.ReadString();
        buffer.ReadCharacter(':');
        if (key.Equals("vehicle")) {
            LaneAttributes_Vehicle lc_18 = new LaneAttributes_Vehicle();
            lc_18.Decode(buffer);
            SetElement(_VEHICLE, lc_18);
        }        else if (key.Equals("crosswalk")) {
            LaneAttributes_Crosswalk lc_19 = new LaneAttributes_Crosswalk();
            lc_19.Decode(buffer);
            SetElement(_CROSSWALK, lc_19);
        }        else if (key.Equals("bikeLane")) {
            LaneAttributes_Bike lc_20 = new LaneAttributes_Bike();
            lc_20.Decode(buffer);
            SetElement(_BIKELANE, lc_20);
        }        else if (key.Equals("sidewalk")) {
            LaneAttributes_Sidewalk lc_21 = new LaneAttributes_Sidewalk();
            lc_21.Decode(buffer);
            SetElement(_SIDEWALK, lc_21);
        }        else if (key.Equals("median")) {
            LaneAttributes_Barrier lc_22 = new LaneAttributes_Barrier();
            lc_22.Decode(buffer);
            SetElement(_MEDIAN, lc_22);
        }        else if (key.Equals("striping")) {
            LaneAttributes_Striping lc_23 = new LaneAttributes_Striping();
            lc_23.Decode(buffer);
            SetElement(_STRIPING, lc_23);
        }        else if (key.Equals("trackedVehicle")) {
            LaneAttributes_TrackedVehicle lc_24 = new LaneAttributes_TrackedVehicle();
            lc_24.Decode(buffer);
            SetElement(_TRACKEDVEHICLE, lc_24);
        }        else if (key.Equals("parking")) {
            LaneAttributes_Parking lc_25 = new LaneAttributes_Parking();
            lc_25.Decode(buffer);
            SetElement(_PARKING, lc_25);
        }        else {
            // An unknown key is not treated as an error. The open type reads the value itself,
            // given the key already consumed, and is stored as extension id 9.
            Asn1OpenType lc_26 = new Asn1OpenType();
            lc_26.DecodeExtension(buffer,key);
            SetElement(_EXTELEM1, lc_26);
        }
        buffer.ReadCharacter('}');
    }

    /// <summary>
    /// Writes a one-member object. It raises the indent level before the member and lowers it
    /// before the closing brace, so nested output is indented one step deeper.
    /// </summary>
    public override void Encode (Asn1JsonOutputStream outstream) {
        outstream.Write('{');
        outstream.IncrLevel();
        outstream.Indent();
        switch (choiceID) {
            case _VEHICLE:
                // Writes the quote, the name, then a quote and colon, so the alternative's encoded
                // value follows the key directly.
                outstream.Write('\"');
                outstream.Write("vehicle");
                outstream.Write("\":");
                ((LaneAttributes_Vehicle)element).Encode(outstream);
                    break;
            case _CROSSWALK:
                outstream.Write('\"');
                outstream.Write("crosswalk");
                outstream.Write("\":");
                ((LaneAttributes_Crosswalk)element).Encode(outstream);
                    break;
            case _BIKELANE:
                outstream.Write('\"');
                outstream.Write("bikeLane");
                outstream.Write("\":");
                ((LaneAttributes_Bike)element).Encode(outstream);
                    break;
            case _SIDEWALK:
                outstream.Write('\"');
                outstream.Write("sidewalk");
                outstream.Write("\":");
                ((LaneAttributes_Sidewalk)element).Encode(outstream);
                    break;
            case _MEDIAN:
                outstream.Write('\"');
                outstream.Write("median");
                outstream.Write("\":");
                ((LaneAttributes_Barrier)element).Encode(outstream);
                    break;
            case _STRIPING:
                outstream.Write('\"');
                outstream.Write("striping");
                outstream.Write("\":");
                ((LaneAttributes_Striping)element).Encode(outstream);
                    break;
            case _TRACKEDVEHICLE:
                outstream.Write('\"');
                outstream.Write("trackedVehicle");
                outstream.Write("\":");
                ((LaneAttributes_TrackedVehicle)element).Encode(outstream);
                    break;
            case _PARKING:
                outstream.Write('\"');
                outstream.Write("parking");
                outstream.Write("\":");
                ((LaneAttributes_Parking)element).Encode(outstream);
                    break;
            case _EXTELEM1:
                ((Asn1OpenType)element).EncodeAsExtension(outstream);
                    break;
            default: throw new Asn1InvalidChoiceOptionException();
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }
    #endregion

    #region PER Methods
    public override void Decode (Asn1PerDecodeBuffer buffer) {
        int index;
        // The leading bit splits root alternatives from extensions. When it is set, a small
        // non-negative number gives the extension index and choiceID becomes index + 9. So index 0
        // gives id 9, and index 2 gives id 11, for which ElemName returns "UNDEFINED".
        if (buffer.DecodeBit("extbit")) {
            index = buffer.DecodeSmallNonNegWholeNumber();
            choiceID = index + _EXTELEM1;
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            // Aligns to a byte before the open type, just as the encoder aligns at the same point.
            // Without matching calls on both sides, every later bit would be read at the wrong
            // offset.
            buffer.ByteAlign();
            Asn1OpenType lc_27 = new Asn1OpenType();
            lc_27.Decode(buffer);
            SetElement(_EXTELEM1, lc_27);
        }
        else {
        // The root index is a constrained whole number with the same bound of 8 that the encoder
        // uses. Index 0 to 7 maps to ids 1 to 8; for example, index 6 is trackedVehicle. choiceID
        // is set before the switch so that the start event can already use ElemName.
        index = (int)buffer.DecodeConsWholeNumber(8, "index");
        choiceID = index + 1;
        buffer.Context.EventDispatcher.StartElement(ElemName, -1);
        switch (index) {
            case 0: {
                LaneAttributes_Vehicle lc_28 = new LaneAttributes_Vehicle();
                lc_28.Decode(buffer);
                // Root alternatives are assigned straight to element, not through SetElement,
                // because choiceID was already set from the index.
                element = lc_28;
                break;
            }
                case 1: {
                LaneAttributes_Crosswalk lc_29 = new LaneAttributes_Crosswalk();
                lc_29.Decode(buffer);
                element = lc_29;
                break;
            }
                case 2: {
                LaneAttributes_Bike lc_30 = new LaneAttributes_Bike();
                lc_30.Decode(buffer);
                element = lc_30;
                break;
            }
                case 3: {
                LaneAttributes_Sidewalk lc_31 = new LaneAttributes_Sidewalk();
                lc_31.Decode(buffer);
                element = lc_31;
                break;
            }
                case 4: {
                LaneAttributes_Barrier lc_32 = new LaneAttributes_Barrier();
                lc_32.Decode(buffer);
                element = lc_32;
                break;
            }
                case 5: {
                LaneAttributes_Striping lc_33 = new LaneAttributes_Striping();
                lc_33.Decode(buffer);
                element = lc_33;
                break;
            }
                case 6: {
                LaneAttributes_TrackedVehicle lc_34 = new LaneAttributes_TrackedVehicle();
                lc_34.Decode(buffer);
                element = lc_34;
                break;
            }
                case 7: {
                LaneAttributes_Parking lc_35 = new LaneAttributes_Parking();
                lc_35.Decode(buffer);
                element = lc_35;
                break;
            }
                // Any index that has no case throws, carrying both the buffer and the offending
                // index.
                default: throw new Asn1InvalidChoiceOptionException(buffer, index);
        }
        }
        // Calls ElemName again for the end event after the alternative is stored, so start and end
        // events for a root alternative carry the same name.
        buffer.Context.EventDispatcher.EndElement(ElemName, -1);
    }

    public override void Encode (Asn1PerEncodeBuffer buffer) {
        // Any id above 8 is an extension. This single test decides both the leading bit and which
        // branch runs, mirroring the decoder.
        bool extbit = choiceID > 8;
        buffer.EncodeBit(extbit, "extbit");
        if (extbit) {
            // Sends the extension index as choiceID - 9, so id 9 becomes 0. The open type content
            // then follows after byte alignment, in the same order the decoder reads it.
            buffer.EncodeSmallNonNegWholeNumber(choiceID - _EXTELEM1);
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            Asn1OpenType lc_36 = (Asn1OpenType)element;
            buffer.ByteAlign();
            lc_36.Encode(buffer);
        }
        else {
        // Sends the root index as choiceID - 1 under the bound of 8. For example, parking (id 8)
        // clears the bit and writes index 7, which the decoder turns back into id 8.
        buffer.EncodeConsWholeNumber(choiceID - 1, 8, "index");
        buffer.Context.EventDispatcher.StartElement(ElemName, -1);
        switch (choiceID) {
            case _VEHICLE:
                ((LaneAttributes_Vehicle)element).Encode(buffer);
                break;
            case _CROSSWALK:
                ((LaneAttributes_Crosswalk)element).Encode(buffer);
                break;
            case _BIKELANE:
                ((LaneAttributes_Bike)element).Encode(buffer);
                break;
            case _SIDEWALK:
                ((LaneAttributes_Sidewalk)element).Encode(buffer);
                break;
            case _MEDIAN:
                ((LaneAttributes_Barrier)element).Encode(buffer);
                break;
            case _STRIPING:
                ((LaneAttributes_Striping)element).Encode(buffer);
                break;
            case _TRACKEDVEHICLE:
                ((LaneAttributes_TrackedVehicle)element).Encode(buffer);
                break;
            case _PARKING:
                ((LaneAttributes_Parking)element).Encode(buffer);
                break;
            // No root case matches id 0 or a negative id.
            default: throw new Asn1InvalidChoiceOptionException();
        }
        }
        buffer.Context.EventDispatcher.EndElement(ElemName, -1);
    }
    #endregion

    #region XER Stream Methods
    /// <summary>
    /// Entry point for a whole XML document. It advances the reader to the first node, requires
    /// that node to be a start element, and decodes it as the choice wrapper.
    /// </summary>
    public void DecodeDocument(XmlReader reader) {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader,false);
    }

    /// <summary>
    /// With asGroup false, the reader sits on the wrapper element, which must not be empty, and the
    /// method steps into it. With asGroup true, the reader is already on the alternative's own
    /// element. In both cases the current node must be an element naming the alternative; an end
    /// tag, meaning no alternative is present, throws.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup) {
        if (!asGroup && reader.IsEmptyElement) {
            throw new Asn1InvalidChoiceOptionException();
        }
        if (!asGroup) {
            reader.Read();
            // MoveToContent skips whitespace, comments and processing instructions. The check
            // below therefore sees the first content node, and plain text there throws.
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
        }
        String tagName = null;
        if (reader.NodeType == XmlNodeType.Element) {
            tagName = reader.LocalName;
            // The local name picks the alternative, and each one is stored through its typed
            // setter. For example, <sidewalk> decodes a LaneAttributes_Sidewalk and stores it
            // under id 4.
            if (tagName.Equals("vehicle")) {
                LaneAttributes_Vehicle lc_37 =
                    new LaneAttributes_Vehicle();
                lc_37.Decode(reader, false);
                Set_vehicle(lc_37);
            }            else if (tagName.Equals("crosswalk")) {
                LaneAttributes_Crosswalk lc_38 =
                    new LaneAttributes_Crosswalk();
                lc_38.Decode(reader, false);
                Set_crosswalk(lc_38);
            }            else if (tagName.Equals("bikeLane")) {
                LaneAttributes_Bike lc_39 =
                    new LaneAttributes_Bike();
                lc_39.Decode(reader, false);
                Set_bikeLane(lc_39);
            }            else if (tagName.Equals("sidewalk")) {
                LaneAttributes_Sidewalk lc_40 =
                    new LaneAttributes_Sidewalk();
                lc_40.Decode(reader, false);
                Set_sidewalk(lc_40);
            }            else if (tagName.Equals("median")) {
                LaneAttributes_Barrier lc_41 =
                    new LaneAttributes_Barrier();
                lc_41.Decode(reader, false);
                Set_median(lc_41);
            }            else if (tagName.Equals("striping")) {
                LaneAttributes_Striping lc_42 =
                    new LaneAttributes_Striping();
                lc_42.Decode(reader, false);
                Set_striping(lc_42);
            }            else if (tagName.Equals("trackedVehicle")) {
                LaneAttributes_TrackedVehicle lc_43 =
                    new LaneAttributes_TrackedVehicle();
                lc_43.Decode(reader, false);
                Set_trackedVehicle(lc_43);
            }            else if (tagName.Equals("parking")) {
                LaneAttributes_Parking lc_44 =
                    new LaneAttributes_Parking();
                lc_44.Decode(reader, false);
                Set_parking(lc_44);
            }            else {
                // An unknown tag is captured as raw XML text in an Asn1ChoiceExt and stored under
                // extension id 9. The content is kept but not decoded.
                Asn1ChoiceExt lc_45 = new Asn1ChoiceExt();
                lc_45.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                SetElement(_EXTELEM1, lc_45);
            }
            // After the alternative, only a start or end tag is accepted. With asGroup false, the
            // Read below then steps past that node, which is normally the wrapper's end tag.
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException("tag expected");
            }
        }        else {
            throw new Asn1InvalidChoiceOptionException();
        }
        if (!asGroup) {
            reader.Read();
        }
    }

    public override void Encode (Asn1XerEncoder buffer, string elemName) {
        // A null elemName falls back to AsnTypeName. An empty string writes no wrapper, so only
        // the alternative's own element appears. For example, a sidewalk with a null name is
        // written inside a LaneTypeAttributes element, with sidewalk as its child.
        if (elemName == null) {
            elemName = AsnTypeName;
        }
        if (elemName.Length > 0) {
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
        }
        switch (choiceID) {
            case _VEHICLE:
                LaneAttributes_Vehicle lc_46 = (LaneAttributes_Vehicle)GetElement();
                buffer.Context.EventDispatcher.StartElement("vehicle", -1);
                lc_46.Encode(buffer, "vehicle");
                buffer.Context.EventDispatcher.EndElement("vehicle", -1);
                break;
            case _CROSSWALK:
                LaneAttributes_Crosswalk lc_47 = (LaneAttributes_Crosswalk)GetElement();
                buffer.Context.EventDispatcher.StartElement("crosswalk", -1);
                lc_47.Encode(buffer, "crosswalk");
                buffer.Context.EventDispatcher.EndElement("crosswalk", -1);
                break;
            case _BIKELANE:
                LaneAttributes_Bike lc_48 = (LaneAttributes_Bike)GetElement();
                buffer.Context.EventDispatcher.StartElement("bikeLane", -1);
                lc_48.Encode(buffer, "bikeLane");
                buffer.Context.EventDispatcher.EndElement("bikeLane", -1);
                break;
            case _SIDEWALK:
                LaneAttributes_Sidewalk lc_49 = (LaneAttributes_Sidewalk)GetElement();
                buffer.Context.EventDispatcher.StartElement("sidewalk", -1);
                lc_49.Encode(buffer, "sidewalk");
                buffer.Context.EventDispatcher.EndElement("sidewalk", -1);
                break;
            case _MEDIAN:
                LaneAttributes_Barrier lc_50 = (LaneAttributes_Barrier)GetElement();
                buffer.Context.EventDispatcher.StartElement("median", -1);
                lc_50.Encode(buffer, "median");
                buffer.Context.EventDispatcher.EndElement("median", -1);
                break;
            case _STRIPING:
                LaneAttributes_Striping lc_51 = (LaneAttributes_Striping)GetElement();
                buffer.Context.EventDispatcher.StartElement("striping", -1);
                lc_51.Encode(buffer, "striping");
                buffer.Context.EventDispatcher.EndElement("striping", -1);
                break;
            case _TRACKEDVEHICLE:
                LaneAttributes_TrackedVehicle lc_52 = (LaneAttributes_TrackedVehicle)GetElement();
                buffer.Context.EventDispatcher.StartElement("trackedVehicle", -1);
                lc_52.Encode(buffer, "trackedVehicle");
                buffer.Context.EventDispatcher.EndElement("trackedVehicle", -1);
                break;
            case _PARKING:
                LaneAttributes_Parking lc_53 = (LaneAttributes_Parking)GetElement();
                buffer.Context.EventDispatcher.StartElement("parking", -1);
                lc_53.Encode(buffer, "parking");
                buffer.Context.EventDispatcher.EndElement("parking", -1);
                break;
            // The extension writes itself through EncodeAsExtension, with no dispatcher events
            // around it.
            case _EXTELEM1:
                ((Asn1OpenType)GetElement()).EncodeAsExtension(buffer);
                break;
            default: throw new Asn1InvalidChoiceOptionException();
        }
        // Tests the same condition as the start tag and reverses the level change, so the wrapper
        // stays balanced or is omitted entirely.
        if (elemName.Length > 0) {
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
    }
    #endregion

    #region Print Method
    /// <summary>
    /// Prints the variable name and an opening brace at _level, then the chosen element one level
    /// deeper under its ElemName, then the closing brace. If no element is set, only the two brace
    /// lines appear.
    /// </summary>
    public override void Print(TextWriter _out, string _varName, int _level)
    {
        this.Indent(_out, _level);

        _out.WriteLine(_varName + " {");
        if (element != null) {
            element.Print(_out, ElemName, _level+1);
        }

        this.Indent(_out, _level);
        _out.WriteLine("}");

    }
    #endregion
}
}
