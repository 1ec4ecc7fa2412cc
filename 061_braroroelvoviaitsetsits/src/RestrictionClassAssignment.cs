/*
 * Represents a two-field ASN.1 SEQUENCE and converts it to and from BER, PER, JSON and XML, plus
 * an indented text dump. The first field is a class identifier held as a RestrictionClassID, an
 * integer limited to 0..255; the second is a RestrictionUserTypeList. Each decoder calls Init
 * first and then hands each field to that field type's matching codec. Both fields are required:
 * decoders throw Asn1MissingRequiredException when one is absent, and the BER, JSON and PER paths
 * report field boundaries through the buffer context's EventDispatcher.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;
using Asn1 = Com.Garlabex.Asn1.Runtime;


namespace braroro.elvovia.its.etsi.ts {
	//------------------------------------------------------
	// Definition for sequence type: RestrictionClassAssignment
	//------------------------------------------------------

	public class RestrictionClassAssignment : Asn1Seq, Asn1XerDecodeMethod {
		/// <summary>
		/// Runs once before the type is first used, passing two _DSRCValues entries to the base
		/// runtime through _SetKey2 and _SetLicLocation.
		/// </summary>
		static RestrictionClassAssignment() {
			_SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);

		}
		/// <summary>
		/// Component 0, carried under context tag [0] in BER, and required by every codec.
		/// </summary>
		public RestrictionClassID id;
		/// <summary>
		/// Component 1, carried under constructed context tag [1] in BER, and required by every
		/// codec.
		/// </summary>
		public RestrictionUserTypeList users;

		// Constructors

		public RestrictionClassAssignment()
		{
			// Leaves both fields null until they are assigned or decoded.
			Init();
		}

		public RestrictionClassAssignment(RestrictionClassID id_ ,
		RestrictionUserTypeList users_ )
		{
			id = id_;
			users = users_;
		}

		/// <summary>
		/// Wraps a raw long in a RestrictionClassID; the 0..255 range is not checked here, only
		/// when the value is encoded or decoded.
		/// </summary>
		public RestrictionClassAssignment(
			long id_,
		RestrictionUserTypeList users_ )
		{
			id = new RestrictionClassID(id_);
			users = users_;
		}



		//
		// Initialization methods
		//
		public void Init()
		{
			// Decoders call this first so a reused instance keeps no old values; null is what the
			// required-field checks treat as absent.
			id = null;
			users = null;
		}



		public string AsnTypeName
		{
			get
			{
				return ("RestrictionClassAssignment");
			}
		}


		//
		// Methods to support "equals" and "hashCode"
		//
		public override bool Equals(object obj)
		{
			// Reference-equal objects are equal without comparing fields.
			if (this == obj) {
				return true;
			}

			if (!( obj is RestrictionClassAssignment )) {
				return false;
			}

			RestrictionClassAssignment other = (RestrictionClassAssignment) obj;

			// Two null fields count as equal; otherwise the comparison is delegated to the field's
			// own Equals.
			if (id == null) {
				if (other.id != null) {
					return false;
				}
			} else if (!id.Equals(other.id)) {
				return false;
			}
			if (users == null) {
				if (other.users != null) {
					return false;
				}
			} else if (!users.Equals(other.users)) {
				return false;
			}

			return true;
		}


		public override int GetHashCode()
		{
			// Each non-null field is folded in as 31*result + hash, and null fields are skipped.
			// For example, with id null and a users hash h, the result is 31*1 + h = 31 + h.
			int result = 1;
			if (id != null) result = 31 * result +  (id.GetHashCode());
			if (users != null) result = 31 * result +  (users.GetHashCode());

			return result;
		}



		/// <summary>
		/// Matches the two indices served by GetElementValue and GetElementName; any other index
		/// yields null there.
		/// </summary>
		public override int GetElementCount()
		{
			return 2;
		}


		public override System.Object GetElementValue(int index)
		{
			switch (index) {
				case 0 :
					return id;

				case 1 :
					return users;

				default :
					return null;
			}
		}


		public override string GetElementName(int index)
		{
			switch (index) {
				case 0 :
					return "id";

				case 1 :
					return "users";

				default :
					return null;
			}
		}


		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is consumed here and its length is
			// used; otherwise the caller supplies the length of the implicitly tagged content.
			int implicitLen = explicitTagging ?
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			Init();

			// The context bounds tag matching to the sequence's length, so component tags are
			// looked for only inside it.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, implicitLen);

			IntHolder totalLen = new IntHolder();


			// Context-specific primitive tag [0]; on a match totalLen receives that component's
			// content length.
			if (context.MatchElemTag((short)(0x80), (short) (0), 0, totalLen, true)) {
				int start_byte_count = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement ("id", -1);
				id = new RestrictionClassID();
				id.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement ("id", -1);

				// Bytes consumed must equal the declared length unless the length is indefinite,
				// in which case no count is possible.
				if ((buffer.ByteCount - start_byte_count) != totalLen.mValue &&
				    totalLen.mValue != Asn1Length.INDEFINITE) {

					throw new Asn1InvalidLengthException();
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer);
			}

			// Context-specific tag [1] with 32, the constructed bit, set, because it wraps the
			// list.
			if (context.MatchElemTag(0x80, 32, 1, totalLen, true)) {
				int start_byte_count = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement ("users", -1);
				users = new RestrictionUserTypeList();
				users.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement ("users", -1);

				if ((buffer.ByteCount - start_byte_count) != totalLen.mValue &&
				    totalLen.mValue != Asn1Length.INDEFINITE) {

					throw new Asn1InvalidLengthException();
				}

				// An indefinite-length [1] wrapper ends with an end-of-contents marker, which is
				// matched here after the list. The id branch needs no such step because a
				// primitive encoding always has a definite length.
				if (totalLen.mValue == Asn1Length.INDEFINITE) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer);
			}

			// The same applies to the outer SEQUENCE when it was read with an indefinite length.
			if (explicitTagging && implicitLen == Asn1Length.INDEFINITE) {
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}



		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			// Components are written users first and then id; each content is followed by its tag
			// and length, and totlen sums the bytes of both.
			int totlen = 0;


			buffer.Context.EventDispatcher.StartElement ("users", -1);
			int users_len = users.Encode(buffer, false);
			totlen += buffer.EncodeTagAndLength((short)(0x80), (short) ( 32), 1, users_len);
			totlen += users_len;
			buffer.Context.EventDispatcher.EndElement ("users", -1);

			buffer.Context.EventDispatcher.StartElement ("id", -1);
			int id_len = id.Encode(buffer, false);
			totlen += buffer.EncodeTagAndLength((short)(0x80), (short) (0), 0, id_len);
			totlen += id_len;
			buffer.Context.EventDispatcher.EndElement ("id", -1);


			// The SEQUENCE header is added only with explicit tagging, and its bytes are included
			// in the returned total.
			if (explicitTagging) {
				totlen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totlen);
			}

			return totlen;
		}


		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Records which members were seen, so a repeated key raises Asn1SetDuplicateException
			// while the two keys may arrive in either order.
			bool [] elemList = new bool [2];

			buffer.ReadCharacter('{');
			// An empty object {} skips the loop and then fails the required checks below.
			if (buffer.NextCharacterIsNot('}')) {
				for (;;) {
					String elemName = buffer.ReadString();

					buffer.ReadCharacter(':');

					if (elemName.Equals(@"id")) {
						if (elemList[0]) {
							throw new Asn1SetDuplicateException(@"id");
						}
						elemList[0] = true;
						id = new RestrictionClassID();
						id.Decode(buffer);
					}
					else if (elemName.Equals(@"users")) {
						if (elemList[1]) {
							throw new Asn1SetDuplicateException(@"users");
						}
						elemList[1] = true;
						users = new RestrictionUserTypeList();
						users.Decode(buffer);
					}
					else {
						// Any key other than id or users is rejected.
						throw new Asn1Exception("unexpected elem: " + elemName);
					}

					// The loop continues only while a comma follows; anything else must be the
					// closing brace.
					if (!buffer.NextCharacterIs(',')) {
						break;
					}

					buffer.ReadCharacter(',');
				}
			}

			buffer.ReadCharacter('}');

			// Presence is checked only after the object is parsed, because members may arrive in
			// either order.
			if (id == null) {
				throw new Asn1MissingRequiredException (@"id");
			}

			if (users == null) {
				throw new Asn1MissingRequiredException (@"users");
			}

		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			// Writes {"id":…,"users":…} with indentation. The null checks come after output has
			// started, so a missing field throws with part of the object already written.
			outstream.Write ('{');
			outstream.IncrLevel ();

			outstream.Indent ();

			if (id == null) {
				throw new Asn1MissingRequiredException ("id");
			}

			outstream.Write ('"');
			outstream.Write (@"id");
			outstream.Write ("\":");
			id.Encode(outstream);
			if (users == null) {
				throw new Asn1MissingRequiredException ("users");
			}

			outstream.Write (',');
			outstream.Indent ();

			outstream.Write ('"');
			outstream.Write (@"users");
			outstream.Write ("\":");
			users.Encode(outstream);
			outstream.DecrLevel ();

			outstream.Indent ();

			outstream.Write ('}');
		}


		/// <summary>
		/// PER carries no tags, so the components are read by position in id-then-users order, each
		/// under its own type's PER rules.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();

			buffer.Context.EventDispatcher.StartElement ("id", -1);
			id = new RestrictionClassID();
			id.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement ("id", -1);
			buffer.Context.EventDispatcher.StartElement ("users", -1);
			users = new RestrictionUserTypeList();
			users.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement ("users", -1);
		}



		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// A null field throws instead of being written.
			if (id != null) {
				buffer.Context.EventDispatcher.StartElement ("id", -1);
				id.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement ("id", -1);
			}
			else {
				throw new Asn1MissingRequiredException ("id");
			}
			if (users != null) {
				buffer.Context.EventDispatcher.StartElement ("users", -1);
				users.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement ("users", -1);
			}
			else {
				throw new Asn1MissingRequiredException ("users");
			}


		}




		/// <summary>
		/// Advances to the first node and requires a start element before decoding this type's own
		/// element.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();

			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}

			Decode(reader, false);
		}


		/// <summary>
		/// With asGroup false, the reader starts on this type's wrapper element, which is stepped
		/// into and later out of; with asGroup true, the children are read in place with no
		/// wrapper.
		/// </summary>
		public void Decode (XmlReader reader, bool asGroup)
		{
			Init();

			// An empty wrapper has no children, so the first required member, id, is reported
			// missing.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("id");
			}
			else {
				String elemName = null;

				if (!asGroup) {
					reader.Read();
					reader.MoveToContent();

					// After moving to content, only a child start tag or the wrapper's end tag is
					// accepted.
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
				}

				// id must be the first child; another element name throws Asn1XmlUnexpElemExc, and
				// an end tag here means id is missing.
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;

					if (elemName.Equals(@"id")) {
						id = new RestrictionClassID();
						id.Decode(reader, false);

						// Moves to the next content node, which must be the users element or the
						// wrapper's end tag.
						reader.MoveToContent();

						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException("tag expected");
						}
					}
					else {
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else {
					throw new Asn1MissingRequiredException("id");
				}
				// users must directly follow id, under the same rules.
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;

					if (elemName.Equals(@"users")) {
						users = new RestrictionUserTypeList();
						users.Decode(reader, false);

						reader.MoveToContent();

						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
							throw new XmlException("tag expected");
						}
					}
					else {
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else {
					throw new Asn1MissingRequiredException("users");
				}

				// An extra child element after users is an error; otherwise the wrapper's end tag
				// is consumed.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					else {
						reader.Read();
					}
				}
			}

		}


		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// Uses the type name as the element name when none is given.
			if (elemName == null)
				elemName = "RestrictionClassAssignment";

			buffer.EncodeStartElement (elemName);
			buffer.IncrLevel ();
			buffer.Context.EventDispatcher.StartElement ("id", -1);
			id.Encode(buffer, "id");
			buffer.Context.EventDispatcher.EndElement ("id", -1);
			buffer.Context.EventDispatcher.StartElement ("users", -1);
			users.Encode(buffer, "users");
			buffer.Context.EventDispatcher.EndElement ("users", -1);
			buffer.DecrLevel ();

			buffer.EncodeEndElement (elemName);

		}




		public override void Print (TextWriter _out, String _varName, int _level)
		{
			// Prints "varName {" with the fields nested at level+1, omitting null fields, then a
			// closing brace at the original level.
			Indent (_out, _level);
			_out.WriteLine (_varName + " {");

			if (id != null) {
				id.Print (_out, "id", _level + 1);
			}


			if (users != null) {
				users.Print (_out, "users", _level + 1);
			}


			Indent (_out, _level);
			_out.WriteLine ("}");

		}

	}
}
