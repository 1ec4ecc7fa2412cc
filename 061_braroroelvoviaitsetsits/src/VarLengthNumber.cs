/*
 * Holds exactly one of two alternatives, either an integer limited to 0..127 or an Ext1 value, and
 * converts it to and from BER, JSON, PER and XML, with a plain-text dump for inspection. Decoders
 * pick the alternative from the context tag (BER), the key or element name (JSON, XML) or a
 * constrained index (PER), then store it through SetElement or the choiceID and element fields.
 * Encoders switch on choiceID, so a value must be set before any Encode call or
 * Asn1InvalidChoiceOptionException is thrown. The 0..127 limit on the integer is checked on every
 * path, while the Ext1 alternative is left to its own codecs.
 */
using System;
using System.Xml;
using System.IO;

using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {

    public class VarLengthNumber : Asn1Choice, Asn1XerDecodeMethod
    {
        /// <summary>
        /// The ids start at 1, so PER maps its zero-based index to an id by adding 1, and subtracts
        /// 1 when writing.
        /// </summary>
        public const byte _CONTENT = 1;
        public const byte _EXTENSION = 2;

        public string AsnTypeName { get { return "VarLengthNumber"; } }

        /// <summary>
        /// Runs once before the type is first used, passing two values from _CITSapplMgmtIDsValues
        /// to the runtime base.
        /// </summary>
        static VarLengthNumber()
        {
            _SetKey2 (braroro.elvovia.its.etsi.ts._CITSapplMgmtIDsValues._rtkey);
            _SetLicLocation (braroro.elvovia.its.etsi.ts._CITSapplMgmtIDsValues._licLocation);
        }

        public VarLengthNumber () : base ()
        {
        }

        public VarLengthNumber (byte choiceId_, Asn1Type element_)
        {
            SetElement (choiceId_, element_);
        }

        /// <summary>
        /// Gives the name of the chosen alternative; the PER codec also uses it as the event name,
        /// so an unset choice reports "UNDEFINED".
        /// </summary>
        public override String ElemName { get {
            switch (choiceID) {
            case _CONTENT: return "content";
            case _EXTENSION: return "extension";
            default: return "UNDEFINED";
            }
        } }

		// content

		public void Set_content (Asn1Integer value)
		{
			SetElement (_CONTENT, value);
		}


		// extension

		public void Set_extension (Ext1 value)
		{
			SetElement (_EXTENSION, value);
		}


        /// <summary>
        /// Reads one tag and length, then decodes the alternative that the tag selects. Context tag
        /// 0 must be primitive (integer), and context tag 1 must be constructed (extension). Any
        /// other tag throws Asn1InvalidChoiceOptionException.
        /// </summary>
        public override void  Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            Asn1Tag tag = new Asn1Tag ();
            buffer.Mark ();
            int tlen = buffer.DecodeTagAndLength (tag);
            if (tag.Equals (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.UNIVERSAL, 0)) {
                buffer.Context.EventDispatcher.StartElement ("content" , -1);
                Asn1Integer content = new Asn1Integer ();
                // The tag is already consumed, so the integer is decoded with implicit tagging and
                // the length tlen read above.
                content.Decode (buffer, false, tlen);
                // Range check after decoding, so a well-formed value such as 200 still fails here
                // with Asn1ConsVioException.
                if (content.mValue < 0L || content.mValue > 127L) {
                    throw new Asn1ConsVioException ("content.mValue", content.mValue);
                }
                buffer.Context.EventDispatcher.EndElement ("content" , -1);
                SetElement (_CONTENT, content);
            }
            else if (
                tag.Equals (Asn1Tag.CONTEXT_SPECIFIC, Asn1Tag.CONSTRUCTED, 1)
            ) {
                buffer.Context.EventDispatcher.StartElement ("extension" , -1);
                Ext1 extension = new Ext1 ();
                extension.Decode (buffer, false, tlen);
                buffer.Context.EventDispatcher.EndElement ("extension" , -1);
                SetElement (_EXTENSION, extension);
                // With indefinite length, the extension's contents end with an end-of-contents
                // marker that must be consumed here; the primitive integer branch has no such
                // case.
                if (tlen == Asn1BerConstants.ASN1_INDEFINITE_LENGTH)
                    Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
            }
            else {
                throw new Asn1InvalidChoiceOptionException (buffer, tag);
            }
        }

        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int totLen = 0;
            int encodedLen;

            switch (choiceID) {
            case _CONTENT:
                Asn1Integer content = (Asn1Integer)GetElement ();
                buffer.Context.EventDispatcher.StartElement ("content" , -1);
                if (content.mValue < 0L || content.mValue > 127L) {
                    throw new Asn1ConsVioException ("content.mValue", content.mValue);
                }
                // The contents are encoded first because the tag and length written next need
                // their length. If the contents take 1 byte and the header 2, totLen ends as 3.
                encodedLen = content.Encode (buffer, false);
                totLen +=
                    buffer.EncodeTagAndLength ((short)Asn1Tag.CONTEXT_SPECIFIC
                                           , (short)Asn1Tag.UNIVERSAL, 0, encodedLen);
                totLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement ("content" , -1);
                break;
            case _EXTENSION:
                Ext1 extension = (Ext1)GetElement ();
                buffer.Context.EventDispatcher.StartElement ("extension" , -1);
                encodedLen = extension.Encode (buffer, false);
                totLen +=
                    buffer.EncodeTagAndLength ((short)Asn1Tag.CONTEXT_SPECIFIC
                                           , (short)Asn1Tag.CONSTRUCTED, 1, encodedLen);
                totLen += encodedLen;
                buffer.Context.EventDispatcher.EndElement ("extension" , -1);
                break;
            default:
                // Reached when no alternative was set, so nothing is written for an empty choice.
                throw new Asn1InvalidChoiceOptionException ();
            }

            return totLen;
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            // Expects a one-key object such as {"content": 5}; the key decides the alternative and
            // any other key throws.
            buffer.ReadCharacter ('{');
            String tagName = buffer.ReadString ();
            buffer.ReadCharacter (':');
            if (tagName.Equals ("content")) {
                Asn1Integer content = new Asn1Integer ();
                content.Decode (buffer);
                if (content.mValue < 0L || content.mValue > 127L) {
                    throw new Asn1ConsVioException ("content.mValue", content.mValue);
                }
                SetElement (_CONTENT, content);
            }
            else if (tagName.Equals ("extension")) {
                Ext1 extension = new Ext1 ();
                extension.Decode (buffer);
                SetElement (_EXTENSION, extension);
            }
            else {
                throw new Asn1Exception ("unexpected elem: " + tagName);
            }
            // The closing brace is required, so a second key after the first one makes decoding
            // fail here.
            buffer.ReadCharacter ('}');
        }

        public override void Encode (Asn1JsonOutputStream outstream)
        {
            outstream.Write ('{');
            outstream.IncrLevel ();
            outstream.Indent ();

            switch (choiceID) {
            case _CONTENT:
                outstream.Write ('"');
                outstream.Write ("content");
                outstream.Write ("\":");
                // The key has already been written when this range check throws, so the output
                // stream holds a partial object.
                if (((Asn1Integer)element).mValue < 0L || ((Asn1Integer)element).mValue > 127L) {
                    throw new Asn1ConsVioException ("((Asn1Integer)element).mValue", ((Asn1Integer)element).mValue);
                }
                ((Asn1Integer)element).Encode (outstream);
                break;
            case _EXTENSION:
                outstream.Write ('"');
                outstream.Write ("extension");
                outstream.Write ("\":");
                ((Ext1)element).Encode (outstream);
                break;
            default:
                throw new Asn1InvalidChoiceOptionException ();
            }

            outstream.DecrLevel ();
            outstream.Indent ();
            outstream.Write ('}');
        }

  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    long idx;

    // Reads the alternative's index as a whole number constrained to two values. A read of 1 gives
    // choiceID 2, the extension.
    idx = buffer.DecodeConsWholeNumber (2, "index");
    choiceID = (int) idx + 1;

    buffer.Context.EventDispatcher.StartElement (ElemName, -1);
    switch (choiceID) 
    {
    case _CONTENT:
      element = new Asn1Integer ();
      ((Asn1Integer)element).Decode (buffer, 0, 127);
      break;
    case _EXTENSION:
      element = new Ext1 ();
      ((Ext1)element).Decode (buffer);
      break;
    default:
      throw new Asn1InvalidChoiceOptionException (buffer, (int) idx);
    }
    buffer.Context.EventDispatcher.EndElement 
      (ElemName, -1);
  }

  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    // Writes choiceID minus 1 as the index, so content is written as 0 and extension as 1; this
    // matches the read in Decode.
    buffer.EncodeConsWholeNumber 
      (choiceID-1, 2,
       "index");
    buffer.Context.EventDispatcher.StartElement (ElemName, -1);
    switch (choiceID) 
    {
    case _CONTENT:
      ((Asn1Integer)element).Encode (buffer, 0, 127);
      break;
    case _EXTENSION:
      ((Ext1)element).Encode (buffer);
      break;
    default:
      throw new Asn1InvalidChoiceOptionException ();
    }
    buffer.Context.EventDispatcher.EndElement (ElemName, -1);
  }

        public void DecodeDocument (XmlReader reader)
        {
            // Moves to the first node and requires a start element, then decodes that element as
            // the wrapper of the choice.
            reader.Read ();
            if (!reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }
            Decode (reader, false);
        }

        public void Decode (XmlReader reader, Boolean asGroup)
        {
            // When asGroup is false the reader sits on the wrapper element; an empty wrapper holds
            // no alternative and throws. When it is true, the reader is expected to be on the
            // alternative's element already.
            if (asGroup || !reader.IsEmptyElement) {
                if (!asGroup) {
                    // Steps from the wrapper start tag to its first child, skipping whitespace so
                    // the next node is an element or end tag.
                    reader.Read ();
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element
                    && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException ("tag expected");
                    }
                }
                String elemName = null;
                if (reader.NodeType == XmlNodeType.Element) {
                    elemName = reader.LocalName;
                    if (elemName.Equals ("content")) {
                        Asn1Integer content = new Asn1Integer ();
                        // Reads the text of the <content> element and moves the reader past its
                        // end tag before the range check runs.
                        String _sret = reader.ReadElementContentAsString ();
                        content.DecodeXER (_sret, null);
                        if (content.mValue < 0L || content.mValue > 127L) {
                            throw new Asn1ConsVioException ("content.mValue", content.mValue);
                        }
                        Set_content (content);
                    }
                    else if (elemName.Equals ("extension")) {
                        Ext1 extension = new Ext1 ();
                        extension.Decode (reader, false);
                        Set_extension (extension);
                    }
                    else {
                        throw new Asn1XmlUnexpElemExc (elemName);
                    }
                    // After the alternative, only another tag may follow; the wrapper's end tag is
                    // consumed below.
                    reader.MoveToContent ();
                    if (reader.NodeType != XmlNodeType.Element
                    && reader.NodeType != XmlNodeType.EndElement) {
                        throw new XmlException ("tag expected");
                    }
                }
                else {
                    // The wrapper has no child element, for example
                    // <VarLengthNumber></VarLengthNumber>, so no alternative can be chosen.
                    throw new Asn1InvalidChoiceOptionException ();
                }
            }
            else {
                throw new Asn1InvalidChoiceOptionException ();
            }
            // Only a non-group decode owns the wrapper element, so only it reads past the
            // wrapper's end tag.
            if (!asGroup) {
                reader.Read ();
            }
        }

        public override void Encode (Asn1XerEncoder buffer, String elemName)
        {
            // A null name falls back to the type name, while an empty string writes the
            // alternative's element with no wrapper around it.
            if (elemName == null) {
                elemName = "VarLengthNumber";
            }
            if (elemName.Length > 0) {
                buffer.EncodeStartElement (elemName);
                buffer.IncrLevel ();
            }
            switch (choiceID) {
            case _CONTENT:
                Asn1Integer content = (Asn1Integer)GetElement ();
                buffer.Context.EventDispatcher.StartElement ("content" , -1);
                if (content.mValue < 0L || content.mValue > 127L) {
                    throw new Asn1ConsVioException ("content.mValue", content.mValue);
                }
                content.Encode (buffer, "content");
                buffer.Context.EventDispatcher.EndElement ("content" , -1);
                break;
            case _EXTENSION:
                Ext1 extension = (Ext1)GetElement ();
                buffer.Context.EventDispatcher.StartElement ("extension" , -1);
                extension.Encode (buffer, "extension");
                buffer.Context.EventDispatcher.EndElement ("extension" , -1);
                break;
            default:
                throw new Asn1InvalidChoiceOptionException ();
            }
            if (elemName.Length > 0) {
                buffer.DecrLevel ();
                buffer.EncodeEndElement (elemName);
            }
        }

        public override void Print (System.IO.TextWriter _out, String _varName, int _level)
        {
            Indent (_out, _level);
            _out.WriteLine (_varName + " {");
            // With no element set, only the name and an empty pair of braces are printed.
            if (element != null) {
                element.Print (_out, ElemName, _level+1);
            }
            Indent (_out, _level);
            _out.WriteLine ("}");
        }
    }

} // end namespace braroro.elvovia.its.etsi.ts
