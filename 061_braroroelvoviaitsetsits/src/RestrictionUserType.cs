/*
 * Holds one of three alternatives and converts it to and from BER, PER, JSON and XML: a
 * RestrictionAppliesTo enumerated value, a RestrictionUserType_regional value, or an unknown
 * extension kept as an open type. Each decoder finds which alternative is present, decodes it with
 * that type's own method and stores it with a choice number, mostly through SetElement. Each
 * encoder switches on choiceID and delegates to the stored element. Choice numbers 1 and 2 are the
 * root alternatives and 3 marks an extension, which is carried along as captured data rather than
 * interpreted.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
using braroro.elvovia.its.etsi.ts;

namespace braroro.elvovia.its.etsi.ts {
  /**
  * Data frame.
  *
  * <pre>
  * Element Name: RestrictionUserType
  * Definition:
  *  RestrictionUserType ::= CHOICE
  * {
  *    basicType   RestrictionAppliesTo,
  *    regional    RestrictionUserType_regional,
  *    ...
  * }
  * </pre>
  */
  public class RestrictionUserType : Asn1Choice, Asn1XerDecodeMethod {
  
    public String AsnTypeName { get { return "RestrictionUserType"; } }



  
    
    /// <summary>
    /// Choice numbers kept in choiceID; 1 and 2 are the root alternatives, and the PER encoder
    /// treats any value above 2 as an extension.
    /// </summary>
    public const byte _BASICTYPE = 1;
    public const byte _REGIONAL = 2;
    public const byte _EXTELEM1 = 3;
    /// <summary>
    /// Runs once before the type is first used, passing values from _DSRCValues to Asn1Type.
    /// </summary>
    static RestrictionUserType () {
      Asn1Type._SetKey2 (_DSRCValues._rtkey);
      Asn1Type._SetLicLocation (_DSRCValues._licLocation); }


    public RestrictionUserType () : base () {}

    /// <summary>
    /// The id should be one of the constants above, and the element must be of the type that the
    /// id's encoder branch casts to, or encoding throws InvalidCastException.
    /// </summary>
    public RestrictionUserType (byte choiceId_, Asn1Type element_)
    {
      SetElement ((int)choiceId_, element_);
    }

    /// <summary>
    /// Maps choiceID to the field name used in event reporting and in Print; any id outside 1..3
    /// gives "UNDEFINED".
    /// </summary>
    public override String ElemName {
      get {
        switch (choiceID) {
          case _BASICTYPE: return "basicType";
          case _REGIONAL: return "regional";
          case _EXTELEM1: return "...";
          default: return "UNDEFINED";
        }
      }
    }

    // Setters

    public void Set_basicType (RestrictionAppliesTo value) {
      SetElement (_BASICTYPE, value);
    }
    public void Set_regional (RestrictionUserType_regional value) {
      SetElement (_REGIONAL, value);
    }

    /**
    * Decodes the value from a buffer.
    *
    * @throws  System.IO.IOException
    */
    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      Asn1Tag retTag = new Asn1Tag ();
      // Mark lets Reset rewind to just before this tag, so an unknown alternative can be read
      // again whole as an open type.
      buffer.Mark ();
      int decodedlen = buffer . DecodeTagAndLength (retTag);

      // Context-specific class, primitive, tag number 0 is basicType, whose enumerated value is
      // read using the length just decoded.
      if (retTag . Equals (128, 0, 0)) {
        buffer.Context.EventDispatcher.StartElement ("basicType", -1);
        RestrictionAppliesTo element_basicType = RestrictionAppliesTo.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, decodedlen)); ;
        buffer.Context.EventDispatcher.EndElement ("basicType", -1);
        SetElement (_BASICTYPE, element_basicType);

        return;
      }
      // Context-specific class, constructed, tag number 1 is regional; its content is decoded
      // implicitly, using the length taken here.
      if (retTag . Equals (128, 32, 1)) {
        buffer.Context.EventDispatcher.StartElement ("regional", -1);
        RestrictionUserType_regional element_regional = new RestrictionUserType_regional ();
        element_regional . Decode (buffer, false, decodedlen);
        buffer.Context.EventDispatcher.EndElement ("regional", -1);
        SetElement (_REGIONAL, element_regional);
        // When the length came back as -9999, the content is followed by an end-of-contents tag,
        // which is consumed here.
        if (decodedlen == -9999)
          MatchTag (buffer, Asn1Tag.EOC);

        return;
      }

      // Any other tag is an extension: the buffer goes back to the mark, and the whole tag, length
      // and content are kept as an Asn1OpenType.
      buffer . Reset ();
      buffer . Context.EventDispatcher.StartElement ("...", -1);
      // SetElement comes first, so that element already refers to the new open type when Decode is
      // called on it.
      SetElement (_EXTELEM1, new Asn1OpenType ());
      element.Decode (buffer, true, 0);
      buffer . Context.EventDispatcher.EndElement ("...", -1);

    }

    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override int Encode (Asn1BerEncodeBuffer buffer, Boolean explicitTagging)
    {
      int totalBytesEncoded = 0;
      int bytesEncoded_;
      // Content is written first and its tag and length are then placed in front of it; both sizes
      // go into the returned total.
      switch (choiceID) {
        case _BASICTYPE:
          RestrictionAppliesTo element_basicType = (RestrictionAppliesTo) GetElement();
          buffer.Context.EventDispatcher.StartElement ("basicType", -1);
          bytesEncoded_ = element_basicType.Encode (buffer, false);
          // Writes a context-specific primitive header with tag 0 around the enumerated content,
          // matching the tag check in the BER Decode.
          totalBytesEncoded += buffer.EncodeTagAndLength ((short)128, (short)0, 0, bytesEncoded_);
          totalBytesEncoded += bytesEncoded_;
          buffer.Context.EventDispatcher.EndElement ("basicType", -1);
          break;
        case _REGIONAL:
          RestrictionUserType_regional element_regional = (RestrictionUserType_regional) GetElement();
          buffer.Context.EventDispatcher.StartElement ("regional", -1);
          bytesEncoded_ = element_regional.Encode (buffer, false);
          // Writes a context-specific constructed header with tag 1, matching the regional tag in
          // the BER Decode.
          totalBytesEncoded += buffer.EncodeTagAndLength ((short)128, (short)32, 1, bytesEncoded_);
          totalBytesEncoded += bytesEncoded_;
          buffer.Context.EventDispatcher.EndElement ("regional", -1);
          break;
        case _EXTELEM1:
          Asn1OpenType element_extElem1 = (Asn1OpenType) GetElement();
          buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
          // The open type already holds its full encoding, including its own tag, so no header is
          // added.
          bytesEncoded_ = element_extElem1.Encode (buffer, false);
          totalBytesEncoded += bytesEncoded_;
          buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
          break;
        // Any id other than 1 to 3 throws.
        default: throw new Asn1InvalidChoiceOptionException(); }
      return totalBytesEncoded;
    }

    /**
    * Decodes the value from a buffer.
    *
    * @throws  System.IO.IOException
    */
    public override void Decode (Asn1JsonDecodeBuffer buffer)
    {
      // Expects a JSON object with a single member whose name selects the alternative.
      buffer.ReadCharacter ('{');
      String choiceFieldName = buffer.ReadString();
      buffer.ReadCharacter (':');
      if (choiceFieldName.Equals("basicType")) {
        // The value of basicType is a JSON string, which RestrictionAppliesTo turns into its
        // enumerated value.
        RestrictionAppliesTo element_basicType = RestrictionAppliesTo.ValueOf(RestrictionAppliesTo.ParseJSONValue(buffer.ReadString()));
        SetElement (_BASICTYPE, element_basicType);
      } else if (choiceFieldName.Equals("regional")) {
        RestrictionUserType_regional element_regional = new RestrictionUserType_regional ();
        element_regional.Decode (buffer);
        SetElement (_REGIONAL, element_regional);
      } else {
        // Any other member name is kept as an extension, and the name is passed along with the
        // value.
        Asn1OpenType choiceExtValue = new Asn1OpenType ();
        choiceExtValue.DecodeExtension (buffer, choiceFieldName);
        SetElement (_EXTELEM1, choiceExtValue);
      }
      buffer.ReadCharacter ('}');
    }


    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override void Encode (Asn1JsonOutputStream outstream)
    {
      // Writes the one member inside braces on its own indented line; the extension branch leaves
      // both name and value to EncodeAsExtension.
      outstream . Write ('{');
      outstream . IncrLevel ();
      outstream . Indent ();
      switch (choiceID) {
      case _BASICTYPE:
        outstream . Write ('"');
        outstream . Write ("basicType");
        outstream . Write ("\":");
        ((RestrictionAppliesTo) element).Encode (outstream);
        break;
      case _REGIONAL:
        outstream . Write ('"');
        outstream . Write ("regional");
        outstream . Write ("\":");
        ((RestrictionUserType_regional) element).Encode (outstream);
        break;
      case _EXTELEM1:
        ((Asn1OpenType) element).EncodeAsExtension (outstream);
        break;
      default: throw new Asn1InvalidChoiceOptionException();
      }
      outstream . DecrLevel ();
      outstream . Indent ();
      outstream . Write ('}');
    }

    /**
    * Decodes the value from a buffer.
    *
    * @throws  System.IO.IOException
    */
    public override void Decode (Asn1PerDecodeBuffer buffer)
    {
      Asn1PerDecodeBuffer savePerBuf = null;
      // A leading bit tells root alternatives from extensions.
      if (buffer.DecodeBit ("extbit") == false) { /* not extension */
        // The root index is a constrained whole number over two values: 0 is basicType and 1 is
        // regional, so choiceID becomes index + 1.
        int index = (int)buffer.DecodeConsWholeNumber (2, "index");
        choiceID = index + 1;
        buffer.Context.EventDispatcher.StartElement (ElemName, -1);
        switch (index) {
          case 0:
            int decoded = RestrictionAppliesTo.DecodeEnumValue(buffer);
            RestrictionAppliesTo e1 = RestrictionAppliesTo.ValueOf(decoded);
            element = e1;
            break;
          case 1:
            RestrictionUserType_regional e2 = new RestrictionUserType_regional ();
            e2.Decode (buffer);
            element = e2;
            break;

          default: throw new Asn1InvalidChoiceOptionException(buffer, index);
        }
      }
      else { /* extension option */
        // The extension index counts from 0 after the root alternatives, so index 0 gives choiceID
        // 3.
        int index = buffer.DecodeSmallNonNegWholeNumber ();
        choiceID = index + 3;
        buffer.Context.EventDispatcher.StartElement (ElemName, -1);

        /* decode length determinant of openType octet string */
        buffer.ByteAlign ();
        Asn1OpenType elem = new Asn1OpenType();
        elem.Decode (buffer);
        SetElement (_EXTELEM1, elem);
      }
      buffer . Context . EventDispatcher . EndElement (ElemName, -1);
      if (savePerBuf != null) {
        buffer = savePerBuf;
      }
    }


    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
      // Worked example: choiceID 2 writes bit 0 and then index 1, while choiceID 3 writes bit 1
      // and then extension index 0.
      Boolean extbit = (choiceID > 2) ? true : false;
      buffer.EncodeBit (extbit, "extbit");
      if (extbit == false) { /* not extension */
        buffer.EncodeConsWholeNumber (choiceID - 1, 2, "index");
        buffer.Context.EventDispatcher.StartElement ("ElemName", -1);
        switch (choiceID) {
          case 1:
            RestrictionAppliesTo r1 = (RestrictionAppliesTo) element;
            r1.Encode (buffer);
            break;
          case 2:
            RestrictionUserType_regional r2 = (RestrictionUserType_regional) element;
            r2.Encode (buffer);
            break;
          default: throw new Asn1InvalidChoiceOptionException(); }
      }
      else { /* extension */
        // Mirrors the decoder's index + 3 mapping.
        buffer.EncodeSmallNonNegWholeNumber (choiceID - 3);
        buffer.Context.EventDispatcher.StartElement ("ElemName", -1);

        /* encode length determinant of openType */
        Asn1OpenType o1 = (Asn1OpenType)element;
        // Aligns the same way the decoder does before the open type.
        buffer.ByteAlign ();
          o1.Encode (buffer);
      }
      buffer . Context . EventDispatcher . StartElement ("ElemName", -1);
    }

    /**
    * Decodes the value from an XML document.
    *
    * @param  reader the XML input reader.
    *
    * @throws  Asn1Exception
    * @throws  System.IO.IOException
    */
    public void DecodeDocument (XmlReader reader)
    {
      // Moves to the first node, which must be a start element, and decodes it as the wrapper.
      reader . Read ();
      if (!reader . IsStartElement ())
        throw new Asn1Exception ("start tag expected");

      Decode (reader, false);
    }

    /**
    * Decodes the value from an XML element.
    *
    * @param  reader the XML input reader.
    * @param  asGroup if true the method will not expect the message start element (used when decoding a choice for example).
    *
    * @throws  Asn1Exception
    * @throws  System.IO.IOException
    */
    public void Decode (XmlReader reader, Boolean asGroup)
    {
      // An empty wrapper holds no alternative and is rejected; when decoded as a group, the reader
      // is already on the alternative's element.
      if (asGroup || !reader . IsEmptyElement) {
        if (!asGroup) {
          reader . Read ();
          reader . MoveToContent ();
          if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
            throw new XmlException ("tag expected");

        }

        String local_name = null;
        if (reader . NodeType == XmlNodeType . Element) {
          local_name = reader . LocalName;
          // basicType holds its enumerated value as the name of one empty child element: the steps
          // below read that child's name, allow nothing inside it, and then require basicType's
          // end tag. For example, <basicType><x/></basicType> gives content "x".
          if (local_name . Equals ("basicType")) {
            if (reader . IsEmptyElement)
              throw new Asn1Exception ("unexpected empty element");

            reader . Read ();
            reader . MoveToContent ();
            if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
              throw new XmlException ("tag expected");

            if (reader . NodeType != XmlNodeType . Element)
              throw new Asn1Exception ("empty element content");

            String content = reader . LocalName;
            // A child written as a start and end tag pair is accepted only when nothing lies
            // between the two tags.
            if (!reader . IsEmptyElement) {
              reader . Read ();
              reader . MoveToContent ();
              if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
                throw new XmlException ("tag expected");

              if (reader . NodeType != XmlNodeType . EndElement)
                throw new Asn1Exception ("non-empty element content");

            }
            reader . Read ();
            reader . MoveToContent ();
            if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
              throw new XmlException ("tag expected");

            if (reader . NodeType != XmlNodeType . EndElement)
              throw new Asn1Exception ("end of element content expected");

            // Moves past basicType's end tag before the name is converted to an enumerated value.
            reader . Read ();
            RestrictionAppliesTo choice_basicType = RestrictionAppliesTo.ValueOf(RestrictionAppliesTo.ParseValue(content));; ;
            Set_basicType (choice_basicType);
          }
          else if (local_name . Equals ("regional")) {
            RestrictionUserType_regional choice_regional = new RestrictionUserType_regional();
            choice_regional . Decode (reader, false);
            Set_regional (choice_regional);
          }
          else {
            // An unknown element is captured whole as character data and stored as the extension.
            Asn1ChoiceExt choiceExt = new Asn1ChoiceExt ();
            choiceExt . SetCharData (Asn1XmlUtil . CaptureElement (reader, false, false), _EXTELEM1);
            SetElement (_EXTELEM1, choiceExt);
          }
          // After the alternative, the reader must be on a tag: the wrapper's end tag or, when
          // decoded as a group, whatever follows.
          reader . MoveToContent ();
          if (reader . NodeType != XmlNodeType . Element && reader . NodeType != XmlNodeType . EndElement)
            throw new XmlException ("tag expected");

        }
        else
          throw new Asn1InvalidChoiceOptionException ();
      }
      else
        throw new Asn1InvalidChoiceOptionException ();

      // Moves past the wrapper's end tag; when decoded as a group, that tag belongs to the caller.
      if (!asGroup)
        reader . Read ();
    }

    /**
    * Encodes the value to a buffer.
    *
    * @throws  System.IOException
    */
    public override void Encode (Asn1XerEncoder buffer, string elemName)
    {
      if (elemName == null)
        elemName = "RestrictionUserType";
      // An empty elemName writes the alternative without a wrapper element, while null falls back
      // to the default wrapper name.
      if (elemName.Length > 0) {
        buffer . EncodeStartElement (elemName);
        buffer . IncrLevel ();
      }

      switch (choiceID) {
      case _BASICTYPE:
        RestrictionAppliesTo choice_basicType = (RestrictionAppliesTo) GetElement();
buffer.Context.EventDispatcher.StartElement ("basicType", -1);
        // Each alternative is written as an element named after its field, the names that
        // Decode(XmlReader, bool) matches.
        choice_basicType.Encode (buffer, "basicType");
buffer.Context.EventDispatcher.EndElement ("basicType", -1);
        break;
      case _REGIONAL:
        RestrictionUserType_regional choice_regional = (RestrictionUserType_regional) GetElement();
buffer.Context.EventDispatcher.StartElement ("regional", -1);
        choice_regional.Encode (buffer, "regional");
buffer.Context.EventDispatcher.EndElement ("regional", -1);
        break;
      case _EXTELEM1:
        ((Asn1OpenType) GetElement ()).EncodeAsExtension (buffer);
        break;
      default:
      throw new Asn1InvalidChoiceOptionException ();
      }
      if (elemName.Length > 0) {
        buffer . DecrLevel ();
        buffer . EncodeEndElement (elemName);
      }
    }

    public override void Print (TextWriter _out, String _varName, int _level)
    {
      // Writes the alternative inside braces, one level deeper and labelled by ElemName; a null
      // element gives empty braces.
      Indent (_out, _level);
      _out . WriteLine (_varName + " {");
      if (element != null) {
        element.Print (_out, ElemName, _level + 1);
      }
      Indent (_out, _level);
      _out . WriteLine ("}");
    }

  }
}
