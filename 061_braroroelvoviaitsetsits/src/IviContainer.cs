/*
 * Holds one of five alternatives (glc, giv, rcc, tc, lac), or an unrecognised extension, of a
 * choice type, and converts it to and from BER, JSON, PER and XML; it can also print it. Each
 * decoder reads a selector and builds the matching element, which then decodes itself. The
 * selector is a context tag, a JSON key, a PER index or an XML element name. The element is stored
 * with SetElement so that choiceID and element stay paired. Encoders switch on choiceID and cast
 * GetElement back to that alternative's type, so a choiceID paired with an element of another type
 * fails at the cast. Binary encoders and decoders report start and end events to the buffer's
 * EventDispatcher around the element.
 */
#region Using directives

using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

#endregion


namespace braroro.elvovia.its.etsi.ts
{
    public class IviContainer : Asn1Choice, Asn1XerDecodeMethod
    {

    /// <summary>
    /// Maps choiceID to the alternative's element name; 6 gives the extension placeholder "...",
    /// and 0 (an unset choice) or any value above 6 gives "UNDEFINED". PER coding and Print use
    /// this name for events and output, so choiceID must be set before they read it.
    /// </summary>
    public override String ElemName {
      get {
    switch (choiceID) {
      case _GLC: return "glc";
      case _GIV: return "giv";
      case _RCC: return "rcc";
      case _TC: return "tc";
      case _LAC: return "lac";
      case _EXTELEM1: return "...";
      default: return "UNDEFINED";
    }
      }
    }

    /* Index constants for the alternatives of IviContainer */
    public const byte _GLC=1;
    public const byte _GIV=2;
    public const byte _RCC=3;
    public const byte _TC=4;
    public const byte _LAC=5;
    /// <summary>
    /// PER encoding treats any choiceID above 5 as an extension and sends choiceID minus 6 as its
    /// extension index, so 6 is extension index 0.
    /// </summary>
    public const byte _EXTELEM1=6;

    /* This field is an optimization for getASN1TypeName.*/
    public String AsnTypeName {
        get {
				return "IviContainer";
            } 
    }

    /* Constructors */
    static IviContainer ()
    {
        // Runs once, before the first instance is created or a static member is used, passing
        // _IVIValues._rtkey and _IVIValues._licLocation to Asn1Type.
        Asn1Type._SetKey2 (_IVIValues._rtkey);
        Asn1Type._SetLicLocation (_IVIValues._licLocation);
    }
    public IviContainer ()
    {
    }
    public IviContainer (byte choiceId_, Asn1Type element_)
    {
        // The caller must pair choiceId_ with an element of the matching type, because every
        // encoder casts GetElement according to choiceID.
        SetElement(choiceId_, element_);
    }


    /* Accessors for all possible alternatives */
    public void Set_glc(GeographicLocationContainer value) {
        // Each typed setter fixes the selector to its own alternative, so the index and the
        // element type cannot disagree.
        SetElement(_GLC, value);
    }
    public void Set_giv(GeneralIviContainer value) {
        SetElement(_GIV, value);
    }
    public void Set_rcc(RoadConfigurationContainer value) {
        SetElement(_RCC, value);
    }
    public void Set_tc(TextContainer value) {
        SetElement(_TC, value);
    }
    public void Set_lac(LayoutContainer value) {
        SetElement(_LAC, value);
    }


    /* BER Decode methods */

    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging,
                      int implicitLength)
    {
    	Asn1Tag tag = new Asn1Tag();

    	// Marks the position before the tag, so that an unrecognised tag can be rewound with Reset
    	// and read again in full as an open-type extension.
    	buffer.Mark();

    	// The passed implicitLength is ignored and replaced by the length read here. Each
    	// alternative is then decoded with explicitTagging false because its context tag has
    	// already been consumed.
    	implicitLength = buffer.DecodeTagAndLength (tag);

    	// Context tags [0] to [4] select glc, giv, rcc, tc and lac; 0x20 is the BER constructed
    	// flag, so a first octet of 0xA1 (context class, constructed, number 1) selects giv.
    	if (tag.Equals(Asn1Tag.CNTX, 0x20, 0x00)) {
    	    buffer.Context.EventDispatcher.StartElement("glc", -1);
    	    GeographicLocationContainer elem = new GeographicLocationContainer ();
    	    elem.Decode (buffer, false, implicitLength);
    	    buffer.Context.EventDispatcher.EndElement("glc", -1);
    	    SetElement (_GLC, elem);
    	    // With indefinite length the content ends with an end-of-contents marker, which must
    	    // be consumed here or the next read would start on it.
    	    if (implicitLength == Asn1Type.INDEFINITE_LENGTH)
        		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    	}
    	else if (tag.Equals(Asn1Tag.CNTX, 0x20, 0x01)) {
    	    buffer.Context.EventDispatcher.StartElement("giv", -1);
    	    GeneralIviContainer elem = new GeneralIviContainer ();
    	    elem.Decode (buffer, false, implicitLength);
    	    buffer.Context.EventDispatcher.EndElement("giv", -1);
    	    SetElement (_GIV, elem);
    	    if (implicitLength == Asn1Type.INDEFINITE_LENGTH)
        		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    	}
    	else if (tag.Equals(Asn1Tag.CNTX, 0x20, 0x02)) {
    	    buffer.Context.EventDispatcher.StartElement("rcc", -1);
    	    RoadConfigurationContainer elem = new RoadConfigurationContainer ();
    	    elem.Decode (buffer, false, implicitLength);
    	    buffer.Context.EventDispatcher.EndElement("rcc", -1);
    	    SetElement (_RCC, elem);
    	    if (implicitLength == Asn1Type.INDEFINITE_LENGTH)
        		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    	}
    	else if (tag.Equals(Asn1Tag.CNTX, 0x20, 0x03)) {
    	    buffer.Context.EventDispatcher.StartElement("tc", -1);
    	    TextContainer elem = new TextContainer ();
    	    elem.Decode (buffer, false, implicitLength);
    	    buffer.Context.EventDispatcher.EndElement("tc", -1);
    	    SetElement (_TC, elem);
    	    if (implicitLength == Asn1Type.INDEFINITE_LENGTH)
        		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    	}
    	else if (tag.Equals(Asn1Tag.CNTX, 0x20, 0x04)) {
    	    buffer.Context.EventDispatcher.StartElement("lac", -1);
    	    LayoutContainer elem = new LayoutContainer ();
    	    elem.Decode (buffer, false, implicitLength);
    	    buffer.Context.EventDispatcher.EndElement("lac", -1);
    	    SetElement (_LAC, elem);
    	    if (implicitLength == Asn1Type.INDEFINITE_LENGTH)
        		Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
    	}
    	else {
        // Rewinds to the mark so the extension's own tag and length end up inside the open type;
        // SetElement sets choiceID to 6 first, and element then refers to the new Asn1OpenType.
        buffer.Reset ();
        buffer.Context.EventDispatcher.StartElement("...", -1);
    	    SetElement (_EXTELEM1, new Asn1OpenType ());
    	    element.Decode (buffer, true, 0);
        buffer.Context.EventDispatcher.EndElement("...", -1);
    	}
    }


    /* BER Encode methods */

    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
    // Each branch encodes the element's content first and only then writes the tag and length with
    // that content's length; len sums both. Example: a 10-byte glc body plus a one-byte tag and
    // one-byte length returns 12.
    int len = 0;
    switch (choiceID) {
      case _GLC:
        GeographicLocationContainer glc = (GeographicLocationContainer) GetElement ();
        buffer.Context.EventDispatcher.StartElement("glc", -1);
        int length_glc = glc.Encode (buffer, false);
        len += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0x20, 0x00, length_glc);
        len += length_glc;
        buffer.Context.EventDispatcher.EndElement("glc", -1);
        break;
      case _GIV:
    GeneralIviContainer giv = (GeneralIviContainer) GetElement ();
        buffer.Context.EventDispatcher.StartElement("giv", -1);
    int length_giv = giv.Encode (buffer, false);
        len += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0x20, 0x01, length_giv);
    len += length_giv;
        buffer.Context.EventDispatcher.EndElement("giv", -1);
        break;
      case _RCC:
    RoadConfigurationContainer rcc = (RoadConfigurationContainer) GetElement ();
        buffer.Context.EventDispatcher.StartElement("rcc", -1);
    int length_rcc = rcc.Encode (buffer, false);
        len += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0x20, 0x02, length_rcc);
    len += length_rcc;
        buffer.Context.EventDispatcher.EndElement("rcc", -1);
        break;
      case _TC:
    TextContainer tc = (TextContainer) GetElement ();
        buffer.Context.EventDispatcher.StartElement("tc", -1);
    int length_tc = tc.Encode (buffer, false);
        len += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0x20, 0x03, length_tc);
    len += length_tc;
        buffer.Context.EventDispatcher.EndElement("tc", -1);
        break;
      case _LAC:
    LayoutContainer lac = (LayoutContainer) GetElement ();
        buffer.Context.EventDispatcher.StartElement("lac", -1);
    int length_lac = lac.Encode (buffer, false);
        len += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0x20, 0x04, length_lac);
    len += length_lac;
        buffer.Context.EventDispatcher.EndElement("lac", -1);
        break;
      case _EXTELEM1:
    // No tag or length is added for the extension; the returned length is only what the open type
    // writes.
    Asn1OpenType extElem1 = (Asn1OpenType) GetElement ();
        buffer.Context.EventDispatcher.StartElement("extElem1", -1);
    int length_extElem1 = extElem1.Encode (buffer, false);
    len += length_extElem1;
        buffer.Context.EventDispatcher.EndElement("extElem1", -1);
        break;
      default:
        // Reached when choiceID is 0 (never set) or above 6.
        throw new Asn1InvalidChoiceOptionException ();
    }
    return len;
    }

     /* JSON Decode method */

    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
    	// Expects an object with a single key naming the alternative, such as {"tc": ...}; the key
    	// chooses the type, and that type decodes the value.
    	buffer.ReadCharacter ('{');

        String s = buffer.ReadString ();
        buffer.ReadCharacter (':');

        if (s.Equals("glc")) {
            GeographicLocationContainer elem = new GeographicLocationContainer ();
            elem.Decode (buffer);
            SetElement (_GLC, elem);
        } else if (s.Equals("giv")) {
            GeneralIviContainer elem = new GeneralIviContainer ();
            elem.Decode (buffer);
            SetElement (_GIV, elem);
        } else if (s.Equals("rcc")) {
            RoadConfigurationContainer elem = new RoadConfigurationContainer ();
            elem.Decode (buffer);
            SetElement (_RCC, elem);
        } else if (s.Equals("tc")) {
            TextContainer elem = new TextContainer ();
            elem.Decode (buffer);
            SetElement (_TC, elem);
        } else if (s.Equals("lac")) {
            LayoutContainer elem = new LayoutContainer ();
            elem.Decode (buffer);
            SetElement (_LAC, elem);
        } else
        {
       		Asn1OpenType elem = new Asn1OpenType ();
       		// The key has already been read from the buffer, so it is handed to DecodeExtension
       		// together with the buffer.
       		elem.DecodeExtension (buffer, s);
    	    SetElement (_EXTELEM1, elem);
     	}

    	// Only one member is read, so the closing brace is expected right after its value.
    	buffer.ReadCharacter ('}');

    }

    /* JSON Encode method */

    public override void Encode (Asn1JsonOutputStream outstream)
    {
    outstream.Write ('{');
        // The level is raised for indentation inside the braces and lowered again before the
        // closing brace.
        outstream.IncrLevel();
        outstream.Indent();
        switch (choiceID) {
          case _GLC:
            outstream.Write('\"');
            outstream.Write("glc");
            outstream.Write("\":");
            ((GeographicLocationContainer) GetElement ()).Encode (outstream);
            break;
          case _GIV:
            outstream.Write('\"');
            outstream.Write("giv");
            outstream.Write("\":");
            ((GeneralIviContainer) GetElement ()).Encode (outstream);
            break;
          case _RCC:
            outstream.Write('\"');
            outstream.Write("rcc");
            outstream.Write("\":");
            ((RoadConfigurationContainer) GetElement ()).Encode (outstream);
            break;
          case _TC:
            outstream.Write('\"');
            outstream.Write("tc");
            outstream.Write("\":");
            ((TextContainer) GetElement ()).Encode (outstream);
            break;
          case _LAC:
            outstream.Write('\"');
            outstream.Write("lac");
            outstream.Write("\":");
            ((LayoutContainer) GetElement ()).Encode (outstream);
            break;
          case _EXTELEM1:
            ((Asn1OpenType) GetElement ()).EncodeAsExtension (outstream);
            break;
          default:
            throw new Asn1InvalidChoiceOptionException ();
        }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }



    /* PER Decode methods */
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
        bool extbit = false;
        Asn1PerDecodeBuffer tempBuf = null;
        int itemCount = 0;
        int index;

        tempBuf = null;
        // The leading bit is 0 for one of the five root alternatives and 1 for an extension.
        extbit = buffer.DecodeBit("extbit");
        if (extbit == false) {
            // The index is zero-based, and choiceID is one more than the index: index 3 gives
            // choiceID 4, _TC. Any index beyond 4 reaches the default case and throws.
            index = (int) buffer.DecodeConsWholeNumber (5, "index");
            // choiceID is set before StartElement so that ElemName reports this alternative's name
            // in the event.
            choiceID = (byte) (index + 1);
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            switch (index) {
              case 0:
                GeographicLocationContainer glc;
                // element is assigned directly rather than through SetElement because choiceID has
                // already been set above.
                element = glc = new GeographicLocationContainer ();
                glc.Decode (buffer);
                break;
              case 1:
                GeneralIviContainer giv;
                element = giv = new GeneralIviContainer ();
                giv.Decode (buffer);
                break;
              case 2:
                RoadConfigurationContainer rcc;
                element = rcc = new RoadConfigurationContainer ();
                rcc.Decode (buffer);
                break;
              case 3:
                TextContainer tc;
                element = tc = new TextContainer ();
                tc.Decode (buffer);
                break;
              case 4:
                LayoutContainer lac;
                element = lac = new LayoutContainer ();
                lac.Decode (buffer);
                break;
              default:
                throw new Asn1InvalidChoiceOptionException (buffer, index);
            }
        }
        else {
            itemCount = buffer.DecodeSmallNonNegWholeNumber ();
            // Extension index n gives choiceID n + 6, so index 0 gives 6, _EXTELEM1.
            choiceID = (byte) (itemCount + 6);
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            // The open type starts on an octet boundary; the encoder aligns at the same point, and
            // both sides must do so to stay in step.
            buffer.ByteAlign ();
            Asn1OpenType extElem1 = new Asn1OpenType ();
            extElem1.Decode (buffer);
            SetElement (_EXTELEM1, extElem1);
        }
    buffer.Context.EventDispatcher.EndElement(ElemName, -1);
        if (tempBuf != null)
            buffer = tempBuf;
    }

    /* PER Encode methods */
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
    // Any choiceID above 5 is sent as an extension; the bit is written first because the decoder
    // reads it first.
    int extended = ((choiceID > 5)?1:0);
    buffer.EncodeBit (extended != 0, "extbit");
    if (extended == 0) {
            // Sends the zero-based index; for example, _RCC (3) is sent as 2.
            buffer.EncodeConsWholeNumber ((choiceID - 1), 5, "index");
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
      switch (choiceID) {
        case _GLC:
              ((GeographicLocationContainer) GetElement ()).Encode (buffer);
              break;
        case _GIV:
              ((GeneralIviContainer) GetElement ()).Encode (buffer);
              break;
        case _RCC:
              ((RoadConfigurationContainer) GetElement ()).Encode (buffer);
              break;
        case _TC:
              ((TextContainer) GetElement ()).Encode (buffer);
              break;
        case _LAC:
              ((LayoutContainer) GetElement ()).Encode (buffer);
              break;
        default:
              throw new Asn1InvalidChoiceOptionException ();
      }
    }
    else {
            // The extension index is choiceID minus 6, which reverses the decoder's plus 6.
            buffer.EncodeSmallNonNegWholeNumber (choiceID - 6);
            buffer.Context.EventDispatcher.StartElement(ElemName, -1);
            Asn1OpenType extElem1 = (Asn1OpenType) GetElement ();
            buffer.ByteAlign ();
            extElem1.Encode (buffer);
    }
    buffer.Context.EventDispatcher.EndElement(ElemName, -1);
    }


    /* XML Decode Method */
    public void DecodeDocument (XmlReader reader)
    {
        // Reads to the first node and requires a start tag; the wrapper element's name is not
        // checked.
        reader.Read ();
        if (!reader.IsStartElement ()) {
            throw new Asn1Exception ("start tag expected");
        }
        Decode (reader, false);
    }

 

    /// <summary>
    /// With asGroup false, the reader starts on the wrapper element, steps into it here and steps
    /// past it at the end. With asGroup true, the reader must already be on the alternative's
    /// element.
    /// </summary>
    public void Decode (XmlReader reader, bool asGroup)
    {
        // An empty wrapper contains no alternative, so it is rejected.
        if (!asGroup && reader.IsEmptyElement) {
    	throw new Asn1InvalidChoiceOptionException ();
        }
        if (!asGroup) {
            reader.Read ();
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
            }
        }
                                                                                
        // An end tag here means no alternative was present, which leads to the throw below.
        if (reader.NodeType == XmlNodeType.Element) {
            String tagName;
            tagName = reader.LocalName;
            if (tagName.Equals("glc")) {
                GeographicLocationContainer glc = new GeographicLocationContainer ();
                glc.Decode (reader, false);
                Set_glc (glc);
            }
            else if (tagName.Equals("giv")) {
                GeneralIviContainer giv = new GeneralIviContainer ();
                giv.Decode (reader, false);
                Set_giv (giv);
            }
            else if (tagName.Equals("rcc")) {
                RoadConfigurationContainer rcc = new RoadConfigurationContainer ();
                rcc.Decode (reader, false);
                Set_rcc (rcc);
            }
            else if (tagName.Equals("tc")) {
                TextContainer tc = new TextContainer ();
                tc.Decode (reader, false);
                Set_tc (tc);
            }
            else if (tagName.Equals("lac")) {
                LayoutContainer lac = new LayoutContainer ();
                lac.Decode (reader, false);
                Set_lac (lac);
            }
            else {
                // Any element name other than the five known ones is captured whole as character
                // data and stored as the extension.
                Asn1ChoiceExt ext = new Asn1ChoiceExt ();
                ext.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 
                                 3);
                SetElement (_EXTELEM1, ext);
            }
            // After the alternative, only a start tag or an end tag may follow.
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
            }
        }
        else {
    	throw new Asn1InvalidChoiceOptionException ();
        }
        if (!asGroup) {
            // Moves past the current node, which after a single alternative is the wrapper's end
            // tag.
            reader.Read ();
        }
    }



    /* XML Encode Method */
    public override void Encode (Asn1XerEncoder buffer, String elemName)
    {
        // A null name falls back to the type's own name; an empty name writes the alternative with
        // no wrapper element, and no level change.
        if (elemName == null)
           elemName = "IviContainer";
        if (elemName.Length > 0) {
           buffer.EncodeStartElement(elemName);
           ((Asn1XmlXerEncoder) buffer).IncrLevel();
        }
       switch (choiceID) {
        case _GLC:
              GeographicLocationContainer glc = (GeographicLocationContainer) GetElement ();
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("glc", -1);
              glc.Encode (buffer, "glc");
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("glc", -1);
              break;
        case _GIV:
              GeneralIviContainer giv = (GeneralIviContainer) GetElement ();
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("giv", -1);
              giv.Encode (buffer, "giv");
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("giv", -1);
              break;
        case _RCC:
              RoadConfigurationContainer rcc = (RoadConfigurationContainer) GetElement ();
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("rcc", -1);
              rcc.Encode (buffer, "rcc");
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("rcc", -1);
              break;
        case _TC:
              TextContainer tc = (TextContainer) GetElement ();
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("tc", -1);
              tc.Encode (buffer, "tc");
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("tc", -1);
              break;
        case _LAC:
              LayoutContainer lac = (LayoutContainer) GetElement ();
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement("lac", -1);
              lac.Encode (buffer, "lac");
              ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement("lac", -1);
              break;
        case _EXTELEM1:
              ((Asn1OpenType) GetElement ()).EncodeAsExtension (buffer);
              break;
        default:
              throw new Asn1InvalidChoiceOptionException ();
        }
        if (elemName.Length > 0) {
            ((Asn1XmlXerEncoder) buffer).DecrLevel();
            buffer.EncodeEndElement(elemName);
        }
    }


    /* Print to console */

    public override void Print (System.IO.TextWriter _out, String _varName, int _level)
    {
      // Writes the variable name and braces at _level, with the element one level deeper under its
      // alternative name; with no element, only the braces appear.
      Indent (_out, _level);
      _out.WriteLine(_varName + " {");
      if (element != null) {
          element.Print (_out, ElemName, _level+1);
      }
      Indent (_out, _level);
      _out.WriteLine("}");
    }

}

 
}
