/*
 * Holds a two-part message value, a header followed by a signal request message, and converts it
 * to and from BER, PER, JSON and XML, plus an indented text printout. Each codec method handles
 * the two parts in the same fixed order, header then srm. It passes each part's content to that
 * part's own type and adds only the framing: tags and lengths for BER, braces and keys for JSON,
 * element names for XML. Every decode calls Init first, so fields from an earlier value never
 * survive into a new one. The static constructor stores values from another class in Asn1Type
 * before any instance is created.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System;
using System.IO;
using System.Xml.Schema;


namespace braroro.elvovia.its.etsi.ts {
	public class SREM : Asn1Seq, Asn1XerDecodeMethod
	{
		public ItsPduHeader header;
		public SignalRequestMessage srm;

		// initialize PDU description values
		//
		static SREM ()
		{
			// A static constructor runs once before the type is first used, so these settings are
			// in place before any encode or decode on this class.
			Asn1Type._SetKey2 (_SREM_PDU_DescriptionsValues._rtkey);
			Asn1Type._SetLicLocation (_SREM_PDU_DescriptionsValues._licLocation);
		}

		// constructors
		//
		public SREM () { Init(); }
		public SREM
		(
		 ItsPduHeader header_
		,SignalRequestMessage srm_
		)
		 {
			header = header_;
			srm = srm_;
		}

		// set default values
		//
		public void Init()
		{
			header = null;
			srm = null;
		}

		/// <summary>
		/// Each field matches when both sides are null or when Equals on this side's part returns
		/// true; comparison stops at the first mismatch.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			if (!(obj is SREM)) return false;
			SREM other = (SREM) obj;

			if (header == null) {
				if (other.header != null) return false;
			}
			else if (!header.Equals(other.header)) return false;

			if (srm == null) {
				if (other.srm != null) return false;
			}
			else if (!srm.Equals(other.srm)) return false;

			return true;
		}

		public override int GetHashCode ()
		{
			// A null part is skipped rather than mixed in as zero, so two null parts give 1. For
			// example, a header hash of 5 and an srm hash of 7 give 31*1+5 = 36, then 31*36+7 =
			// 1123.
			int hashCode = 1;

      if (header != null)
        hashCode = 31 * hashCode + header.GetHashCode();
      if (srm != null)
        hashCode = 31 * hashCode + srm.GetHashCode();

			return hashCode;
		}

		// get number of elements in this sequence
		//
		public override int GetElementCount()
		{
			return 2;
		}

		// get a specific element of this sequence
		//
		public override Object GetElementValue(int index)
		{
			// Indices follow the encoding order, and GetElementCount reports 2. Any other index,
			// including negatives, falls through to null.
			switch (index) {

			case 0 : return header;
			case 1 : return srm;
			}

			return null;
		}

		// get a specific element's name
		//
		public override string GetElementName(int index)
		{
			switch (index) {

			case 0 : return ("header");
			case 1 : return ("srm");
			}

			return null;
		}

		// BER decode
		//
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is read here and its length taken from
			// it; otherwise the caller has already read the tag and passes in the length.
			int len = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();

			// The context limits element matching to the sequence's length, so the elements must
			// appear inside it in order, header (context tag 0) then srm (context tag 1).
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, len);
			IntHolder lenHolder = new IntHolder();

			// decode element: header
			/* Set up for decode of header */
			if (context.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0, lenHolder, true))
			{
        int startingByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("header", -1);
				header = new ItsPduHeader ();
				header.Decode (buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement ("header", -1);
				// For a definite length, the bytes the part consumed must equal the length in its
				// tag: a tag saying 12 with only 10 bytes consumed throws. An indefinite length is
				// instead closed by the end-of-contents marker read just below.
				if (((buffer.ByteCount - startingByteCount) != lenHolder.mValue) && (lenHolder.mValue != Asn1Type.Indefinite))
				  throw new Asn1InvalidLengthException();
        if (lenHolder.mValue == Asn1Type.Indefinite)
          Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
			else throw new Asn1MissingRequiredException (buffer);

			// decode element: srm
			/* Set up for decode of srm */
			if (context.MatchElemTag (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 1, lenHolder, true))
			{
        int startingByteCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement ("srm", -1);
				srm = new SignalRequestMessage ();
				srm.Decode (buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement ("srm", -1);
				if (((buffer.ByteCount - startingByteCount) != lenHolder.mValue) && (lenHolder.mValue != Asn1Type.Indefinite))
				  throw new Asn1InvalidLengthException();
        if (lenHolder.mValue == Asn1Type.Indefinite)
          Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
			else throw new Asn1MissingRequiredException (buffer);

			// match optional EOC for indefinite decode
			if (explicitTagging && (len == Asn1Type.Indefinite))
        Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
		}

		// BER encode
		//
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			// Each part's content is written before its own tag and length, because the length is
			// known only after encoding. srm is encoded first so that it ends up after header,
			// which shows the buffer is filled from the end backward.
			int totLen = 0;

			// encode element: srm
			
			buffer.Context.EventDispatcher.StartElement ("srm", -1);
			int elemLen = srm.Encode(buffer, false);
			totLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 1, elemLen);
			totLen += elemLen;
			buffer.Context.EventDispatcher.EndElement ("srm", -1);

			// encode element: header
			
			buffer.Context.EventDispatcher.StartElement ("header", -1);
			elemLen = header.Encode(buffer, false);
			totLen += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0, elemLen);
			totLen += elemLen;
			buffer.Context.EventDispatcher.EndElement ("header", -1);

			// The outer tag is added only when explicit, and its bytes are counted in the returned
			// total.
			if (explicitTagging)
				totLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totLen);

			return totLen;
		}

    // JSON decode
    //
    public override void Decode (Asn1JsonDecodeBuffer buffer)
      
    {
      Init();
      // flags[0] and flags[1] record whether header and srm have been seen. Keys may come in
      // either order, a repeated key throws, and any other key throws.
      bool[] flags = new bool[2];

      buffer.ReadCharacter('{');
      // For an empty object "{}" the loop is skipped, and the required-element checks below then
      // throw for header.
      if (buffer.NextCharacterIsNot('}')) {
        for(;;) {

          string elemName = buffer.ReadString();
          buffer.ReadCharacter(':');
          if (elemName.Equals ("header")) {
            if (flags[0]) throw new Asn1SetDuplicateException(elemName);
            flags[0] = true;
        header = new ItsPduHeader ();
            header.Decode (buffer);
          }
          else if (elemName.Equals ("srm")) {
            if (flags[1]) throw new Asn1SetDuplicateException(elemName);
            flags[1] = true;
        srm = new SignalRequestMessage ();
            srm.Decode (buffer);
          }
          else {
            throw new Asn1Exception ("unexpected elem: " + elemName);
          }
          // The loop ends at the first value not followed by a comma, so the closing brace must
          // come next.
          if (!buffer.NextCharacterIs(',')) break;
          buffer.ReadCharacter(',');
        }
      }
      buffer.ReadCharacter('}');

      // check for missing required elements
      if (header == null) throw new Asn1MissingRequiredException("header");
      if (srm == null) throw new Asn1MissingRequiredException("srm");
    }

    // JSON encode
    //
    public override void Encode (Asn1JsonOutputStream outstream)
      
    {
      outstream.Write('{');
      outstream.IncrLevel();

      // encode element: header
      outstream.Indent();

      // The opening brace is already written when a null part throws, so the stream is left
      // holding a partial object.
      if (header == null)
        throw new Asn1MissingRequiredException("header");
      outstream.Write('"');
      outstream.Write("header");
      outstream.Write('\"');
      outstream.Write(':');
      header.Encode(outstream);

      // encode element: srm
      if (srm == null)
        throw new Asn1MissingRequiredException("srm");
      // The comma is written before the indent, so srm starts on its own line after header's
      // value.
      outstream.Write(',');
      outstream.Indent();

      outstream.Write('"');
      outstream.Write("srm");
      outstream.Write('\"');
      outstream.Write(':');
      srm.Encode(outstream);

      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}');
    }

		// PER decode
		//
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The PER form carries no tags or names for these two parts. They are read by position
			// alone, so this order must match the PER Encode below.
			Init();

			// decode element: header
      buffer.Context.EventDispatcher.StartElement ("header", -1);
			header = new ItsPduHeader ();
			header.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("header", -1);

			// decode element: srm
      buffer.Context.EventDispatcher.StartElement ("srm", -1);
			srm = new SignalRequestMessage ();
			srm.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement ("srm", -1);
		}

		// PER encode
		//
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// encode element: header
      if (header != null) {
        buffer.Context.EventDispatcher.StartElement ("header", -1);
        header.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("header", -1);
      } else throw new Asn1MissingRequiredException ("header");

			// encode element: srm
      if (srm != null) {
        buffer.Context.EventDispatcher.StartElement ("srm", -1);
        srm.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("srm", -1);
      } else throw new Asn1MissingRequiredException ("srm");
		}

    // XER decode document
    //
    public void DecodeDocument (XmlReader reader)
    {
      // The first Read moves onto the document's first node, which must be a start element.
      // Decoding then proceeds as a standalone element, not as a group.
      reader.Read();
      if (!reader.IsStartElement())
        throw new Asn1Exception ("start tag expected");
      Decode (reader, false);
    }

		// XER decode
    //
		public void Decode (XmlReader reader, bool asGroup)
		{
			string              elemName;

			Init();

			// an empty element lacks the required elements
			if (!asGroup && reader.IsEmptyElement)
				throw new Asn1MissingRequiredException ("header");

			// if not already in, position to first elem/end mem
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element &&
            reader.NodeType != XmlNodeType.EndElement)
          throw new XmlException ("tag expected");
			}

			// decode element: header
			if (reader.NodeType == XmlNodeType.Element) {
				// Children are matched by local name in fixed order; any other name in a required
				// position throws.
				elemName = reader.LocalName;
				if (elemName.Equals ("header")) {
					header = new ItsPduHeader ();
					header.Decode (reader, false);
					// MoveToContent skips whitespace and comments, so the check below sees the
					// next real tag.
					reader.MoveToContent();

          // the following was added to handle extension element spillover
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException ("tag expected");

				}
				else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			else throw new Asn1MissingRequiredException ("header");

			// decode element: srm
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("srm")) {
					srm = new SignalRequestMessage ();
					srm.Decode (reader, false);
					reader.MoveToContent();

          // the following was added to handle extension element spillover
          if (reader.NodeType != XmlNodeType.Element &&
              reader.NodeType != XmlNodeType.EndElement)
            throw new XmlException ("tag expected");

				}
				else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			else throw new Asn1MissingRequiredException ("srm");

			// After srm, another child element throws. Otherwise Read moves past the closing tag
			// so the caller continues after this element.
			if (!asGroup) {
        /* advance beyond seq end tag */
        if (reader.NodeType == XmlNodeType.Element)
          throw new Asn1XmlUnexpElemExc (reader.LocalName);
				reader.Read();
			}
		}

		// XER encode
		//
		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			// A null name falls back to the type name, the same value that AsnTypeName returns.
			if (elemName == null)
				elemName = "SREM";

			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();

			// encode element: header
			buffer.Context.EventDispatcher.StartElement ("header", -1);
			header.Encode (buffer, "header");
			buffer.Context.EventDispatcher.EndElement ("header", -1);

			// encode element: srm
			buffer.Context.EventDispatcher.StartElement ("srm", -1);
			srm.Encode (buffer, "srm");
			buffer.Context.EventDispatcher.EndElement ("srm", -1);

			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

    // print value
    //
    public override void Print(System.IO.TextWriter _out, string _varName, int _level)
    {
      // Null parts are left out of the printout; parts that are present are printed one level
      // deeper, inside the braces.
      Indent (_out, _level);
      _out.WriteLine(_varName + " {");

      if (header != null) {
        header.Print (_out, "header", _level+1);
      }
      if (srm != null) {
        srm.Print (_out, "srm", _level+1);
      }

      Indent (_out, _level);
      _out.WriteLine ("}");
    }

    public string AsnTypeName { 
      get { return "SREM"; } 
    }
	}

}
