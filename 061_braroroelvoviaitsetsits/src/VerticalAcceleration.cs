/*
 * Models a two-member sequence, a vertical acceleration value and its confidence, and codes it in
 * BER, JSON, PER and XER by handing each member to its own type. Each decoder first calls Init, so
 * fields left from an earlier decode are cleared, then builds fresh member objects. Both members
 * are required: decoders reject input lacking either one, and the JSON and PER encoders refuse to
 * write a null member. The BER and PER paths and the XER encoder report StartElement and
 * EndElement around each member to the buffer context's event dispatcher, using the member's name.
 */
using System;
using System.IO;
using System.Text;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;


namespace braroro.elvovia.its.etsi.ts
{
    public class VerticalAcceleration : Asn1Seq, Asn1XerDecodeMethod
    {
		/// <summary>
		/// Public and set directly by callers; null means not set, which Init restores and which
		/// Print skips.
		/// </summary>
		public VerticalAccelerationValue verticalAccelerationValue;
		public AccelerationConfidence verticalAccelerationConfidence;

      	public string AsnTypeName {
        	get { return "VerticalAcceleration"; }
      	}

		static VerticalAcceleration ()
		{
			_SetKey2 (_ITS_ContainerValues._rtkey);
			_SetLicLocation (_ITS_ContainerValues._licLocation);
		}

        public VerticalAcceleration ()
        {
			// Leaves both members null, so an instance must be filled before any encoder that
			// requires them.
			Init ();
        }
		/// <summary>
		/// Stores the given references as they are, with no range check until encoding or decoding.
		/// </summary>
		public VerticalAcceleration (VerticalAccelerationValue verticalAccelerationValue_, AccelerationConfidence verticalAccelerationConfidence_)
		{
			verticalAccelerationValue = verticalAccelerationValue_; 
			verticalAccelerationConfidence = verticalAccelerationConfidence_; 
		}
		/// <summary>
		/// Wraps two raw longs in new member objects; this constructor does no range check of its
		/// own, so a value outside -160..161 is only caught by VerticalAccelerationValue's encoders
		/// and decoders.
		/// </summary>
		public VerticalAcceleration ( long verticalAccelerationValue_, long verticalAccelerationConfidence_)
		{
			verticalAccelerationValue = new VerticalAccelerationValue (verticalAccelerationValue_); 
			verticalAccelerationConfidence = new AccelerationConfidence (verticalAccelerationConfidence_); 
		}

		public void Init ()
		{
			verticalAccelerationValue = null;
			verticalAccelerationConfidence = null;
		}


		/// <summary>
		/// Compares member by member: two nulls count as equal, a null against a non-null as
		/// different, and any object that is not a VerticalAcceleration gives false.
		/// </summary>
		public override bool Equals (Object obj)
		{
			if (this == obj) {
				return true;
			}
			if (!(obj is VerticalAcceleration)) {
				return false;
			}

			VerticalAcceleration rhs_ = (VerticalAcceleration)obj;
			if (verticalAccelerationValue == null) {
				if (rhs_.verticalAccelerationValue != null) {
					return false;
				}
			} else if (!verticalAccelerationValue.Equals (rhs_.verticalAccelerationValue)) {
				return false;
			}
			if (verticalAccelerationConfidence == null) {
				if (rhs_.verticalAccelerationConfidence != null) {
					return false;
				}
			} else if (!verticalAccelerationConfidence.Equals (rhs_.verticalAccelerationConfidence)) {
				return false;
			}
			return true;
		}


		/// <summary>
		/// Folds the members with multiplier 31 starting from 1 and skips nulls. With both members
		/// null the result is 1; with member hashes a and b it is 31*(31+a)+b. Equal members
		/// therefore give equal hashes, as Equals requires.
		/// </summary>
		public override int GetHashCode ()
		{
			int hash_ = 1;
			if (verticalAccelerationValue != null) {
				hash_ = 31 * hash_ + verticalAccelerationValue.GetHashCode ();
			}

			if (verticalAccelerationConfidence != null) {
				hash_ = 31 * hash_ + verticalAccelerationConfidence.GetHashCode ();
			}

			return hash_;
		}


		/// <summary>
		/// GetElementCount, GetElementValue and GetElementName describe the members by index 0 and
		/// 1 in declaration order; any other index gives null.
		/// </summary>
		public override int GetElementCount ()
		{
			return 2;
		}

		public override Object GetElementValue (int index)
		{
			switch (index) {
			case 0:
				return verticalAccelerationValue;
			case 1:
				return verticalAccelerationConfidence;
			default:
				return null;
			}
		}

		public override String GetElementName (int index)
		{
			switch (index) {
			case 0:
				return "verticalAccelerationValue";
			case 1:
				return "verticalAccelerationConfidence";
			default:
				return null;
			}
		}


        /* decoder for non-extended Sequence */
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, Int32 implicitLength)
        {
            // With explicit tagging the SEQUENCE tag is matched and its length used; otherwise the
            // caller's implicit length stands for the contents.
            Int32 tlvLength = explicitTagging?MatchTag(buffer, Asn1Tag.SEQUENCE):implicitLength;

            Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, tlvLength);
			// nextTlvOffset receives, for each matched member, the length passed to that member's
			// decoder and checked against the bytes it consumed.
			IntHolder nextTlvOffset = new IntHolder ();

			// Member 0 is expected under context-specific tag [0] (class 0x80, number 0). It is
			// decoded with explicitTagging false, so the member's own tag is not looked for.
			if (context.MatchElemTag (0x80, 0, 0, nextTlvOffset, true)) {
				int prevBytecount = buffer.ByteCount;


				buffer.Context.EventDispatcher.StartElement ("verticalAccelerationValue", -1);


				verticalAccelerationValue = new VerticalAccelerationValue ();


				verticalAccelerationValue.Decode (buffer, false, nextTlvOffset.mValue);


				buffer.Context.EventDispatcher.EndElement ("verticalAccelerationValue", -1);



				// The bytes the member consumed must equal the length from its tag; for example, a
				// member announced as 2 bytes that decodes from 1 throws
				// Asn1InvalidLengthException. The check is skipped when the offset is -9999.
				if (((buffer.ByteCount - prevBytecount) != nextTlvOffset.mValue) && (nextTlvOffset.mValue != -9999)) {
					throw new Asn1InvalidLengthException ();
				}
			} else {
				// Members must appear in order: if tag [0] is not matched here, decoding stops
				// instead of trying tag [1].
				throw new Asn1MissingRequiredException (buffer);
			}


			if (context.MatchElemTag (0x80, 0, 1, nextTlvOffset, true)) {
				int prevBytecount = buffer.ByteCount;


				buffer.Context.EventDispatcher.StartElement ("verticalAccelerationConfidence", -1);


				verticalAccelerationConfidence = new AccelerationConfidence ();


				verticalAccelerationConfidence.Decode (buffer, false, nextTlvOffset.mValue);


				buffer.Context.EventDispatcher.EndElement ("verticalAccelerationConfidence", -1);



				if (((buffer.ByteCount - prevBytecount) != nextTlvOffset.mValue) && (nextTlvOffset.mValue != -9999)) {
					throw new Asn1InvalidLengthException ();
				}
			} else {
				throw new Asn1MissingRequiredException (buffer);
			}



			// With explicit tagging and a sequence length of -9999, an EOC tag must follow the
			// members and is matched here.
			if ((explicitTagging) && (tlvLength == -9999)) {
				MatchTag(buffer, Asn1Tag.EOC);
			}
        }


        /* encoder for non-extended Sequence */
        public override Int32 Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
			// Members are written in reverse order, confidence before value, and each tag and
			// length after its contents. Since the decoder reads value first, this only yields the
			// right order if later writes land before earlier ones in the buffer. Swapping the two
			// blocks would reverse the member order.
			Int32 _aal_totalEncodedLength = 0;
			Int32 _aal_contentsEncodedLength;

			// encoding of verticalAccelerationConfidence

			buffer.Context.EventDispatcher.StartElement ("verticalAccelerationConfidence", -1);

			_aal_contentsEncodedLength = verticalAccelerationConfidence.Encode (buffer, false);

			_aal_totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0, 1, _aal_contentsEncodedLength);

			// The running total adds header and contents for each member. For example, two members
			// of 1 content byte, each with a 2-byte tag and length, give 6.
			_aal_totalEncodedLength += _aal_contentsEncodedLength;

			buffer.Context.EventDispatcher.EndElement ("verticalAccelerationConfidence", -1);


			// encoding of verticalAccelerationValue

			buffer.Context.EventDispatcher.StartElement ("verticalAccelerationValue", -1);

			_aal_contentsEncodedLength = verticalAccelerationValue.Encode (buffer, false);

			_aal_totalEncodedLength += buffer.EncodeTagAndLength (0x80, 0, 0, _aal_contentsEncodedLength);

			_aal_totalEncodedLength += _aal_contentsEncodedLength;

			buffer.Context.EventDispatcher.EndElement ("verticalAccelerationValue", -1);



			// Only with explicit tagging is a SEQUENCE header added, and only then does the
			// returned count include it.
			if (explicitTagging) {
				_aal_totalEncodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, _aal_totalEncodedLength);
			}
			return _aal_totalEncodedLength;
		}

        /// <summary>Decode a non-extended Sequence</summary>
        /// <param name="buffer">The JSON decode buffer containing the encoded message.</param>
        public override void  Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
			// _set records which keys were read, so a repeated key throws
			// Asn1SetDuplicateException; keys may come in either order.
			bool[] _set = new bool[2];


			buffer.ReadCharacter ('{');
			// An empty object {} skips the loop and then fails the required-member checks below.
			if (buffer.NextCharacterIsNot ('}')) {
				for (;;) {
					// decode member index (a string)
					String s = buffer.ReadString ();


					buffer.ReadCharacter (':');


					// decode member value
					if (s.Equals ("verticalAccelerationValue")) {
						if (_set [0]) {
							throw new Asn1SetDuplicateException ("verticalAccelerationValue");
						}
						_set [0] = true;
						verticalAccelerationValue = new VerticalAccelerationValue ();
						verticalAccelerationValue.Decode (buffer);
					} else if (s.Equals ("verticalAccelerationConfidence")) {
						if (_set [1]) {
							throw new Asn1SetDuplicateException ("verticalAccelerationConfidence");
						}
						_set [1] = true;
						verticalAccelerationConfidence = new AccelerationConfidence ();
						verticalAccelerationConfidence.Decode (buffer);
					} else {
						throw new Asn1Exception ("unexpected elem: " + s);
					}

					// The loop ends at the first member not followed by a comma; the closing brace
					// is then required.
					if (!buffer.NextCharacterIs (',')) {
						break;
					}
					buffer.ReadCharacter (',');
				}
			}
			buffer.ReadCharacter ('}');



			// These checks catch members absent from the input; for example,
			// {"verticalAccelerationValue":5} fails on the confidence.
			if (verticalAccelerationValue == null) {
				throw new Asn1MissingRequiredException ("verticalAccelerationValue");
			}


			if (verticalAccelerationConfidence == null) {
				throw new Asn1MissingRequiredException ("verticalAccelerationConfidence");
			}
        }

        /// <summary>Encode a non-extended Sequence</summary>
        /// <param name="outstream">JSON output stream.</param>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
			// Writes value then confidence, each after Indent, with the level raised for the
			// members and lowered before the closing brace. A null member throws after part of the
			// object is already in the stream.
			outstream.Write ('{');
			outstream.IncrLevel ();

			outstream.Indent ();

			if (verticalAccelerationValue == null) {
				throw new Asn1MissingRequiredException ("verticalAccelerationValue");
			}

			outstream.Write ('"');
			outstream.Write ("verticalAccelerationValue");
			outstream.Write ("\":");
			verticalAccelerationValue.Encode (outstream);

			if (verticalAccelerationConfidence == null) {
				throw new Asn1MissingRequiredException ("verticalAccelerationConfidence");
			}

			outstream.Write (',');
			outstream.Indent ();

			outstream.Write ('"');
			outstream.Write ("verticalAccelerationConfidence");
			outstream.Write ("\":");
			verticalAccelerationConfidence.Encode (outstream);
			outstream.DecrLevel ();
			outstream.Indent ();
			outstream.Write ('}');
        }


        /* decoder for non-extended Sequence */
        public override void  Decode(Asn1PerDecodeBuffer buffer)
        {
            // PER carries no tags or member names here: members are read back to back as value
            // then confidence, so the encoder below must keep that same order.
            Init();

            buffer.Context.EventDispatcher.StartElement("verticalAccelerationValue", -1);
            verticalAccelerationValue = new VerticalAccelerationValue();
            verticalAccelerationValue.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("verticalAccelerationValue", -1);
            buffer.Context.EventDispatcher.StartElement("verticalAccelerationConfidence", -1);
            verticalAccelerationConfidence = new AccelerationConfidence();
            verticalAccelerationConfidence.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("verticalAccelerationConfidence", -1);
        }

        public override void  Encode(Asn1PerEncodeBuffer buffer)
        {
			// Each member is written only if present; a null one throws before any of its bits are
			// written.
			if (verticalAccelerationValue != null) {
				buffer.Context.EventDispatcher.StartElement ("verticalAccelerationValue", -1);
				verticalAccelerationValue.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("verticalAccelerationValue", -1);
			} else {
				throw new Asn1MissingRequiredException ("verticalAccelerationValue");
			}

			if (verticalAccelerationConfidence != null) {
				buffer.Context.EventDispatcher.StartElement ("verticalAccelerationConfidence", -1);
				verticalAccelerationConfidence.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("verticalAccelerationConfidence", -1);
			} else {
				throw new Asn1MissingRequiredException ("verticalAccelerationConfidence");
			}
        }


		public void DecodeDocument (XmlReader reader)
		{
			reader.Read ();


			if (!reader.IsStartElement ()) {
				throw new Asn1Exception ("start tag expected");
			}
			// DecodeDocument leaves the reader on the sequence's start tag, matching the asGroup
			// false case below.
			Decode (reader, false);
		}

		public void Decode (XmlReader reader, bool asGroup)
		{
			// With asGroup false the reader is on this sequence's own start tag: it is consumed
			// first and the end tag is consumed last. With asGroup true the reader is already on
			// the first member, and the surrounding tags are left to the caller.
			Init ();

			// An empty element such as <VerticalAcceleration/> holds no members, so it is reported
			// as missing the first one.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException ("verticalAccelerationValue");
			} else {
				String elemName = null;

				if (!asGroup) {
					reader.Read ();
					reader.MoveToContent ();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
						throw new XmlException ("tag expected");
					}
				}

				// Members must come in order with exact local names: a wrong name throws
				// Asn1XmlUnexpElemExc, and reaching the end tag early reports the member as
				// missing.
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
					if (elemName.Equals ("verticalAccelerationValue")) {
						verticalAccelerationValue = new VerticalAccelerationValue ();
						verticalAccelerationValue.Decode (reader, false);
						// After each member the reader is moved to the next tag, which must be an
						// element or an end element.
						reader.MoveToContent ();
						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
							throw new XmlException ("tag expected");
						}
					} else {
						throw new Asn1XmlUnexpElemExc (elemName);
					}
				} else {
					throw new Asn1MissingRequiredException ("verticalAccelerationValue");
				}

				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
					if (elemName.Equals ("verticalAccelerationConfidence")) {
						verticalAccelerationConfidence = new AccelerationConfidence ();
						verticalAccelerationConfidence.Decode (reader, false);
						reader.MoveToContent ();
						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
							throw new XmlException ("tag expected");
						}
					} else {
						throw new Asn1XmlUnexpElemExc (elemName);
					}
				} else {
					throw new Asn1MissingRequiredException ("verticalAccelerationConfidence");
				}

				if (!asGroup) {
					// Any element left after the confidence is extra and rejected before the end
					// tag is consumed.
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc (reader.LocalName);
					}
					reader.Read ();
				}
			}
		}

		/* encoder for non-extended ASN.1 Seq */
		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			// A null name falls back to the type name, so a top-level call writes a
			// VerticalAcceleration element; the members use their field names as element names.
			if (elemName == null) {
				elemName = "VerticalAcceleration";
			}
			buffer.EncodeStartElement (elemName);
			buffer.IncrLevel ();

			// Encoding of verticalAccelerationValue

			buffer.Context.EventDispatcher.StartElement ("verticalAccelerationValue", -1);


			verticalAccelerationValue.Encode (buffer, "verticalAccelerationValue");


			buffer.Context.EventDispatcher.EndElement ("verticalAccelerationValue", -1);



			// Encoding of verticalAccelerationConfidence

			buffer.Context.EventDispatcher.StartElement ("verticalAccelerationConfidence", -1);


			verticalAccelerationConfidence.Encode (buffer, "verticalAccelerationConfidence");


			buffer.Context.EventDispatcher.EndElement ("verticalAccelerationConfidence", -1);



			buffer.DecrLevel ();
			buffer.EncodeEndElement (elemName);
		}

		/* convenience print */
		public override void Print (TextWriter txt_out, String _varName, int _level)
		{
			// Nests members at _level + 1 and omits null ones instead of throwing, unlike the
			// encoders.
			Indent (txt_out, _level);
			txt_out.WriteLine (_varName + " {");

			if (verticalAccelerationValue != null) {
				verticalAccelerationValue.Print (txt_out, "verticalAccelerationValue", _level + 1);
			}

			if (verticalAccelerationConfidence != null) {
				verticalAccelerationConfidence.Print (txt_out, "verticalAccelerationConfidence", _level + 1);
			}

			Indent (txt_out, _level);
			txt_out.WriteLine ("}");
		}
    } /*-verticalAcceleration-*/
}
