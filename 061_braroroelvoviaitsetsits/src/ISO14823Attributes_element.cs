/*
 * Holds one of eight alternatives as an ASN.1 CHOICE and converts it to and from BER, PER, JSON
 * and XML, and prints it as indented text. The inherited choiceID selects the alternative and the
 * inherited element holds its value. The setters, both constructors and every decoder assign that
 * pair, and every encoder reads it back through a switch on the constants at the end of the class.
 * Alternative n (1 to 8) travels as context tag n-1 in BER, as index n-1 in PER, and by its
 * lower-case name in JSON and XML. An object must have an alternative set before any encoder is
 * called, or the encoder throws.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
    /// <summary>
    /// Keeps exactly one alternative at a time: setting a new one replaces both choiceID and
    /// element, so earlier values are not kept alongside it.
    /// </summary>
    public class ISO14823Attributes_element
                   :  Asn1Choice, Asn1XerDecodeMethod {

        // ----------------------------------------
        public ISO14823Attributes_element ()
        {
        }

        // ----------------------------------------
        public ISO14823Attributes_element (byte    choiceId_,
                                           Asn1Type element_)
            : this ()
        {
            // The caller must pair choiceId_ with an element of the matching class, because each
            // encoder casts the element to the class implied by choiceID and throws
            // InvalidCastException on a mismatch.
            SetElement (choiceId_, element_);
        }

        // ----------------------------------------
        public new string AsnTypeName {
        // Declared with new, so it hides rather than overrides the base member: "CHOICE" comes
        // back only when the property is reached through a reference of this class's type, and
        // base-typed references get the base value.
        get {
          return "CHOICE";
        }
      }

        // ----------------------------------------
        public override string ElemName {
        get {
            /* return name of the currently set alternative */
        switch (choiceID) {
          // Each case name is also the JSON key, the XML element name and the event-dispatcher
          // name used for that alternative, so the decoders and encoders below must use the same
          // spellings.
          case _DTM:
            return "dtm";
          case _EDT:
            return "edt";
          case _DFL:
            return "dfl";
          case _VED:
            return "ved";
          case _SPE:
            return "spe";
          case _ROI:
            return "roi";
          case _DBV:
            return "dbv";
          case _DDD:
            return "ddd";
          }

          // Reached for any choiceID outside 1 to 8. Print and the PER event calls use this value,
          // so they report "UNDEFINED" instead of throwing when no valid alternative is set.
          return "UNDEFINED";
        }
      }

        // ----------------------------------------
        public void Set_dtm (DTM value)
        {
          // Each typed setter fixes choiceID to its own constant. This keeps the id and the
          // element's class in step, which the casts in the encoders depend on.
          SetElement (_DTM, value);
        }

        // ----------------------------------------
        public void Set_edt (EDT value)
        {
          SetElement (_EDT, value);
        }

        // ----------------------------------------
        public void Set_dfl (DFL value)
        {
          SetElement (_DFL, value);
        }

        // ----------------------------------------
        public void Set_ved (VED value)
        {
          SetElement (_VED, value);
        }

        // ----------------------------------------
        public void Set_spe (SPE value)
        {
          SetElement (_SPE, value);
        }

        // ----------------------------------------
        public void Set_roi (ROI value)
        {
          SetElement (_ROI, value);
        }

        // ----------------------------------------
        public void Set_dbv (DBV value)
        {
          SetElement (_DBV, value);
        }

        // ----------------------------------------
        public void Set_ddd (DDD value)
        {
          SetElement (_DDD, value);
        }

        // ----------------------------------------
        public override void Decode (Asn1BerDecodeBuffer buffer,
                               bool              explicitTagging,
                               int               implicitLength)
        {
            Asn1Tag tag = new Asn1Tag();

            // Records the buffer position before the tag is consumed.
            buffer.Mark();

            /* determine which option is encoded next */
            int length = buffer.DecodeTagAndLength (tag);

            // Tag numbers 0 to 7 equal choiceID minus one. The primitive or constructed flag must
            // also match, so a dfl value sent with a constructed [2] tag falls through to the
            // exception.
            if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0)) {
                buffer.Context.EventDispatcher.StartElement ("dtm", -1);
                DTM o = new DTM();
                // The alternative is decoded with implicit tagging (false) and handed the length
                // just read, because the context tag replaces the alternative's own tag.
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("dtm", -1);
                SetElement (_DTM, o);
                // With an indefinite length the content is closed by an end-of-contents marker
                // that the alternative's decoder leaves behind, so it is consumed here. Without
                // this, the marker would be read as the start of the next value.
                if (length == Asn1BerDecodeBuffer.INDEFLEN) {
                  Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
                }
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 1)) {
                buffer.Context.EventDispatcher.StartElement ("edt", -1);
                EDT o = new EDT();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("edt", -1);
                SetElement (_EDT, o);
                if (length == Asn1BerDecodeBuffer.INDEFLEN) {
                  Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
                }
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 2)) {
                // dfl and roi use primitive tags, and BER gives primitive encodings only definite
                // lengths, so these two branches never look for an end-of-contents marker.
                buffer.Context.EventDispatcher.StartElement ("dfl", -1);
                DFL o = new DFL();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("dfl", -1);
                SetElement (_DFL, o);
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 3)) {
                buffer.Context.EventDispatcher.StartElement ("ved", -1);
                VED o = new VED();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("ved", -1);
                SetElement (_VED, o);
                if (length == Asn1BerDecodeBuffer.INDEFLEN) {
                  Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
                }
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 4)) {
                buffer.Context.EventDispatcher.StartElement ("spe", -1);
                SPE o = new SPE();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("spe", -1);
                SetElement (_SPE, o);
                if (length == Asn1BerDecodeBuffer.INDEFLEN) {
                  Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
                }
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.PRIMITIVE, 5)) {
                buffer.Context.EventDispatcher.StartElement ("roi", -1);
                ROI o = new ROI();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("roi", -1);
                SetElement (_ROI, o);
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 6)) {
                buffer.Context.EventDispatcher.StartElement ("dbv", -1);
                DBV o = new DBV();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("dbv", -1);
                SetElement (_DBV, o);
                if (length == Asn1BerDecodeBuffer.INDEFLEN) {
                  Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
                }
            } else if (tag.Equals (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 7)) {
                buffer.Context.EventDispatcher.StartElement ("ddd", -1);
                DDD o = new DDD();
                o.Decode (buffer, false, length);
                buffer.Context.EventDispatcher.EndElement ("ddd", -1);
                SetElement (_DDD, o);
                if (length == Asn1BerDecodeBuffer.INDEFLEN) {
                  Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
                }
            } else {
                // Any tag outside the eight expected pairs of number and form, including any
                // universal or application tag, ends decoding with this exception.
                throw new Asn1InvalidChoiceOptionException
                  (buffer, tag);
            }




      }

        // ----------------------------------------
        public override int Encode (Asn1BerEncodeBuffer buffer,
                              bool             explicitTagging)
        {
            // tmpLen is the content length of the alternative and totLen the full length written.
            // It is the content plus its tag and length header, and the caller uses this sum.
            int totLen = 0, tmpLen;

      switch (choiceID) {
        case _DTM:
          DTM _DTM_o = (DTM)GetElement();
          buffer.Context.EventDispatcher.StartElement ("dtm", -1);
          // The content is encoded before its header, because the header needs tmpLen. For
          // example, 5 content bytes under constructed tag [0] give a one-byte tag and a one-byte
          // length, so totLen is 2 + 5 = 7.
          tmpLen = _DTM_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.CONSTRUCTED,
                                               0, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("dtm", -1);
          break;

        case _EDT:
          EDT _EDT_o = (EDT)GetElement();
          buffer.Context.EventDispatcher.StartElement ("edt", -1);
          tmpLen = _EDT_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.CONSTRUCTED,
                                               1, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("edt", -1);
          break;

        case _DFL:
          DFL _DFL_o = (DFL)GetElement();
          buffer.Context.EventDispatcher.StartElement ("dfl", -1);
          // Only dfl (tag 2) and roi (tag 5) are written as primitive. This must stay in line with
          // the tag checks in the BER decoder, or a value written here would not decode.
          tmpLen = _DFL_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.PRIMITIVE,
                                               2, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("dfl", -1);
          break;

        case _VED:
          VED _VED_o = (VED)GetElement();
          buffer.Context.EventDispatcher.StartElement ("ved", -1);
          tmpLen = _VED_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.CONSTRUCTED,
                                               3, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("ved", -1);
          break;

        case _SPE:
          SPE _SPE_o = (SPE)GetElement();
          buffer.Context.EventDispatcher.StartElement ("spe", -1);
          tmpLen = _SPE_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.CONSTRUCTED,
                                               4, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("spe", -1);
          break;

        case _ROI:
          ROI _ROI_o = (ROI)GetElement();
          buffer.Context.EventDispatcher.StartElement ("roi", -1);
          tmpLen = _ROI_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.PRIMITIVE,
                                               5, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("roi", -1);
          break;

        case _DBV:
          DBV _DBV_o = (DBV)GetElement();
          buffer.Context.EventDispatcher.StartElement ("dbv", -1);
          tmpLen = _DBV_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.CONSTRUCTED,
                                               6, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("dbv", -1);
          break;

        case _DDD:
          DDD _DDD_o = (DDD)GetElement();
          buffer.Context.EventDispatcher.StartElement ("ddd", -1);
          tmpLen = _DDD_o.Encode (buffer, false);
          totLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT,
                                               Asn1Tag.CONSTRUCTED,
                                               7, tmpLen);
          totLen += tmpLen;
          buffer.Context.EventDispatcher.EndElement ("ddd", -1);
          break;

        default:
          // Thrown for any choiceID outside 1 to 8, for example when the object was built with the
          // empty constructor and never set.
          throw new Asn1InvalidChoiceOptionException ();
      }

            return totLen;
        }

        // ----------------------------------------
        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
      // Expects a one-member object of the form {"name": value}. Any other shape fails on one of
      // the ReadCharacter calls.
      buffer.ReadCharacter ('{');

      string id = buffer.ReadString();

      buffer.ReadCharacter (':');

      // The key is matched with string.Equals, which is case-sensitive and ordinal, so "DTM" or
      // "Dtm" is rejected by the final else.
      if (id.Equals ("dtm")) {
        DTM o1 = new DTM();
        o1.Decode (buffer);
        SetElement (_DTM, o1);
      }
      else if (id.Equals ("edt")) {
        EDT o2 = new EDT();
        o2.Decode (buffer);
        SetElement (_EDT, o2);
      }
      else if (id.Equals ("dfl")) {
        DFL o3 = new DFL();
        o3.Decode (buffer);
        SetElement (_DFL, o3);
      }
      else if (id.Equals ("ved")) {
        VED o4 = new VED();
        o4.Decode (buffer);
        SetElement (_VED, o4);
      }
      else if (id.Equals ("spe")) {
        SPE o5 = new SPE();
        o5.Decode (buffer);
        SetElement (_SPE, o5);
      }
      else if (id.Equals ("roi")) {
        ROI o6 = new ROI();
        o6.Decode (buffer);
        SetElement (_ROI, o6);
      }
      else if (id.Equals ("dbv")) {
        DBV o7 = new DBV();
        o7.Decode (buffer);
        SetElement (_DBV, o7);
      }
      else if (id.Equals ("ddd")) {
        DDD o8 = new DDD();
        o8.Decode (buffer);
        SetElement (_DDD, o8);
      }
      else {
        // The message names the key that was read, so an unknown alternative can be spotted in the
        // error text.
        throw new Asn1Exception ("unexpected elem: " + id);
      }

      // Only one member is read before the closing brace. A second member would fail here, because
      // ',' is found where '}' is required.
      buffer.ReadCharacter ('}');


        }

        // ----------------------------------------
        public override void Encode (Asn1JsonOutputStream outstream)
        {
      // Writes {"name": value} with the nesting level raised for the member line. For roi, the
      // output is a brace, an indented "roi": followed by the value's own JSON, then a closing
      // brace at the outer indent.
      outstream.Write ('{');
      outstream.IncrLevel ();
      outstream.Indent ();

      switch (choiceID) {
        case _DTM:
          outstream.Write ('"');
          outstream.Write ("dtm");
          outstream.Write ("\":");
          ((DTM)GetElement()).Encode (outstream);
          break;
        case _EDT:
          outstream.Write ('"');
          outstream.Write ("edt");
          outstream.Write ("\":");
          ((EDT)GetElement()).Encode (outstream);
          break;
        case _DFL:
          outstream.Write ('"');
          outstream.Write ("dfl");
          outstream.Write ("\":");
          ((DFL)GetElement()).Encode (outstream);
          break;
        case _VED:
          outstream.Write ('"');
          outstream.Write ("ved");
          outstream.Write ("\":");
          ((VED)GetElement()).Encode (outstream);
          break;
        case _SPE:
          outstream.Write ('"');
          outstream.Write ("spe");
          outstream.Write ("\":");
          ((SPE)GetElement()).Encode (outstream);
          break;
        case _ROI:
          outstream.Write ('"');
          outstream.Write ("roi");
          outstream.Write ("\":");
          ((ROI)GetElement()).Encode (outstream);
          break;
        case _DBV:
          outstream.Write ('"');
          outstream.Write ("dbv");
          outstream.Write ("\":");
          ((DBV)GetElement()).Encode (outstream);
          break;
        case _DDD:
          outstream.Write ('"');
          outstream.Write ("ddd");
          outstream.Write ("\":");
          ((DDD)GetElement()).Encode (outstream);
          break;
        default:
          // Reached before anything but the opening brace and indent have been written, so the
          // output stream is left with an unclosed object when this is thrown.
          throw new Asn1InvalidChoiceOptionException();
      }

      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write ('}');
        }

        // ----------------------------------------
        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
      // The index is a constrained whole number with a range of 8 values (0 to 7), which PER
      // writes in 3 bits.
      int index = (int)buffer.DecodeConsWholeNumber
                    (8, "index");

            // The index is zero-based and the constants start at 1. For example, index 5 gives
            // choiceID 6, which selects roi. choiceID is set before ElemName is read so that the
            // start event carries the right name.
            choiceID = index + 1;
            buffer.Context.EventDispatcher.StartElement (ElemName, -1);
      switch (choiceID) {
        case _DTM:
          DTM _DTM_o;
          // element is assigned directly instead of through SetElement, since choiceID was already
          // set from the index above.
          element = _DTM_o = new DTM();
          _DTM_o.Decode (buffer);
          break;
        case _EDT:
          EDT _EDT_o;
          element = _EDT_o = new EDT();
          _EDT_o.Decode (buffer);
          break;
        case _DFL:
          DFL _DFL_o;
          element = _DFL_o = new DFL();
          _DFL_o.Decode (buffer);
          break;
        case _VED:
          VED _VED_o;
          element = _VED_o = new VED();
          _VED_o.Decode (buffer);
          break;
        case _SPE:
          SPE _SPE_o;
          element = _SPE_o = new SPE();
          _SPE_o.Decode (buffer);
          break;
        case _ROI:
          ROI _ROI_o;
          element = _ROI_o = new ROI();
          _ROI_o.Decode (buffer);
          break;
        case _DBV:
          DBV _DBV_o;
          element = _DBV_o = new DBV();
          _DBV_o.Decode (buffer);
          break;
        case _DDD:
          DDD _DDD_o;
          element = _DDD_o = new DDD();
          _DDD_o.Decode (buffer);
          break;
        default:
          // Reports the raw zero-based index that failed to match, not the adjusted choiceID.
          throw new Asn1InvalidChoiceOptionException
            (buffer, index);
      }
            buffer.Context.EventDispatcher.EndElement (ElemName, -1);
        }

        // ----------------------------------------
        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            // Mirrors the PER decoder: choiceID 6 (roi) is written as index 5, binary 101 in 3
            // bits. No alternative has any other marker, so the index alone tells the decoder
            // which type follows.
            buffer.EncodeConsWholeNumber (choiceID - 1, 8, "index");

            buffer.Context.EventDispatcher.StartElement (ElemName, -1);
      switch (choiceID) {
        case _DTM:
          ((DTM)element).Encode (buffer);
          break;
        case _EDT:
          ((EDT)element).Encode (buffer);
          break;
        case _DFL:
          ((DFL)element).Encode (buffer);
          break;
        case _VED:
          ((VED)element).Encode (buffer);
          break;
        case _SPE:
          ((SPE)element).Encode (buffer);
          break;
        case _ROI:
          ((ROI)element).Encode (buffer);
          break;
        case _DBV:
          ((DBV)element).Encode (buffer);
          break;
        case _DDD:
          ((DDD)element).Encode (buffer);
          break;
        default:
          // The index has already been written when this is thrown, so the buffer holds a partial
          // encoding.
          throw new Asn1InvalidChoiceOptionException();
      }
            buffer.Context.EventDispatcher.EndElement (ElemName, -1);
        }

        // ----------------------------------------
        public void DecodeDocument (XmlReader reader)
        {
            // Reads the first node of the document, which must be the element for this CHOICE
            // itself, then decodes its content as a non-group value.
            reader.Read ();
            if (! reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }

            Decode (reader, false);
        }

        // ----------------------------------------
        public void Decode (XmlReader reader, bool asGroup)
        {
            string typename;

            // When not decoding as a group, the reader sits on this CHOICE's own wrapper element.
            // An empty wrapper such as <x/> holds no alternative and is rejected at the final
            // else.
            if (asGroup || (! reader.IsEmptyElement)) {

                /* decode start element */
                if (! asGroup) {
                    // Moves inside the wrapper. MoveToContent then skips whitespace, comments and
                    // processing instructions, so the reader lands on the alternative's element or
                    // on the wrapper's end tag.
                    reader.Read ();
                    reader.MoveToContent ();

                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new XmlException ("tag expected");
                    }
                }

                typename = null;
                // Being on an end tag here means the wrapper had no child element, which is
                // rejected below as a missing alternative.
                if (reader.NodeType == XmlNodeType.Element) {
                    typename = reader.LocalName;

                    // Element names are compared case-sensitively, just as in the JSON decoder,
                    // and an unknown name raises an error that carries the name.
                    if (typename.Equals ("dtm")) {
                        DTM o1 = new DTM();
                        o1.Decode (reader, false);
                        Set_dtm (o1);
                    }
                    else if (typename.Equals ("edt")) {
                        EDT o2 = new EDT();
                        o2.Decode (reader, false);
                        Set_edt (o2);
                    }
                    else if (typename.Equals ("dfl")) {
                        DFL o3 = new DFL();
                        o3.Decode (reader, false);
                        Set_dfl (o3);
                    }
                    else if (typename.Equals ("ved")) {
                        VED o4 = new VED();
                        o4.Decode (reader, false);
                        Set_ved (o4);
                    }
                    else if (typename.Equals ("spe")) {
                        SPE o5 = new SPE();
                        o5.Decode (reader, false);
                        Set_spe (o5);
                    }
                    else if (typename.Equals ("roi")) {
                        ROI o6 = new ROI();
                        o6.Decode (reader, false);
                        Set_roi (o6);
                    }
                    else if (typename.Equals ("dbv")) {
                        DBV o7 = new DBV();
                        o7.Decode (reader, false);
                        Set_dbv (o7);
                    }
                    else if (typename.Equals ("ddd")) {
                        DDD o8 = new DDD();
                        o8.Decode (reader, false);
                        Set_ddd (o8);
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc (typename);
                    }
                    /* decode end element */
                    reader.MoveToContent ();
                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new XmlException ("tag expected");
                    }

                } else {
                    throw new Asn1InvalidChoiceOptionException ();
                }

            } else {
                throw new Asn1InvalidChoiceOptionException ();
            }
            // In group mode the caller owns the surrounding element, so the reader is not advanced
            // past it. Otherwise this Read steps past the wrapper's end tag.
            if (! asGroup) {
                reader.Read ();
            }
        }

        // ----------------------------------------
        public override void Encode (Asn1XerEncoder buffer,
                               string elemName)
        {
            // A null name falls back to "CHOICE", the same text as AsnTypeName. An empty name
            // writes no wrapper, so only the alternative's element appears, as used when the
            // choice is embedded as a group.
            if (elemName == null) {
                elemName = "CHOICE";
            }

            if (elemName.Length > 0) {
                buffer.EncodeStartElement (elemName);
                // The level is raised only when a wrapper is written, which keeps indentation
                // matched with the DecrLevel below under the same condition.
                buffer.IncrLevel();
            }

      switch (choiceID) {
        case _DTM:
          DTM _DTM_o = (DTM)GetElement();
          buffer.Context.EventDispatcher.StartElement ("dtm", -1);
          _DTM_o.Encode (buffer, "dtm");
          buffer.Context.EventDispatcher.EndElement ("dtm", -1);
          break;

        case _EDT:
          EDT _EDT_o = (EDT)GetElement();
          buffer.Context.EventDispatcher.StartElement ("edt", -1);
          _EDT_o.Encode (buffer, "edt");
          buffer.Context.EventDispatcher.EndElement ("edt", -1);
          break;

        case _DFL:
          DFL _DFL_o = (DFL)GetElement();
          buffer.Context.EventDispatcher.StartElement ("dfl", -1);
          _DFL_o.Encode (buffer, "dfl");
          buffer.Context.EventDispatcher.EndElement ("dfl", -1);
          break;

        case _VED:
          VED _VED_o = (VED)GetElement();
          buffer.Context.EventDispatcher.StartElement ("ved", -1);
          _VED_o.Encode (buffer, "ved");
          buffer.Context.EventDispatcher.EndElement ("ved", -1);
          break;

        case _SPE:
          SPE _SPE_o = (SPE)GetElement();
          buffer.Context.EventDispatcher.StartElement ("spe", -1);
          _SPE_o.Encode (buffer, "spe");
          buffer.Context.EventDispatcher.EndElement ("spe", -1);
          break;

        case _ROI:
          ROI _ROI_o = (ROI)GetElement();
          buffer.Context.EventDispatcher.StartElement ("roi", -1);
          _ROI_o.Encode (buffer, "roi");
          buffer.Context.EventDispatcher.EndElement ("roi", -1);
          break;

        case _DBV:
          DBV _DBV_o = (DBV)GetElement();
          buffer.Context.EventDispatcher.StartElement ("dbv", -1);
          _DBV_o.Encode (buffer, "dbv");
          buffer.Context.EventDispatcher.EndElement ("dbv", -1);
          break;

        case _DDD:
          DDD _DDD_o = (DDD)GetElement();
          buffer.Context.EventDispatcher.StartElement ("ddd", -1);
          _DDD_o.Encode (buffer, "ddd");
          buffer.Context.EventDispatcher.EndElement ("ddd", -1);
          break;

        default:
          throw new Asn1InvalidChoiceOptionException ();
      }

      if (elemName.Length > 0) {
        buffer.DecrLevel();
        buffer.EncodeEndElement (elemName);
      }
        }

        // ----------------------------------------
        public override void Print (TextWriter _out,
                              string    _varName,
                              int       _level)
        {
            // Prints "varName {", then the alternative labelled by ElemName one level deeper, then
            // "}". With no element set, only the empty braces appear.
            Indent (_out, _level);
      _out.WriteLine (_varName + " {");

      if (element != null) {
        element.Print (_out, ElemName, _level + 1);
      }

      Indent (_out, _level);
      _out.WriteLine ("}");
        }

      /// <summary>
      /// These values are the choiceID for each alternative. Subtracting one gives both the BER tag
      /// number and the PER index, so renumbering them changes both wire formats.
      /// </summary>
      public const byte _DTM = 1;
      public const byte _EDT = 2;
      public const byte _DFL = 3;
      public const byte _VED = 4;
      public const byte _SPE = 5;
      public const byte _ROI = 6;
      public const byte _DBV = 7;
      public const byte _DDD = 8;
      /* assign parameterized type keys to the type */
      static ISO14823Attributes_element () {
        // Runs once, before the first use of the type, and passes two static values taken from
        // _IVIValues to setters on Asn1Type.
        Asn1Type._SetKey2 (_IVIValues._rtkey);
        Asn1Type._SetLicLocation (_IVIValues._licLocation);
      }
    }
}
