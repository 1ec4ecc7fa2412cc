/*
 * Holds a heading made of a value and a confidence, and converts it to and from BER, PER, JSON and
 * XER, plus an indented text dump. Every decoder calls Init first, so a reused instance starts
 * with both fields null. Each codec handles headingValue before headingConfidence, except BER
 * encoding, which writes them in reverse. Both fields are required, and a missing one raises
 * Asn1MissingRequiredException. The field types check their own ranges: HeadingValue allows 0 to
 * 3601 and HeadingConfidence allows 1 to 127. The BER, PER and XER-encode paths report each
 * field's start and end to the buffer context's event dispatcher.
 */
using System;

using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    /// <summary>
    /// An ASN.1 SEQUENCE of two required components. GetElementCount, GetElementValue and
    /// GetElementName expose them by index in declaration order.
    /// </summary>
    public class Heading : Asn1Seq, Asn1XerDecodeMethod
    {
        #region Accessors


        /// <summary>
        /// Index 0 in the element accessors and context tag 0 in BER. It is null after Init until
        /// set or decoded.
        /// </summary>
        public HeadingValue headingValue;
        /// <summary>
        /// Index 1 in the element accessors and context tag 1 in BER.
        /// </summary>
        public HeadingConfidence headingConfidence;

        public string AsnTypeName
        {
            get
            {
                return "Heading";
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Runs once before the type is first used and passes shared values from
        /// _ITS_ContainerValues to the runtime base class.
        /// </summary>
        static Heading()
        {
            _SetKey2(_ITS_ContainerValues._rtkey);
            _SetLicLocation(_ITS_ContainerValues._licLocation);
        }

        /// <summary>
        /// Leaves both fields null. They must be assigned before any Encode call.
        /// </summary>
        public Heading()
		{
      Init();
		}


		public Heading( HeadingValue headingValue_, HeadingConfidence headingConfidence_)
		{
			headingValue = headingValue_;
			headingConfidence = headingConfidence_;
		}

		/// <summary>
		/// Wraps raw numbers without checking them. For example, new Heading(3602, 1) builds fine,
		/// but encoding it throws Asn1ConsVioException from HeadingValue.
		/// </summary>
		public Heading( long headingValue_, long headingConfidence_)
		{
			headingValue = new HeadingValue(headingValue_);
			headingConfidence = new HeadingConfidence(headingConfidence_);
		}

		public void Init()
		{
			headingValue = null;
			headingConfidence = null;
		}

		#endregion

		#region Equality Checking

		/// <summary>Checks whether two <tt>Heading</tt> objects are equal</summary>
		/// <param name="obj">The <tt>Heading</tt> object to compare</param>
		public override bool Equals(Object obj)
		{
			if (this == obj) return true;

			if (!(obj is Heading)) return false;

			Heading v = (Heading)obj;

			// A field that is null on both sides counts as equal. A field that is null on only one
			// side makes the objects unequal.
			if (headingValue == null) {
			  if (v.headingValue != null) return false;
			}
			else if(!this.headingValue.Equals(v.headingValue)) return false;
			if (headingConfidence == null) {
			  if (v.headingConfidence != null) return false;
			}
			else if(!this.headingConfidence.Equals(v.headingConfidence)) return false;


			return true;
		}

		public override int GetHashCode()
		{
			// Folds the hashes of the non-null fields with multiplier 31. With both fields null
			// the result is 1. With hashes h1 and h2 it is 31*(31+h1)+h2, which is 961+31*h1+h2.
			// In the default unchecked context, overflow wraps silently.
			int result = 1;
			if (this.headingValue != null) {
	 		  result = 31 * result + this.headingValue.GetHashCode();
			}
			if (this.headingConfidence != null) {
	 		  result = 31 * result + this.headingConfidence.GetHashCode();
			}

			return result;
		}

		#endregion

		#region GetElement Functions

		public override int GetElementCount()
		{
			return 2;
		}

		public override Object GetElementValue(int index)
		{
			switch ( index ) {
				case 0:
					return headingValue;
				case 1:
					return headingConfidence;
				default:
					// Any index other than 0 or 1 yields null instead of throwing.
					return null;
			}
		}

		public override String GetElementName(int index)
		{
			switch ( index ) {
				case 0:
					return "headingValue";
				case 1:
					return "headingConfidence";
				default:
					return null;
			}
		}

		#endregion

		#region Decode Functions

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the length comes from the SEQUENCE header. Otherwise the
			// caller has already consumed the outer tag and supplies the length.
			int llen = explicitTagging ?
				Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) :
				implicitLength;
			Init();

			// Limits matching of the component tags to the llen bytes of this sequence.
			Asn1BerDecodeContext subBlk = new Asn1BerDecodeContext(buffer, llen);
			IntHolder lenHolder = new IntHolder();

			// Expects context tag number 0 first. Components must appear in this order, and a
			// missing one throws at once.
			if ( subBlk.MatchElemTag(Asn1Tag.CTXT, 0, 0, lenHolder, true) ) {
				int lenOctStrt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("headingValue", -1);
				headingValue = new HeadingValue();
				headingValue.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("headingValue", -1);

				// Compares the bytes consumed by the nested decode with the declared length. The
				// check is skipped when the holder contains -9999.
				if ((buffer.ByteCount - lenOctStrt) != lenHolder.mValue && lenHolder.mValue != -9999)
				throw new Asn1InvalidLengthException();
			}

			else
				throw new Asn1MissingRequiredException(buffer);

			// Same pattern for tag number 1. The same lenHolder is reused, because the previous
			// match is finished with it.
			if ( subBlk.MatchElemTag(Asn1Tag.CTXT, 0, 1, lenHolder, true) ) {
				int lenOctStrt = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("headingConfidence", -1);
				headingConfidence = new HeadingConfidence();
				headingConfidence.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("headingConfidence", -1);

				if ((buffer.ByteCount - lenOctStrt) != lenHolder.mValue && lenHolder.mValue != -9999)
				throw new Asn1InvalidLengthException();
			}

			else
				throw new Asn1MissingRequiredException(buffer);
			// When the explicit SEQUENCE length was -9999, the sequence ends with an
			// end-of-contents tag, which is consumed here.
			if ( explicitTagging && llen == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}

		#endregion

		#region Encode Functions

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int size = 0;

			// The tag and length of each field are emitted after its contents, using the size the
			// contents returned. The fields go in reverse of decode order, confidence first.
			buffer.Context.EventDispatcher.StartElement("headingConfidence", -1);
			int headingConfidenceSize = headingConfidence.Encode(buffer, false);
			size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 1, headingConfidenceSize);
			size += headingConfidenceSize;
			buffer.Context.EventDispatcher.EndElement("headingConfidence", -1);

			buffer.Context.EventDispatcher.StartElement("headingValue", -1);
			int headingValueSize = headingValue.Encode(buffer, false);
			size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, 0, 0, headingValueSize);
			size += headingValueSize;
			buffer.Context.EventDispatcher.EndElement("headingValue", -1);
			if (explicitTagging) {
				// The SEQUENCE header wraps the combined size of both tagged fields and is counted
				// in the returned total.
				size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);
			}
			return size;
		}

		#endregion

		#region JSON Decode Functions

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Records which keys have been seen, so that a repeated key throws
			// Asn1SetDuplicateException.
			bool[] subIdArray = new bool[2];


			buffer.ReadCharacter('{');

			// Keys may come in any order. For example, {"headingConfidence":10,"headingValue":900}
			// decodes. An unknown key throws Asn1Exception.
			if ( buffer.NextCharacterIsNot('}')) {
				do {
					string subId = buffer.ReadString();
					buffer.ReadCharacter(':');
			  if (subId.Equals("headingValue")) {
					if (subIdArray[0]) {
						throw new Asn1SetDuplicateException("headingValue");
					}
					subIdArray[0] = true;

					headingValue = new HeadingValue();
					headingValue.Decode(buffer);
				}
  		  else if (subId.Equals("headingConfidence")) {
					if (subIdArray[1]) {
						throw new Asn1SetDuplicateException("headingConfidence");
					}
					subIdArray[1] = true;

					headingConfidence = new HeadingConfidence();
					headingConfidence.Decode(buffer);
				}
			  else {
					throw new Asn1Exception("unexpected elem: " + subId);
			  }
					// The loop ends at the first member not followed by a comma. The closing brace
					// is then required.
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
		  	}while(true);
			}

			buffer.ReadCharacter('}');
			// An empty object {} passes the loop but fails here, because both fields are still
			// null.
			if (headingValue == null) {
				throw new Asn1MissingRequiredException("headingValue");
			}
			if (headingConfidence == null) {
				throw new Asn1MissingRequiredException("headingConfidence");
			}
		}

		#endregion

		#region JSON Encode Functions

		public override void Encode(Asn1JsonOutputStream outstream)
		{

			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			// This check runs after '{' has been written. A missing field therefore leaves partial
			// output in the stream.
			if (headingValue == null) {
				throw new Asn1MissingRequiredException("headingValue");
			}
			outstream.Write('\"');
			outstream.Write("headingValue");
			outstream.Write("\":");
			headingValue.Encode(outstream);

			if (headingConfidence == null) {
				throw new Asn1MissingRequiredException("headingConfidence");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("headingConfidence");
			outstream.Write("\":");
			headingConfidence.Encode(outstream);

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		#endregion

		#region Per Decode Functions

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// PER carries no tags here. Both components are read back to back in fixed order, and
			// each type applies its own range.
			Init();

			buffer.Context.EventDispatcher.StartElement("headingValue", -1);
			headingValue = new HeadingValue();
			headingValue.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("headingValue", -1);

			buffer.Context.EventDispatcher.StartElement("headingConfidence", -1);
			headingConfidence = new HeadingConfidence();
			headingConfidence.Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("headingConfidence", -1);
		}

		#endregion

		#region Encode Functions

		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// Writes nothing for an absent field and throws instead. A missing headingConfidence
			// is found only after headingValue has been written.
			if (headingValue != null) {
				buffer.Context.EventDispatcher.StartElement("headingValue", -1);
				headingValue.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("headingValue", -1);
			} else {
				throw new Asn1MissingRequiredException("headingValue");
			}

			if (headingConfidence != null) {
				buffer.Context.EventDispatcher.StartElement("headingConfidence", -1);
				headingConfidence.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("headingConfidence", -1);
			} else {
				throw new Asn1MissingRequiredException("headingConfidence");
			}
		}

		#endregion

		#region XER Methods

		/// <summary>
		/// Decode XER document starting with the next start tag using
		/// the specified <tt>XmlReader</tt> as the source of the encoded string
		/// </summary>
		/// <param name="reader">The <tt>XmlReader</tt> to decode from</param>
		public void DecodeDocument(XmlReader reader)
		{
			// Advances the reader to the first node. IsStartElement then moves to content and
			// requires an element before decoding.
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			this.Decode(reader, false);
		}


		/// <summary>
		/// Decode XER document with an optional starting group tag,
		/// end group tag, or no group tag.  By default, the sequence
		/// is encoded ignoring the group if present.  If the EXER
		/// "grouping" encoding option is applied, then the boolean
		/// <tt>asGroup</tt> argument determines whether the optional
		/// group tag is written.
		/// </summary>
		/// <param name="reader">the XmlReader to decode from</param>
		/// <param name="asGroup">whether decode as a group</param>
		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			{
				// An empty wrapper element cannot contain the required first component.
				if ( asGroup == false && reader.IsEmptyElement )
					throw new Asn1MissingRequiredException("headingValue");

				// Without grouping, the reader steps past the wrapper's start tag onto the first
				// child. With grouping, the reader is expected to be on it already.
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}

				if (reader.NodeType == XmlNodeType.Element) {
					String tag = reader.LocalName;
					// Child elements must match by local name and appear in the order value, then
					// confidence. Any other name throws Asn1XmlUnexpElemExc.
					if (tag.Equals("headingValue")) {
						headingValue = new HeadingValue();
						headingValue.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
					}
					else
						throw new Asn1XmlUnexpElemExc(tag);
				}
				else
					throw new Asn1MissingRequiredException("headingValue");

				if (reader.NodeType == XmlNodeType.Element) {
					String tag = reader.LocalName;
					if (tag.Equals("headingConfidence")) {
						headingConfidence = new HeadingConfidence();
						headingConfidence.Decode(reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new System.Xml.XmlException("tag expected");
					}
					else
						throw new Asn1XmlUnexpElemExc(tag);
				}
				else
					throw new Asn1MissingRequiredException("headingConfidence");

				// Rejects a third child element, then reads past the wrapper's end tag so the
				// reader sits after this sequence.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}
		}


		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// A null element name falls back to the type name "Heading".
			if (elemName == null)
				elemName = "Heading";

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();


buffer.Context.EventDispatcher.StartElement("headingValue", -1);
headingValue.Encode(buffer, "headingValue");
buffer.Context.EventDispatcher.EndElement("headingValue", -1);



buffer.Context.EventDispatcher.StartElement("headingConfidence", -1);
headingConfidence.Encode(buffer, "headingConfidence");
buffer.Context.EventDispatcher.EndElement("headingConfidence", -1);

			buffer.DecrLevel();

			buffer.EncodeEndElement(elemName);
		}

		#endregion

		#region Print Functions

		/// <summary>
		/// Writes the name and an opening brace at the given level. Non-null fields are nested one
		/// level deeper, and null fields are skipped rather than printed.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			if (headingValue != null)
			headingValue.Print(_out, "headingValue", _level+1);
			if (headingConfidence != null)
			headingConfidence.Print(_out, "headingConfidence", _level+1);

			Indent(_out, _level);
			_out.WriteLine("}");
		}

		#endregion

    }
}
