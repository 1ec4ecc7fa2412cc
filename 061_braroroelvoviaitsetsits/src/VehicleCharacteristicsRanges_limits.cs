/*
 * Holds one vehicle-limit value chosen from eight alternatives, or an unrecognised extension
 * value, and converts it to and from BER, JSON, unaligned PER and XML (XER). The chosen
 * alternative lives in the base class's choiceID and element fields. The setters, the two-argument
 * constructor and every decoder fill those fields through SetElement or by direct assignment, and
 * every encoder, ElemName and Print read them back. Ids 1 to 8 follow declaration order: the BER
 * context tag number and the PER root index are each the id minus one, and id 9 stands for any
 * extension. The numberOfAxles integer is held to 0..7 on every encode and decode path.
 */
namespace braroro.elvovia.its.etsi.ts {
/**
 * Definition of VehicleCharacteristicsRanges-limits:
 *    representing the limits of the vehicle characteristics ranges
 */
public class VehicleCharacteristicsRanges_limits : Com.Garlabex.Asn1.Runtime.Asn1Choice, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {

    /// <summary>
    /// Ids 1 to 8 name the root alternatives in declaration order. Each encoder maps them by
    /// subtracting one: numberOfAxles (1) uses BER tag [0] and PER index 0, and soundLevel (8) uses
    /// tag [7] and index 7.
    /// </summary>
    public const byte _NUMBEROFAXLES = (byte)1;
    public const byte _VEHICLEDIMENSIONS = (byte)2;
    public const byte _VEHICLEWEIGHTLIMITS = (byte)3;
    public const byte _AXLEWEIGHTLIMITS = (byte)4;
    public const byte _PASSENGERCAPACITY = (byte)5;
    public const byte _EXHAUSTEMISSIONVALUES = (byte)6;
    public const byte _DIESELEMISSIONVALUES = (byte)7;
    public const byte _SOUNDLEVEL = (byte)8;
    /// <summary>
    /// One shared id for every extension alternative, whatever its position in the extension list.
    /// PER encoding treats any choiceID above 8 as an extension, and ElemName reports it as "...".
    /// </summary>
    public const byte _EXTELEM1 = (byte)9;

    /// <summary>
    /// Runs once before the type is first used, so the runtime's static settings are in place
    /// before any encode or decode call on this class.
    /// </summary>
    static VehicleCharacteristicsRanges_limits ()
    {
        // Both values come from the _IVIValues class and are handed to static setters on Asn1Type.
        // Other generated types that call the same setters overwrite the same runtime-wide state.
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2 (braroro.elvovia.its.etsi.ts._IVIValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation (braroro.elvovia.its.etsi.ts._IVIValues._licLocation);
    }

    /// <summary>
    /// Reports the ASN.1 kind of this type, not the type's own name.
    /// </summary>
    public string AsnTypeName { get { return "CHOICE"; } }

    /// <summary>
    /// Leaves no alternative chosen. A setter or decoder must run before any encoder, because each
    /// encoder switches on choiceID.
    /// </summary>
    public VehicleCharacteristicsRanges_limits()
    {
    }
 
    /// <summary>
    /// Chooses the alternative in one step. The caller must pair choiceId_ with an element of the
    /// matching class, since the encoders cast element to the class implied by the id.
    /// </summary>
    public VehicleCharacteristicsRanges_limits(byte choiceId_,
                                               Com.Garlabex.Asn1.Runtime.Asn1Type element_)
    {
        SetElement(choiceId_, element_);
    }

    /** get the name of the current element of this CHOICE */
    public override string ElemName
    {
        // Maps the current choiceID to the field name used in event notifications and Print. For
        // example, 3 gives "vehicleWeightLimits" and 9 gives "...".
        get {
            switch (choiceID) {
                case _NUMBEROFAXLES: return "numberOfAxles";
                case _VEHICLEDIMENSIONS: return "vehicleDimensions";
                case _VEHICLEWEIGHTLIMITS: return "vehicleWeightLimits";
                case _AXLEWEIGHTLIMITS: return "axleWeightLimits";
                case _PASSENGERCAPACITY: return "passengerCapacity";
                case _EXHAUSTEMISSIONVALUES: return "exhaustEmissionValues";
                case _DIESELEMISSIONVALUES: return "dieselEmissionValues";
                case _SOUNDLEVEL: return "soundLevel";
                case _EXTELEM1: return "...";
            }
            // Reached for any id outside 1..9. It can also happen after a PER extension decode,
            // which briefly sets choiceID to extIndex + 9, so an extIndex of 1 yields 10 and this
            // name.
            return "UNDEFINED";
        }
    }

    /** set the "numberOfAxles" field to the given value */
    public void Set_numberOfAxles(Com.Garlabex.Asn1.Runtime.Asn1Integer value)
    {
        // set desired CHOICE component
        SetElement (_NUMBEROFAXLES, value);
        return;
    }

    /** set the "vehicleDimensions" field to the given value */
    public void Set_vehicleDimensions(VehicleDimensions value)
    {
        // set desired CHOICE component
        SetElement (_VEHICLEDIMENSIONS, value);
        return;
    }

    /** set the "vehicleWeightLimits" field to the given value */
    public void Set_vehicleWeightLimits(VehicleWeightLimits value)
    {
        // set desired CHOICE component
        SetElement (_VEHICLEWEIGHTLIMITS, value);
        return;
    }

    /** set the "axleWeightLimits" field to the given value */
    public void Set_axleWeightLimits(AxleWeightLimits value)
    {
        // set desired CHOICE component
        SetElement (_AXLEWEIGHTLIMITS, value);
        return;
    }

    /** set the "passengerCapacity" field to the given value */
    public void Set_passengerCapacity(PassengerCapacity value)
    {
        // set desired CHOICE component
        SetElement (_PASSENGERCAPACITY, value);
        return;
    }

    /** set the "exhaustEmissionValues" field to the given value */
    public void Set_exhaustEmissionValues(ExhaustEmissionValues value)
    {
        // set desired CHOICE component
        SetElement (_EXHAUSTEMISSIONVALUES, value);
        return;
    }

    /** set the "dieselEmissionValues" field to the given value */
    public void Set_dieselEmissionValues(DieselEmissionValues value)
    {
        // set desired CHOICE component
        SetElement (_DIESELEMISSIONVALUES, value);
        return;
    }

    /** set the "soundLevel" field to the given value */
    public void Set_soundLevel(SoundLevel value)
    {
        // set desired CHOICE component
        SetElement (_SOUNDLEVEL, value);
        return;
    }

    // methods to encode/decode based on specified encoding rules

    /* BER decode method */

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
        // The tag object receives the class, form and number of the outer TLV, which then selects
        // the alternative.
        Com.Garlabex.Asn1.Runtime.Asn1Tag tag = new Com.Garlabex.Asn1.Runtime.Asn1Tag();
        int length;

        // The position before the tag is saved, so the unknown-tag branch can rewind and hand the
        // complete TLV, tag included, to the open type.
        buffer.Mark();
        // The length returned here is passed to the component decoder as its implicit length,
        // because the context tag replaces the component's own tag.
        length = buffer.DecodeTagAndLength (tag);
        // 128 is the context-specific class bit and 0 the primitive form, so only [0] with a
        // primitive encoding selects numberOfAxles. A constructed [0] falls through to the
        // extension branch.
        if (tag.Equals((short)128, (short)0, 0)) { /* context-specific, primitive */
            // begin decoding Asn1Integer
            buffer.Context.EventDispatcher.StartElement ("numberOfAxles", -1);

            Com.Garlabex.Asn1.Runtime.Asn1Integer Element = new Com.Garlabex.Asn1.Runtime.Asn1Integer();

            // explicitTagging is false because the [0] tag has already been consumed. The integer
            // reads exactly length content octets.
            Element.Decode (buffer, false, length);

    // The range check runs after decoding, so an out-of-range value such as 9 throws
    // Asn1ConsVioException and SetElement is never reached. The previous alternative is then left
    // in place.
    if ((Element.mValue < 0L) || (Element.mValue > 7L)) {
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException ("numberOfAxles.mValue", Element.mValue);
    }
            buffer.Context.EventDispatcher.EndElement ("numberOfAxles", -1);
            // end decoding Asn1Integer
            SetElement (_NUMBEROFAXLES, Element);
            return;
        }
        else if (tag.Equals((short)128, (short)32, 1)) { /* context-specific, constructed */
            // begin decoding VehicleDimensions
            buffer.Context.EventDispatcher.StartElement ("vehicleDimensions", -1);

            // The remaining alternatives all use constructed context tags [1] to [7]. Each decodes
            // its contents with the already-read length and then becomes the chosen element.
            VehicleDimensions Element = new VehicleDimensions();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("vehicleDimensions", -1);
            // end decoding VehicleDimensions
            SetElement (_VEHICLEDIMENSIONS, Element);
            // When DecodeTagAndLength returned -9999, the component decoder has not consumed a
            // closing marker. MatchTag then requires an end-of-contents tag next in the buffer and
            // consumes it, throwing if it is absent.
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals((short)128, (short)32, 2)) { /* context-specific, constructed */
            // begin decoding VehicleWeightLimits
            buffer.Context.EventDispatcher.StartElement ("vehicleWeightLimits", -1);

            VehicleWeightLimits Element = new VehicleWeightLimits();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("vehicleWeightLimits", -1);
            // end decoding VehicleWeightLimits
            SetElement (_VEHICLEWEIGHTLIMITS, Element);
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals((short)128, (short)32, 3)) { /* context-specific, constructed */
            // begin decoding AxleWeightLimits
            buffer.Context.EventDispatcher.StartElement ("axleWeightLimits", -1);

            AxleWeightLimits Element = new AxleWeightLimits();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("axleWeightLimits", -1);
            // end decoding AxleWeightLimits
            SetElement (_AXLEWEIGHTLIMITS, Element);
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals((short)128, (short)32, 4)) { /* context-specific, constructed */
            // begin decoding PassengerCapacity
            buffer.Context.EventDispatcher.StartElement ("passengerCapacity", -1);

            PassengerCapacity Element = new PassengerCapacity();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("passengerCapacity", -1);
            // end decoding PassengerCapacity
            SetElement (_PASSENGERCAPACITY, Element);
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals((short)128, (short)32, 5)) { /* context-specific, constructed */
            // begin decoding ExhaustEmissionValues
            buffer.Context.EventDispatcher.StartElement ("exhaustEmissionValues", -1);

            ExhaustEmissionValues Element = new ExhaustEmissionValues();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("exhaustEmissionValues", -1);
            // end decoding ExhaustEmissionValues
            SetElement (_EXHAUSTEMISSIONVALUES, Element);
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals((short)128, (short)32, 6)) { /* context-specific, constructed */
            // begin decoding DieselEmissionValues
            buffer.Context.EventDispatcher.StartElement ("dieselEmissionValues", -1);

            DieselEmissionValues Element = new DieselEmissionValues();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("dieselEmissionValues", -1);
            // end decoding DieselEmissionValues
            SetElement (_DIESELEMISSIONVALUES, Element);
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else if (tag.Equals((short)128, (short)32, 7)) { /* context-specific, constructed */
            // begin decoding SoundLevel
            buffer.Context.EventDispatcher.StartElement ("soundLevel", -1);

            SoundLevel Element = new SoundLevel();

            Element.Decode (buffer, false, length);

            buffer.Context.EventDispatcher.EndElement ("soundLevel", -1);
            // end decoding SoundLevel
            SetElement (_SOUNDLEVEL, Element);
            // Same closing step as the other constructed alternatives. Without it, the
            // end-of-contents octets would be left in the buffer for whatever the caller decodes
            // next.
            if (length == -9999) {
                Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
            }
            return;
        }
        else { // invalid choice option
            // decode and discard value
            buffer.Reset();
            // For extensions the event name is the literal "...", matching what ElemName returns
            // for _EXTELEM1.
            buffer.Context.EventDispatcher.StartElement("...", -1);
            // SetElement must come first, because the next line decodes through the inherited
            // element field rather than through a local variable.
            SetElement (_EXTELEM1, new Com.Garlabex.Asn1.Runtime.Asn1OpenType());
            // explicitTagging is true and the length is 0, so the open type reads the whole
            // rewound TLV, tag and length included, and keeps it as raw bytes.
            element.Decode(buffer, true, 0);
            buffer.Context.EventDispatcher.EndElement("...", -1);
        }
    }

    /* BER Encode method used for ALL encoding rules */

    public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging/*unused for CHOICE*/)
    {
        // Accumulates the total octets written for this CHOICE, which becomes the return value.
        int encodedLength = 0;
        int encodedBits;

    // Each case writes the component's contents first and then its tag and length, sized from the
    // byte count just returned. The tag therefore ends up in front only because the encode buffer
    // is filled back to front.
    switch ((int)choiceID) {
      case _NUMBEROFAXLES: {
        // encode desired CHOICE component
        Com.Garlabex.Asn1.Runtime.Asn1Integer element = (Com.Garlabex.Asn1.Runtime.Asn1Integer) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("numberOfAxles", -1);
        // The range is checked before anything is written for this alternative, so a value such as
        // 8 throws and leaves the buffer unchanged.
        if ((element.mValue < 0L) || (element.mValue > 7L)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException ("numberOfAxles.mValue", element.mValue);
        }

                // explicitTagging is false so the integer writes only its contents. The [0] tag
                // added next takes the place of the universal INTEGER tag.
                encodedBits = element.Encode (buffer, false);
        // For a value of 5, the contents take one octet, and this call adds one tag octet (0x80)
        // and one length octet, giving encodedLength = 2 + 1 = 3.
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 0, 0, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("numberOfAxles", -1);

  break;
      }
      case _VEHICLEDIMENSIONS: {
        // encode desired CHOICE component
        VehicleDimensions element = (VehicleDimensions) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("vehicleDimensions", -1);

                encodedBits = element.Encode (buffer, false);
        // 32 sets the constructed-form bit, giving tag [1]. The decoder accepts this alternative
        // only in constructed form.
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 1, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("vehicleDimensions", -1);

  break;
      }
      case _VEHICLEWEIGHTLIMITS: {
        // encode desired CHOICE component
        VehicleWeightLimits element = (VehicleWeightLimits) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("vehicleWeightLimits", -1);

                encodedBits = element.Encode (buffer, false);
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 2, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("vehicleWeightLimits", -1);

  break;
      }
      case _AXLEWEIGHTLIMITS: {
        // encode desired CHOICE component
        AxleWeightLimits element = (AxleWeightLimits) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("axleWeightLimits", -1);

                encodedBits = element.Encode (buffer, false);
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 3, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("axleWeightLimits", -1);

  break;
      }
      case _PASSENGERCAPACITY: {
        // encode desired CHOICE component
        PassengerCapacity element = (PassengerCapacity) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("passengerCapacity", -1);

                encodedBits = element.Encode (buffer, false);
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 4, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("passengerCapacity", -1);

  break;
      }
      case _EXHAUSTEMISSIONVALUES: {
        // encode desired CHOICE component
        ExhaustEmissionValues element = (ExhaustEmissionValues) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("exhaustEmissionValues", -1);

                encodedBits = element.Encode (buffer, false);
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 5, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("exhaustEmissionValues", -1);

  break;
      }
      case _DIESELEMISSIONVALUES: {
        // encode desired CHOICE component
        DieselEmissionValues element = (DieselEmissionValues) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("dieselEmissionValues", -1);

                encodedBits = element.Encode (buffer, false);
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 6, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("dieselEmissionValues", -1);

  break;
      }
      case _SOUNDLEVEL: {
        // encode desired CHOICE component
        SoundLevel element = (SoundLevel) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("soundLevel", -1);

                encodedBits = element.Encode (buffer, false);
        // soundLevel carries the highest root tag, [7]. A received tag above [7] is treated as an
        // extension by the BER decoder.
        encodedLength += buffer.EncodeTagAndLength ((short) 128, (short) 32, 7, encodedBits);
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("soundLevel", -1);

  break;
      }
      // The open type already holds a complete TLV captured when it was decoded, so it is written
      // as-is with no tag or length added here.
      case _EXTELEM1: {
        // encode desired CHOICE component
        Com.Garlabex.Asn1.Runtime.Asn1OpenType element = (Com.Garlabex.Asn1.Runtime.Asn1OpenType) GetElement ();
        buffer.Context.EventDispatcher.StartElement ("extElem1", -1);

                encodedBits = element.Encode (buffer, false);
        // Only the open type's own byte count is added, because no separate tag or length is
        // written for it.
        encodedLength += encodedBits;

                buffer.Context.EventDispatcher.EndElement ("extElem1", -1);

  break;
      }
      // Any choiceID outside 1..9, including a value left by a PER extension decode before
      // SetElement replaced it, stops the encode with an exception instead of writing a partial
      // value.
      default:
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
        }

        // The caller uses this octet count to build any enclosing length field.
        return encodedLength;
    }

    /* JSON decode methods */

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
    {
        // expect start of message
        buffer.ReadCharacter('{');
        // determine which CHOICE element has been selected to be present
        string alt = buffer.ReadString();
        // expect an object name separator (colon)
        buffer.ReadCharacter(':');

        // The member name read just before this line selects the alternative. Matching is an
        // exact, case-sensitive string comparison, so "NumberOfAxles" goes to the extension
        // branch.
        if (alt.Equals ("numberOfAxles")) {
            // decode Asn1Integer
            Com.Garlabex.Asn1.Runtime.Asn1Integer Element = new Com.Garlabex.Asn1.Runtime.Asn1Integer();

            // The JSON value is parsed as an integer first. The 0..7 range check only runs after a
            // successful parse.
            Element.Decode (buffer);

    // A value such as 12 throws Asn1ConsVioException, and the previous alternative is kept because
    // SetElement is not reached.
    if ((Element.mValue < 0L) || (Element.mValue > 7L)) {
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException ("numberOfAxles.mValue", Element.mValue);
    }

            // end decoding Asn1Integer
            SetElement (_NUMBEROFAXLES, Element);
        }
        else if (alt.Equals ("vehicleDimensions")) {
            // decode VehicleDimensions
            VehicleDimensions Element = new VehicleDimensions();

            Element.Decode (buffer);

            // end decoding VehicleDimensions
            SetElement (_VEHICLEDIMENSIONS, Element);
        }
        else if (alt.Equals ("vehicleWeightLimits")) {
            // decode VehicleWeightLimits
            VehicleWeightLimits Element = new VehicleWeightLimits();

            Element.Decode (buffer);

            // end decoding VehicleWeightLimits
            SetElement (_VEHICLEWEIGHTLIMITS, Element);
        }
        else if (alt.Equals ("axleWeightLimits")) {
            // decode AxleWeightLimits
            AxleWeightLimits Element = new AxleWeightLimits();

            Element.Decode (buffer);

            // end decoding AxleWeightLimits
            SetElement (_AXLEWEIGHTLIMITS, Element);
        }
        else if (alt.Equals ("passengerCapacity")) {
            // decode PassengerCapacity
            PassengerCapacity Element = new PassengerCapacity();

            Element.Decode (buffer);

            // end decoding PassengerCapacity
            SetElement (_PASSENGERCAPACITY, Element);
        }
        else if (alt.Equals ("exhaustEmissionValues")) {
            // decode ExhaustEmissionValues
            ExhaustEmissionValues Element = new ExhaustEmissionValues();

            Element.Decode (buffer);

            // end decoding ExhaustEmissionValues
            SetElement (_EXHAUSTEMISSIONVALUES, Element);
        }
        else if (alt.Equals ("dieselEmissionValues")) {
            // decode DieselEmissionValues
            DieselEmissionValues Element = new DieselEmissionValues();

            Element.Decode (buffer);

            // end decoding DieselEmissionValues
            SetElement (_DIESELEMISSIONVALUES, Element);
        }
        else if (alt.Equals ("soundLevel")) {
            // decode SoundLevel
            SoundLevel Element = new SoundLevel();

            Element.Decode (buffer);

            // end decoding SoundLevel
            SetElement (_SOUNDLEVEL, Element);
        }
        else { // unknown element (extension)
            // decode and discard value
            Com.Garlabex.Asn1.Runtime.Asn1OpenType extElem = new Com.Garlabex.Asn1.Runtime.Asn1OpenType();
            // The name already read is passed along so the open type can store it with the value
            // it reads, and the name is not lost.
            extElem.DecodeExtension(buffer, alt);
            // Every unknown member name lands under the single id 9, however many different
            // extension names may exist.
            SetElement (_EXTELEM1, extElem);
        }

        // expect end of message
        buffer.ReadCharacter('}');
    }

    /* JSON encode methods */

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
    {
        // start message
        outstream.Write('{'); outstream.IncrLevel();

        // The indentation level raised by IncrLevel takes effect here, before the member name is
        // written.
        outstream.Indent();

        // The output is a one-member object, {"name": value}. The name and value are written by
        // the matching case.
        switch ((int)choiceID) {
            case _NUMBEROFAXLES: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("numberOfAxles");
                outstream.Write("\":");
    // The range is checked after the member name has been written, so an out-of-range value throws
    // with a partial object already in the stream.
    if ((((Com.Garlabex.Asn1.Runtime.Asn1Integer) (element)).mValue < 0L) || (((Com.Garlabex.Asn1.Runtime.Asn1Integer) (element)).mValue > 7L)) {
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException ("((Asn1Integer)element).mValue", ((Com.Garlabex.Asn1.Runtime.Asn1Integer) (element)).mValue);
    }

                ((Com.Garlabex.Asn1.Runtime.Asn1Integer) (element)).Encode (outstream);

  break;
            }
            case _VEHICLEDIMENSIONS: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("vehicleDimensions");
                outstream.Write("\":");
                ((VehicleDimensions) (element)).Encode (outstream);

  break;
            }
            case _VEHICLEWEIGHTLIMITS: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("vehicleWeightLimits");
                outstream.Write("\":");
                ((VehicleWeightLimits) (element)).Encode (outstream);

  break;
            }
            case _AXLEWEIGHTLIMITS: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("axleWeightLimits");
                outstream.Write("\":");
                ((AxleWeightLimits) (element)).Encode (outstream);

  break;
            }
            case _PASSENGERCAPACITY: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("passengerCapacity");
                outstream.Write("\":");
                ((PassengerCapacity) (element)).Encode (outstream);

  break;
            }
            case _EXHAUSTEMISSIONVALUES: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("exhaustEmissionValues");
                outstream.Write("\":");
                ((ExhaustEmissionValues) (element)).Encode (outstream);

  break;
            }
            case _DIESELEMISSIONVALUES: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("dieselEmissionValues");
                outstream.Write("\":");
                ((DieselEmissionValues) (element)).Encode (outstream);

  break;
            }
            case _SOUNDLEVEL: {
                // encode desired CHOICE element
                outstream.Write('\"');
                outstream.Write("soundLevel");
                outstream.Write("\":");
                ((SoundLevel) (element)).Encode (outstream);

  break;
            }
            // The open type writes its own member name and value, so no name is written here,
            // unlike the root cases.
            case _EXTELEM1: {
                // encode unknown element (extension)
                ((Com.Garlabex.Asn1.Runtime.Asn1OpenType) (element)).EncodeAsExtension(outstream);

  break;
            }
            // Any id outside 1..9 throws after "{" and the indentation have already been written.
            default:
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
        }

        // end message
        outstream.DecrLevel(); outstream.Indent(); outstream.Write('}');
    }

    /* PER decode method for unaligned variant */

    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
    {
        Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer mybuffer = null;

        // The leading bit says whether the alternative lies in the extension part. 0 means one of
        // the eight root alternatives follows.
        if (buffer.DecodeBit ("extbit") == false) { /* Root component present */

            // decode component index field
            int extIndex = (int) buffer.DecodeConsWholeNumber(8L, "index");

            // remember option
            choiceID = extIndex + 1;

                        buffer.Context.EventDispatcher.StartElement (ElemName, -1);

            // The switch is on the zero-based index, which is why every case label subtracts one
            // from the id constant.
            switch (extIndex) {
                case _NUMBEROFAXLES-1: {
                    // decode Asn1Integer
                    Com.Garlabex.Asn1.Runtime.Asn1Integer Element = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
                    // element is assigned directly instead of through SetElement, because choiceID
                    // has already been set from the index above.
                    element = Element;

                    // The bounds 0 and 7 make this a constrained whole number, so a 3-bit field
                    // holds the value. A separate range check is not needed on this path.
                    Element.Decode (buffer, 0L, 7L);

    break;
                }
                case _VEHICLEDIMENSIONS-1: {
                    // decode VehicleDimensions
                    VehicleDimensions Element = new VehicleDimensions();
                    element = Element;

                    Element.Decode (buffer);

    break;
                }
                case _VEHICLEWEIGHTLIMITS-1: {
                    // decode VehicleWeightLimits
                    VehicleWeightLimits Element = new VehicleWeightLimits();
                    element = Element;

                    Element.Decode (buffer);

    break;
                }
                case _AXLEWEIGHTLIMITS-1: {
                    // decode AxleWeightLimits
                    AxleWeightLimits Element = new AxleWeightLimits();
                    element = Element;

                    Element.Decode (buffer);

    break;
                }
                case _PASSENGERCAPACITY-1: {
                    // decode PassengerCapacity
                    PassengerCapacity Element = new PassengerCapacity();
                    element = Element;

                    Element.Decode (buffer);

    break;
                }
                case _EXHAUSTEMISSIONVALUES-1: {
                    // decode ExhaustEmissionValues
                    ExhaustEmissionValues Element = new ExhaustEmissionValues();
                    element = Element;

                    Element.Decode (buffer);

    break;
                }
                case _DIESELEMISSIONVALUES-1: {
                    // decode DieselEmissionValues
                    DieselEmissionValues Element = new DieselEmissionValues();
                    element = Element;

                    Element.Decode (buffer);

    break;
                }
                case _SOUNDLEVEL-1: {
                    // decode SoundLevel
                    SoundLevel Element = new SoundLevel();
                    element = Element;

                    Element.Decode (buffer);

          break;
                }
                // Any index outside the listed root cases throws, and the exception is given the
                // buffer and the bad index.
                default:
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException(buffer, extIndex);
            }
        }
        else { // CHOICE extension
            // decode small non-negative whole number
            int extIndex = buffer.DecodeSmallNonNegWholeNumber ();

            // remember option
            choiceID = extIndex + _EXTELEM1;

            // The event name comes from the id just computed, so it can be "UNDEFINED" for
            // extension indexes above 0.
            buffer.Context.EventDispatcher.StartElement (ElemName, -1);

            // decode open type
            buffer.ByteAlign();
            Com.Garlabex.Asn1.Runtime.Asn1OpenType Element = new Com.Garlabex.Asn1.Runtime.Asn1OpenType();
            // The open type keeps the extension's encoded octets without interpreting them, so
            // unknown alternatives survive a decode.
            Element.Decode (buffer);
            // Whatever index was received, the value is stored under _EXTELEM1, so the original
            // extension position is not kept after decoding.
            SetElement (_EXTELEM1, Element);
        }

        // Root and extension paths share this closing event, and it is named from the final
        // choiceID.
        buffer.Context.EventDispatcher.EndElement (ElemName, -1);
        if (mybuffer != null) {
            buffer = mybuffer;
        }
    }

    /* PER encode method for ALL variants */

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
    {

        // Ids 1 to 8 are root alternatives. Anything above 8, such as _EXTELEM1, is sent as an
        // extension.
        bool extbit = (choiceID > 8);

        // encode extension bit of the selection index
        buffer.EncodeBit (extbit, "extbit");

        // encode selection index
        if (!extbit) { // encode constrained index

            // encode component index field
            buffer.EncodeConsWholeNumber ((long)(choiceID - 1), 8L, "index");


                                                                                                    buffer.Context.EventDispatcher.StartElement("ElemName", -1);

            // Each case casts element to the class implied by choiceID. An element of another
            // class set through the two-argument constructor fails the cast here.
            switch ((int)choiceID) {
                // The integer is written with bounds 0 and 7, the same as in the PER decoder, so
                // both sides use the same 3-bit field.
                case _NUMBEROFAXLES: {
                    // encode Asn1Integer
                    ((Com.Garlabex.Asn1.Runtime.Asn1Integer) (element)).Encode (buffer, 0L, 7L);

    break;
                }
                case _VEHICLEDIMENSIONS: {
                    // encode VehicleDimensions
                    ((VehicleDimensions) (element)).Encode (buffer);

    break;
                }
                case _VEHICLEWEIGHTLIMITS: {
                    // encode VehicleWeightLimits
                    ((VehicleWeightLimits) (element)).Encode (buffer);

    break;
                }
                case _AXLEWEIGHTLIMITS: {
                    // encode AxleWeightLimits
                    ((AxleWeightLimits) (element)).Encode (buffer);

    break;
                }
                case _PASSENGERCAPACITY: {
                    // encode PassengerCapacity
                    ((PassengerCapacity) (element)).Encode (buffer);

    break;
                }
                case _EXHAUSTEMISSIONVALUES: {
                    // encode ExhaustEmissionValues
                    ((ExhaustEmissionValues) (element)).Encode (buffer);

    break;
                }
                case _DIESELEMISSIONVALUES: {
                    // encode DieselEmissionValues
                    ((DieselEmissionValues) (element)).Encode (buffer);

    break;
                }
                case _SOUNDLEVEL: {
                    // encode SoundLevel
                    ((SoundLevel) (element)).Encode (buffer);

    break;
                }
                // A choiceID of 0 or below is not an extension and matches no case, so it ends
                // here.
                default:
                    throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
            }
        }
        else { // encode non-negative, semi-constrained extension index

            // encode (choiceID - 9) as a semi-constrained non-negative whole number
            buffer.EncodeSmallNonNegWholeNumber ((int)(choiceID - _EXTELEM1));

                                                                                                    buffer.Context.EventDispatcher.StartElement("ElemName", -1);

            // encode open type
            Com.Garlabex.Asn1.Runtime.Asn1OpenType Element = (Com.Garlabex.Asn1.Runtime.Asn1OpenType)element;
            // Alignment matches the ByteAlign in the PER decoder, so the open type's octets line
            // up on both sides.
            buffer.ByteAlign();
            // The stored octets are written back as they were received. No knowledge of the
            // extension's type is needed.
            Element.Encode (buffer);
        }

                buffer.Context.EventDispatcher.StartElement("ElemName", -1);

                return;

    }

    // methods to encode/decode a document (as distinct from a fragment)
    // corresponding to the value of this type using XER and XML Schema
    // specific encoding rules

    public void DecodeDocument (System.Xml.XmlReader reader)
    {
        // begin parsing document
        reader.Read();

        // IsStartElement moves past the XML declaration, whitespace and comments before testing,
        // so a document whose first content is not an element is rejected here.
        if (!reader.IsStartElement()) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
        }

        // decode member value
        Decode (reader, /* asGroup */ false);
    }

    /// <summary>
    /// Decodes choice value from specified XML reader stream
    /// </summary>
    /// <param name="reader">XML reader stream to input encoded data</param>
    /// <param name="asGroup">Parse as an XSD group rather than an XSD complex type</param>
    public void Decode (System.Xml.XmlReader reader, bool asGroup) {

        // An empty container such as <limits/> holds no alternative, so it is rejected before any
        // read.
        if (!asGroup && reader.IsEmptyElement) {
            throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
        }

        // As a complex type, the container's start tag is consumed here. As a group, the reader is
        // already on the alternative's own element.
        if (!asGroup) {
            // begin parsing container element
            reader.Read();

            // advance to next significant construct
            reader.MoveToContent();

            // should be start tag
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                throw new System.Xml.XmlException("tag expected");
            }
        }

        // alt stays null when the container has no child element. That case ends in the exception
        // further down.
        string alt = null;

        // Only an element can name an alternative. An end tag at this point means <x></x> with
        // nothing chosen.
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            // decode tag name
            alt = reader.LocalName;

            // match tag name with field name
            if (alt.Equals("numberOfAxles")) {
                // decode Asn1Integer
                Com.Garlabex.Asn1.Runtime.Asn1Integer Element = new Com.Garlabex.Asn1.Runtime.Asn1Integer();

                // read bounded datatype
                string xmlstr = reader.ReadElementContentAsString();
                // The integer is parsed from the captured text. A non-numeric string fails here,
                // before the range check.
                Element.DecodeXER(xmlstr, null);

    // A value such as 8 throws Asn1ConsVioException, and Set_numberOfAxles is never called.
    if ((Element.mValue < 0L) || (Element.mValue > 7L)) {
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException ("numberOfAxles.mValue", Element.mValue);
    }

                // end decoding Asn1Integer
                Set_numberOfAxles(Element);
            }
            else if (alt.Equals("vehicleDimensions")) {
                // decode VehicleDimensions
                VehicleDimensions Element = new VehicleDimensions();

                // The element is passed with asGroup false, so the component decoder consumes its
                // own start and end tags.
                Element.Decode (reader, false);

                // end decoding VehicleDimensions
                Set_vehicleDimensions(Element);
            }
            else if (alt.Equals("vehicleWeightLimits")) {
                // decode VehicleWeightLimits
                VehicleWeightLimits Element = new VehicleWeightLimits();

                Element.Decode (reader, false);

                // end decoding VehicleWeightLimits
                Set_vehicleWeightLimits(Element);
            }
            else if (alt.Equals("axleWeightLimits")) {
                // decode AxleWeightLimits
                AxleWeightLimits Element = new AxleWeightLimits();

                Element.Decode (reader, false);

                // end decoding AxleWeightLimits
                Set_axleWeightLimits(Element);
            }
            else if (alt.Equals("passengerCapacity")) {
                // decode PassengerCapacity
                PassengerCapacity Element = new PassengerCapacity();

                Element.Decode (reader, false);

                // end decoding PassengerCapacity
                Set_passengerCapacity(Element);
            }
            else if (alt.Equals("exhaustEmissionValues")) {
                // decode ExhaustEmissionValues
                ExhaustEmissionValues Element = new ExhaustEmissionValues();

                Element.Decode (reader, false);

                // end decoding ExhaustEmissionValues
                Set_exhaustEmissionValues(Element);
            }
            else if (alt.Equals("dieselEmissionValues")) {
                // decode DieselEmissionValues
                DieselEmissionValues Element = new DieselEmissionValues();

                Element.Decode (reader, false);

                // end decoding DieselEmissionValues
                Set_dieselEmissionValues(Element);
            }
            else if (alt.Equals("soundLevel")) {
                // decode SoundLevel
                SoundLevel Element = new SoundLevel();

                Element.Decode (reader, false);

                // end decoding SoundLevel
                Set_soundLevel(Element);
            }
            else { // unknown element (extension)
                // decode and discard element
                Com.Garlabex.Asn1.Runtime.Asn1ChoiceExt extElem = new Com.Garlabex.Asn1.Runtime.Asn1ChoiceExt();
                // An unknown element is captured as raw text, including its markup, and kept in a
                // choice-extension holder. This lets decoding continue past alternatives this
                // class does not know.
                extElem.SetCharData(Com.Garlabex.Asn1.Runtime.Asn1XmlUtil.CaptureElement (reader, false, false), 3);
                // Any unrecognised element name is stored under the single id 9.
                SetElement (_EXTELEM1, extElem);
            }

            // advance to next significant construct
            reader.MoveToContent();

            // should be end tag
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                // After the alternative, the reader must be on an element or an end tag. Text or
                // other content at this point throws.
                throw new System.Xml.XmlException("tag expected");
            }
       }
       else {
            // Reached when the container had no child element, for example <limits></limits>.
            throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
       }

        // The closing Read consumes the container's end tag and leaves the reader on the next node
        // for the caller.
        if (!asGroup) {
            // end parsing container element
            reader.Read();
        }
    }

    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName)
    {
        // A null name falls back to "CHOICE" as the wrapper element.
        if (elemName == null) {
            elemName = "CHOICE";
        }

        // An empty name writes no wrapper, so the alternative's element appears directly in the
        // parent. This matches decoding with asGroup set to true.
        if (elemName.Length > 0) {
            // begin element
            buffer.EncodeStartElement(elemName);
            // IncrLevel and DecrLevel come in pairs within this condition, so indentation stays
            // balanced when no wrapper is written.
            buffer.IncrLevel();
        }

        switch ((int)choiceID) {
            case _NUMBEROFAXLES: {
                // encode desired CHOICE element
                Com.Garlabex.Asn1.Runtime.Asn1Integer element = (Com.Garlabex.Asn1.Runtime.Asn1Integer) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("numberOfAxles", -1);

    // The range is checked after the wrapper's start tag is written, so an out-of-range value
    // throws with an unclosed element in the output.
    if ((element.mValue < 0L) || (element.mValue > 7L)) {
      throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException ("numberOfAxles.mValue", element.mValue);
    }

                // The child element name is the field name, which the XML decoder uses to pick the
                // alternative when reading it back.
                element.Encode (buffer, "numberOfAxles");

                buffer.Context.EventDispatcher.EndElement ("numberOfAxles", -1);

                break;
            }
            case _VEHICLEDIMENSIONS: {
                // encode desired CHOICE element
                VehicleDimensions element = (VehicleDimensions) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("vehicleDimensions", -1);

                element.Encode (buffer, "vehicleDimensions");

                buffer.Context.EventDispatcher.EndElement ("vehicleDimensions", -1);

                break;
            }
            case _VEHICLEWEIGHTLIMITS: {
                // encode desired CHOICE element
                VehicleWeightLimits element = (VehicleWeightLimits) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("vehicleWeightLimits", -1);

                element.Encode (buffer, "vehicleWeightLimits");

                buffer.Context.EventDispatcher.EndElement ("vehicleWeightLimits", -1);

                break;
            }
            case _AXLEWEIGHTLIMITS: {
                // encode desired CHOICE element
                AxleWeightLimits element = (AxleWeightLimits) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("axleWeightLimits", -1);

                element.Encode (buffer, "axleWeightLimits");

                buffer.Context.EventDispatcher.EndElement ("axleWeightLimits", -1);

                break;
            }
            case _PASSENGERCAPACITY: {
                // encode desired CHOICE element
                PassengerCapacity element = (PassengerCapacity) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("passengerCapacity", -1);

                element.Encode (buffer, "passengerCapacity");

                buffer.Context.EventDispatcher.EndElement ("passengerCapacity", -1);

                break;
            }
            case _EXHAUSTEMISSIONVALUES: {
                // encode desired CHOICE element
                ExhaustEmissionValues element = (ExhaustEmissionValues) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("exhaustEmissionValues", -1);

                element.Encode (buffer, "exhaustEmissionValues");

                buffer.Context.EventDispatcher.EndElement ("exhaustEmissionValues", -1);

                break;
            }
            case _DIESELEMISSIONVALUES: {
                // encode desired CHOICE element
                DieselEmissionValues element = (DieselEmissionValues) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("dieselEmissionValues", -1);

                element.Encode (buffer, "dieselEmissionValues");

                buffer.Context.EventDispatcher.EndElement ("dieselEmissionValues", -1);

                break;
            }
            case _SOUNDLEVEL: {
                // encode desired CHOICE element
                SoundLevel element = (SoundLevel) GetElement ();
                buffer.Context.EventDispatcher.StartElement ("soundLevel", -1);

                element.Encode (buffer, "soundLevel");

                buffer.Context.EventDispatcher.EndElement ("soundLevel", -1);

                break;
            }
            // The open type writes its stored content itself, with no child element named here.
            case _EXTELEM1: {
                // encode unknown element (extension)
                ((Com.Garlabex.Asn1.Runtime.Asn1OpenType) (GetElement())).EncodeAsExtension(buffer);

                break;
            }
            // Any id outside 1..9 throws after the wrapper's start tag, if any, has been written.
            default:
                throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidChoiceOptionException();
        }

        // Uses the same test as the start tag, so an end tag is written only when a start tag was.
        if (elemName.Length > 0) {
            // end element
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
    }
    
    /// <summary>
    /// Prints value of this object to indicated output stream.
    /// </summary>
    /// <param name="_out">print output stream</param>
    /// <param name="_varName">variable name</param>
    /// <param name="_level">indentation level</param>
    public override void Print(System.IO.TextWriter _out, string _varName, int _level)
    {
         // Writes the variable name and an opening brace at the caller's indentation level.
         Indent(_out, _level);
         _out.WriteLine(_varName + " {");
        // With no alternative chosen, only the empty braces are printed. Otherwise the element
        // prints itself one level deeper under its ElemName.
        if (element != null) {
            element.Print(_out, ElemName, _level + 1);
        }
        // The closing brace is indented to the same level as the opening line.
        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
