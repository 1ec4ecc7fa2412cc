/*
 * Represents an ASN.1 SEQUENCE of two components, a SpeedValue followed by a SpeedConfidence, and
 * reads and writes it in BER, JSON, PER and XER. Each decoder first calls Init to clear both
 * fields. It then builds fresh component objects and leaves their content to the component types'
 * own Decode methods, while each encoder writes a component's tag, name or element and then
 * delegates likewise. The BER, JSON and XER decoders and the JSON and PER encoders throw
 * Asn1MissingRequiredException when a component is absent. The BER and PER paths and the XER
 * encoder also send start and end element events to the buffer context's dispatcher around each
 * component.
 */
namespace braroro.elvovia.its.etsi.ts {
	using System;
	using Com.Garlabex.Asn1.Runtime;
	using System.IO;
	using System.Xml;
	
	//-----------------------------------------
	// Speed
	//-----------------------------------------
	/**
	 * This class defines the C# representation of the ASN.1 type 
	 * Speed
	 */
	public class Speed : Asn1Seq, Asn1XerDecodeMethod
	{
		static Speed () {
			Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
			Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
		}
		
		// Constructors
		public Speed () {
			// Leaves both components null, so they must be set before any encoder runs.
			Init ();
		}
		
		/// <summary>
		/// Keeps references to the given objects, so later changes to them show through this Speed.
		/// </summary>
		public Speed(SpeedValue speedValue_, SpeedConfidence speedConfidence_) {
			speedValue = speedValue_;
			speedConfidence = speedConfidence_;
		}
		
		/// <summary>
		/// Requires speedValue to be set and returns its wrapped integer.
		/// </summary>
		public long GetSpeedValue () {
			return speedValue.Value;
		}
		
		public long GetSpeedConfidence () {
			return speedConfidence.Value;
		}
		public string AsnTypeName { get { return "Speed"; } }

		/// <summary>
		/// Wraps the raw numbers in new component objects.
		/// </summary>
		public Speed (long speedValue_, long speedConfidence_) {
			speedValue = new SpeedValue(speedValue_);
			speedConfidence = new SpeedConfidence(speedConfidence_);
		}
		
		// Initialization Method
		public void Init (
		)
		{
			speedValue = null;
			speedConfidence = null;
		}
		
		public override bool Equals (Object obj)
		{
			
			// Identical references are equal at once. Otherwise the fields are compared pairwise:
			// two null fields count as equal, and a null on one side only counts as unequal.
			if (this == obj) {
				return true;
			}
			
			if (!(obj is Speed)) {
				return false;
			}

			Speed speed = (Speed)obj;

			if (speedValue == null) {
				if (speed.speedValue != null) {
					return false;
				}
			}
			else if (! ((Asn1Type)speedValue).Equals(speed.speedValue)) {
				return false;
			}
			if (speedConfidence == null) {
				if (speed.speedConfidence != null) {
					return false;
				}
			}
			else if (! ((Asn1Type)speedConfidence).Equals(speed.speedConfidence)) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Starts at 1 and folds in each non-null field with the multiplier 31. With only
		/// speedValue set the result is 31 plus its hash, and with both fields null it is 1.
		/// </summary>
		public override int GetHashCode () {
			int h = 1;
			if (speedValue != null) {
				h = 31 * h + speedValue.GetHashCode();
			}
			if (speedConfidence != null) {
				h = 31 * h + speedConfidence.GetHashCode();
			}
			return h;
		}

		/// <summary>
		/// Index 0 is speedValue and index 1 is speedConfidence in both accessors. Any other index
		/// gives null.
		/// </summary>
		public override int GetElementCount() { return 2; }
		public override Object GetElementValue (int index) {
			switch(index) {
				case 0: return speedValue;
				case 1: return speedConfidence;
				default: return null;
			}
		}
		public override string GetElementName (int index) {
			switch(index) {
				case 0: return "speedValue";
				case 1: return "speedConfidence";
				default: return null;
			}
		}

		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
			{
				// With explicit tagging, the outer SEQUENCE tag is matched and its length read.
				// Otherwise the length passed in by the caller is used.
				int totLen = explicitTagging ?
					MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
				Init ();
				// The context limits component matching to the totLen bytes of the SEQUENCE
				// content.
				Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, totLen);
				
				IntHolder ret = new IntHolder();
				
				// speedValue must come first, under context tag [0] in primitive form, and its
				// length is left in ret.mValue.
				if (context.MatchElemTag ((short)0x80, 0, 0, ret, true)) {
					int startPosn = buffer.ByteCount;
					buffer.Context.EventDispatcher.StartElement("speedValue", -1);
					speedValue = new SpeedValue ();
					speedValue.Decode (buffer, false, ret.mValue);
					buffer.Context.EventDispatcher.EndElement("speedValue", -1);
					// The bytes consumed by the component must equal the declared length unless
					// that length is indefinite. For example, a declared length of 2 with 3 bytes
					// read is rejected.
					if ((buffer.ByteCount - startPosn != ret.mValue) && (ret.mValue != Asn1Type.Asn1IndefLen)) {
						throw new Asn1InvalidLengthException();
					}
				}
				else {
					throw new Asn1MissingRequiredException(buffer);
				}

				// speedConfidence must follow under context tag [1].
				if (context.MatchElemTag ((short)0x80, 0, 1, ret, true)) {
					int startPosn = buffer.ByteCount;
					buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
					speedConfidence = new SpeedConfidence ();
					speedConfidence.Decode (buffer, false, ret.mValue);
					buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);
					if ((buffer.ByteCount - startPosn != ret.mValue) && (ret.mValue != Asn1Type.Asn1IndefLen)) {
						throw new Asn1InvalidLengthException();
					}
				}
				else {
					throw new Asn1MissingRequiredException(buffer);
				}

				// An indefinite-length outer encoding ends with an end-of-contents marker, which
				// is consumed here.
				if (explicitTagging) {
					if (totLen == Asn1Type.Asn1IndefLen) {
						MatchTag (buffer, Asn1Tag.EOC);
					}
				}
			}
		
		
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
			{
				// Components are encoded last to first, and each tag and length is written after
				// its body, so each length is already known. The SEQUENCE header likewise comes
				// only after totLen has been summed.
				int totLen = 0;

				buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
				int ret = speedConfidence.Encode (buffer, false);
				totLen += buffer.EncodeTagAndLength ((short)0x80, 0, 1, ret);
				totLen += ret;
				buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);

				buffer.Context.EventDispatcher.StartElement("speedValue", -1);
				ret = speedValue.Encode (buffer, false);
				totLen += buffer.EncodeTagAndLength ((short)0x80, 0, 0, ret);
				totLen += ret;
				buffer.Context.EventDispatcher.EndElement("speedValue", -1);

				if (explicitTagging) {
					// The returned count includes this header only under explicit tagging.
					totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
				}
				
				return totLen;
			}
		
		public override void Decode (Asn1JsonDecodeBuffer buffer)
			{
				// ret records which member names have been seen so that a repeated name is
				// rejected. Names may come in either order.
				Init ();
				bool[] ret = new bool[2];

				buffer.ReadCharacter ('{');
				// An empty object {} skips the loop and then fails the required-field checks
				// below.
				if (buffer.NextCharacterIsNot ('}'))
				do  {
					string text = buffer.ReadString();
					buffer.ReadCharacter (':');
					
					if (text.Equals("speedValue")) {
						if (ret[0]) {
							throw new Asn1SetDuplicateException("speedValue");
						} else {
							ret[0] = true;
						}
						speedValue = new SpeedValue ();
						speedValue.Decode (buffer);
					}
					else 
					if (text.Equals("speedConfidence")) {
						if (ret[1]) {
							throw new Asn1SetDuplicateException("speedConfidence");
						} else {
							ret[1] = true;
						}
						speedConfidence = new SpeedConfidence ();
						speedConfidence.Decode (buffer);
					}
					else {
						throw new Asn1Exception("unexpected elem: "+text);
					}
					// A comma means another member follows. Anything else ends the loop, and the
					// closing brace must come next.
					if (buffer.NextCharacterIs (',')) {
						buffer.ReadCharacter (',');
					}
					else {
						break;
					}
			} while (true);
			
			buffer.ReadCharacter ('}');
			
			if (speedValue == null) {
				throw new Asn1MissingRequiredException("speedValue");
			}
			if (speedConfidence == null) {
				throw new Asn1MissingRequiredException("speedConfidence");
			}
			}
		
		public override void Encode (Asn1JsonOutputStream outstream)
			{
				// Writes speedValue first, then a comma and speedConfidence, with the indentation
				// level raised around the members.
				outstream.Write ('{');
				outstream.IncrLevel ();
				outstream.Indent ();
				
				if (speedValue != null) {
					outstream.Write ('"');
					outstream.Write("speedValue");
					outstream.Write ("\":");
					speedValue.Encode (outstream);
				}
				else {
					throw new Asn1MissingRequiredException("speedValue");
				}

				if (speedConfidence != null) {
					outstream.Write (',');
					outstream.Indent ();
					outstream.Write ('"');
					outstream.Write("speedConfidence");
					outstream.Write ("\":");
					speedConfidence.Encode (outstream);
				}
				else {
					throw new Asn1MissingRequiredException("speedConfidence");
				}
				
				outstream.DecrLevel ();
				outstream.Indent ();
				outstream.Write ('}');
			}

		public override void Decode (Asn1PerDecodeBuffer buffer)
			{
				// No tags or presence bits are read. Both components are decoded back to back in
				// declaration order, matching the PER encoder.
				Init ();

				buffer.Context.EventDispatcher.StartElement("speedValue", -1);
				speedValue = new SpeedValue ();
				speedValue.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("speedValue", -1);

				buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
				speedConfidence = new SpeedConfidence ();
				speedConfidence.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);
			}

		public override void Encode (Asn1PerEncodeBuffer buffer)
			{
				// Components are written in the order the decoder reads them. A null
				// speedConfidence throws after speedValue has already been written.
				if (speedValue != null) {
					buffer.Context.EventDispatcher.StartElement("speedValue", -1);
					speedValue.Encode (buffer);
					buffer.Context.EventDispatcher.EndElement("speedValue", -1);
				}
				else {
					throw new Asn1MissingRequiredException("speedValue");
				}

				if (speedConfidence != null) {
					buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
					speedConfidence.Encode (buffer);
					buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);
				}
				else {
					throw new Asn1MissingRequiredException("speedConfidence");
				}
			}
		
		/// <summary>
		/// Advances to the first node and requires it to be a start tag, then decodes that element
		/// as the outer one.
		/// </summary>
		public void DecodeDocument(XmlReader reader) {
			reader.Read();
			if (! reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}	
			Decode(reader, false);
		}	

		public void Decode(XmlReader reader, bool asGroup) {
			// Children must appear as speedValue and then speedConfidence. An empty outer element
			// is reported as a missing speedValue.
			Init();
			
			// With asGroup set, the reader already sits on the first child, and no wrapper element
			// is entered or consumed.
			if (asGroup || ! reader.IsEmptyElement) {
				string tag = null;
				
				if (! asGroup) {
					// Steps inside the wrapper and moves to the first child element or to the
					// wrapper's end tag.
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				
				if (reader.NodeType == XmlNodeType.Element) {
					tag = reader.LocalName;
					if (tag.Equals("speedValue")) {
						speedValue = new SpeedValue ();
						speedValue.Decode (reader, false);
						// After each child the reader must rest on the next element or on an end
						// tag.
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element &&
							reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
					else {
						throw new Asn1XmlUnexpElemExc(tag);
					}
				}
				else {
					throw new Asn1MissingRequiredException("speedValue");
				}

				if (reader.NodeType == XmlNodeType.Element) {
					tag = reader.LocalName;
					if (tag.Equals("speedConfidence")) {
						speedConfidence = new SpeedConfidence ();
						speedConfidence.Decode (reader, false);
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element &&
							reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
					else {
						throw new Asn1XmlUnexpElemExc(tag);
					}
				}
				else {
					throw new Asn1MissingRequiredException("speedConfidence");
				}

				// Any extra child element is rejected. Otherwise the wrapper's end tag is
				// consumed.
				if (! asGroup) {
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					else {
						reader.Read();
					}
				}
			}
			else {
				throw new Asn1MissingRequiredException("speedValue");
			}
		}
			
		public override void Encode (Asn1XerEncoder buffer, string elemName)
			{
				if (elemName == null) {
					elemName = "Speed";
				}
				// Writes the wrapper element, then each child under its field name one level
				// deeper.
				buffer.EncodeStartElement (elemName);
				buffer.IncrLevel ();

				buffer.Context.EventDispatcher.StartElement("speedValue", -1);
				speedValue.Encode (buffer, "speedValue");
				buffer.Context.EventDispatcher.EndElement("speedValue", -1);

				buffer.Context.EventDispatcher.StartElement("speedConfidence", -1);
				speedConfidence.Encode (buffer, "speedConfidence");
				buffer.Context.EventDispatcher.EndElement("speedConfidence", -1);

				buffer.DecrLevel ();
				buffer.EncodeEndElement (elemName);
			}
		
		/// <summary>
		/// Prints a braced block with each set field one level deeper. Null fields are left out.
		/// </summary>
		public override void Print (TextWriter _out, string _varName, int _level) {
			Indent(_out,_level);
			_out.WriteLine(_varName + " {");
			if (speedValue != null) {
				this.speedValue.Print (_out, "speedValue",(_level+1));
			}
			if (speedConfidence != null) {
				this.speedConfidence.Print (_out, "speedConfidence",(_level+1));
			}
			Indent(_out,_level);
			_out.WriteLine( "}");
		}

	//-------------------------------------
	// Member variables
	//-------------------------------------
	public SpeedValue speedValue;
	public SpeedConfidence speedConfidence;
	}; // Speed
} // namespace braroro.elvovia.its.etsi.ts
