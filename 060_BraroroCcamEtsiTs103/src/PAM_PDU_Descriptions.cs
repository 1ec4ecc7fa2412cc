/*
 * Defines two ASN.1 types: BookingInformation, a sequence of a required boolean status and two
 * optional timestamps, and BookingStatus, a boolean. Each has JSON, PER and XML coders and a text
 * printer. Every decoder first clears the fields, so a field the input leaves out stays null. An
 * optional field counts as present exactly when it is non-null, and the encoders write optional
 * fields only in that case. Each static constructor passes the runtime key and license location to
 * Asn1Type before any instance is built.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
using Asn1TimeBaseClass = Com.Garlabex.Asn1.Runtime.Asn1Time;
using Asn1AbstractStringBaseClass = Com.Garlabex.Asn1.Runtime.Asn1AbstractString;
using Asn1CharacterStringBaseClass = Com.Garlabex.Asn1.Runtime.Asn1CharacterString;
using Asn1RestrictedStringBaseClass = Com.Garlabex.Asn1.Runtime.Asn1RestrictedString;

namespace Braroro.Ccam.Etsi.Ts103 {
	/// <summary>
	/// Fields follow the schema order below, and every coder reads and writes them in that order.
	/// </summary>
	public class BookingInformation : Asn1Seq, Asn1XerDecodeMethod{
		//	BookingInformation ::= SEQUENCE {
		//  	bookingStatus BookingStatus,
		//  	startBooking TimestampIts OPTIONAL,
		//  	endBooking TimestampIts OPTIONAL
		//  }

		public BookingStatus bookingStatus;
		/// <summary>
		/// Null means the optional startBooking is absent, in every coder.
		/// </summary>
		public TimestampIts startBooking;
		/// <summary>
		/// Null means the optional endBooking is absent, in every coder.
		/// </summary>
		public TimestampIts endBooking;

		public string AsnTypeName {
			get {
				return "BookingInformation";
			}
		}

		/// <summary>
		/// Runs once, before the first use of the type, and registers the runtime key and license
		/// location.
		/// </summary>
		static BookingInformation() {
			Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
			Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
		}
		/// <summary>
		/// Leaves bookingStatus null, so JSON or PER encoding throws until it is set.
		/// </summary>
		public BookingInformation () 
		{
			Init ();
		}
		public BookingInformation (BookingStatus bookingStatus_,
			TimestampIts startBooking_,
			TimestampIts endBooking_)
		{
			bookingStatus = bookingStatus_ ;
			startBooking = startBooking_ ;
			endBooking = endBooking_ ;
		}
		/// <summary>
		/// Both optional timestamps are absent, so encoders omit them.
		/// </summary>
		public BookingInformation (BookingStatus bookingStatus_)
		{
			bookingStatus = bookingStatus_ ;
			startBooking = null;
			endBooking = null;
		}
		/// <summary>
		/// Always builds both timestamps, so both are encoded as present; use the single-argument
		/// overload to leave them out.
		/// </summary>
		public BookingInformation (bool bookingStatus_,
			long startBooking_,
			long endBooking_)
		{
			bookingStatus = new BookingStatus (bookingStatus_);
			startBooking = new TimestampIts (startBooking_);
			endBooking = new TimestampIts (endBooking_);
		}
		public BookingInformation (bool bookingStatus_)
		{
			bookingStatus = new BookingStatus (bookingStatus_);
			startBooking = null;
			endBooking = null;
		}

		public void Init ()
		{
			bookingStatus = null;
			startBooking = null;
			endBooking = null;
		}
		/// <summary>
		/// The count includes both optional elements, whether they are set or not.
		/// </summary>
		public override int GetElementCount ()
		{
			return 3;
		}
		/// <summary>
		/// An index outside 0..2 returns null, the same value as an absent optional element.
		/// </summary>
		public override object GetElementValue (int index)
		{
			switch (index) {
				case 0: return bookingStatus;
				case 1: return startBooking;
				case 2: return endBooking;
				default: return null;
			}
		}
		public override string GetElementName (int index)
		{
			switch (index) {
				case 0: return "bookingStatus";
				case 1: return "startBooking";
				case 2: return "endBooking";
				default: return null;
			}
		}
		// Json Coders
		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			// Tracks which keys have been read, so a repeated key is rejected while keys may still
			// arrive in any order.
			bool[] decodedFields = new bool[3];
			String elemName;

			// Clears values left from an earlier decode, so keys missing from this object end up
			// null.
			Init ();
			buffer.ReadCharacter ('{');
			// An empty object "{}" skips the loop and then fails the required-field check below.
			if (buffer.NextCharacterIsNot ('}'))
			{
				while (true)
				{
					elemName = buffer.ReadString();
					buffer.ReadCharacter (':');
					if (elemName.Equals ("bookingStatus"))
					{
						if (decodedFields[0])
						{
							throw new Asn1SetDuplicateException("bookingStatus");
						}
						decodedFields[0] = true;
						bookingStatus = new BookingStatus();
						bookingStatus.Decode(buffer);
					}
					else if (elemName.Equals ("startBooking"))
					{
						if (decodedFields[1])
						{
							throw new Asn1SetDuplicateException("startBooking");
						}
						decodedFields[1] = true;
						// A JSON null for an optional member leaves the field null, the same as
						// omitting the key.
						if (buffer.NextCharacterIs('n'))
						// Null value.
						{
							buffer.ReadNull ();
						}
						else
						{
							startBooking = new TimestampIts();
							startBooking.Decode(buffer);
						}
					}
					else if (elemName.Equals ("endBooking"))
					{
						if (decodedFields[2])
						{
							throw new Asn1SetDuplicateException("endBooking");
						}
						decodedFields[2] = true;
						if (buffer.NextCharacterIs('n'))
						// Null value.
						{
							buffer.ReadNull ();
						}
						else
						{
							endBooking = new TimestampIts();
							endBooking.Decode(buffer);
						}
					}
					else
					{
						// Any key outside the three schema names aborts the decode.
						throw new Asn1Exception ("unexpected elem: " + elemName);
					}
					// The loop ends when no comma follows a value; the closing brace must come
					// next.
					if (buffer.NextCharacterIs(','))
					{
						buffer.ReadCharacter (',');
					}
					else
					{
						break;
					}
				}
			}
			buffer.ReadCharacter ('}');
		
			// Checked only after the loop, because bookingStatus may appear at any position in the
			// object.
			if (bookingStatus == null)
			{
				throw new Asn1MissingRequiredException("bookingStatus");
			}
		}
		public override void Encode (Asn1JsonOutputStream outstream)
		{
			// The required member is written first, so each optional member that follows can start
			// with a comma.
			outstream.Write ('{');
			outstream.IncrLevel ();
			outstream.Indent ();
			if (bookingStatus == null)
			{
				throw new Asn1MissingRequiredException("bookingStatus");
			}
			outstream.Write ('"');
			outstream.Write ("bookingStatus");
			outstream.Write ("\":");
			bookingStatus.Encode (outstream);
			if (startBooking != null)
			{
				outstream.Write (',');
				outstream.Indent ();
				outstream.Write ('"');
				outstream.Write ("startBooking");
				outstream.Write ("\":");
				startBooking.Encode (outstream);
			}
			if (endBooking != null)
			{
				outstream.Write (',');
				outstream.Indent ();
				outstream.Write ('"');
				outstream.Write ("endBooking");
				outstream.Write ("\":");
				endBooking.Encode (outstream);
			}
			outstream.DecrLevel ();
			outstream.Indent ();
			outstream.Write ('}');
		}
		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			Init ();
			// The PER preamble holds one presence bit per optional field, in schema order, before
			// the required value. For example, bits 0,1 mean that bookingStatus is followed only
			// by endBooking.
			bool startBookingPresent = buffer.DecodeBit("startBookingPresent");
			bool endBookingPresent = buffer.DecodeBit("endBookingPresent");
			buffer.Context.EventDispatcher.StartElement("bookingStatus", -1);
			bookingStatus = new BookingStatus();
			bookingStatus.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("bookingStatus", -1);
			if (startBookingPresent)
			{
				buffer.Context.EventDispatcher.StartElement("startBooking", -1);
				startBooking = new TimestampIts();
				startBooking.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("startBooking", -1);
			}
			else startBooking = null;
			if (endBookingPresent)
			{
				buffer.Context.EventDispatcher.StartElement("endBooking", -1);
				endBooking = new TimestampIts();
				endBooking.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("endBooking", -1);
			}
			else endBooking = null;
		}
		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			// Presence comes only from null checks, so the bits always match the fields written
			// below.
			bool startBookingPresent = (startBooking != null);
			bool endBookingPresent = (endBooking != null);

			// The presence bits are written before the required check, so a missing bookingStatus
			// throws after two bits are already in the buffer.
			buffer.EncodeBit (startBookingPresent, null);
			buffer.EncodeBit (endBookingPresent, null);

			if(bookingStatus != null)
			{
				buffer.Context.EventDispatcher.StartElement("bookingStatus", -1);
				bookingStatus.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("bookingStatus", -1);
			}
			else throw new Asn1MissingRequiredException("bookingStatus");

			if (startBooking != null)
			{
				buffer.Context.EventDispatcher.StartElement("startBooking", -1);
				startBooking.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("startBooking", -1);
			}
			if (endBooking != null)
			{
				buffer.Context.EventDispatcher.StartElement("endBooking", -1);
				endBooking.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("endBooking", -1);
			}
		}
		// Xml Decoders
		public void DecodeDocument (XmlReader reader)
		{
			/* position XmlReader at start document */
			reader.Read ();

			if (!reader.IsStartElement())
			{
				throw new Asn1Exception ("start tag expected");
			}
			// The reader sits on the root start tag, which the non-group decode steps into.
			Decode (reader, false);
		}
		public void Decode(XmlReader reader, bool asGroup)
		{ 
			Init();

			// Outside group mode, an empty outer element such as <BookingInformation/> cannot hold
			// the required child.
			if (!(asGroup || (!reader.IsEmptyElement)))
			{
				throw new Asn1MissingRequiredException("bookingStatus");
			}
			string elemName = null;
			if (!asGroup)
			{
				// Moves from the outer start tag onto the first child.
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
			}
			// Children must follow schema order. bookingStatus must come first, and any other
			// first element is reported as unexpected.
			if (reader.NodeType == XmlNodeType.Element)
			{
				elemName = reader.LocalName;
				if (elemName.Equals("bookingStatus"))
				{
					bookingStatus = new BookingStatus();
					bookingStatus.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(elemName);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("bookingStatus");
			} 
			// If the current element is not startBooking, it is left for the endBooking check that
			// follows.
			if (reader.NodeType == XmlNodeType.Element)
			{
				elemName = reader.LocalName;
				if (elemName.Equals("startBooking"))
				{
					startBooking = new TimestampIts();
					startBooking.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element)
					{
						elemName = reader.LocalName;
					}
				}
			}
			// endBooking is tried whether or not startBooking was found, so either optional may be
			// missing.
			if (reader.NodeType == XmlNodeType.Element)
			{
				elemName = reader.LocalName;
				if (elemName.Equals("endBooking"))
				{
					endBooking = new TimestampIts();
					endBooking.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element)
					{
						elemName = reader.LocalName;
					}
				}
			}
			// Any element still pending after endBooking is out of order or unknown. Otherwise
			// Read consumes the outer end tag.
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}
		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			// With no name given, the element is named after the type.
			if (elemName == null)
			{
				elemName = "BookingInformation";
			}

			buffer.EncodeStartElement (elemName);
			buffer.IncrLevel ();
			buffer.Context.EventDispatcher.StartElement("bookingStatus", -1);
			bookingStatus.Encode(buffer, "bookingStatus");
			buffer.Context.EventDispatcher.EndElement("bookingStatus", -1);
			if (startBooking != null)
			{
				buffer.Context.EventDispatcher.StartElement("startBooking", -1);
				startBooking.Encode(buffer, "startBooking");
				buffer.Context.EventDispatcher.EndElement("startBooking", -1);
			}
			if (endBooking != null)
			{
				buffer.Context.EventDispatcher.StartElement("endBooking", -1);
				endBooking.Encode(buffer, "endBooking");
				buffer.Context.EventDispatcher.EndElement("endBooking", -1);
			}
			buffer.DecrLevel ();
			buffer.EncodeEndElement (elemName);
		}
		/// <summary>
		/// Each set field prints nested one level deeper, and null fields are skipped.
		/// </summary>
		public override void Print (TextWriter _out, string _varName, int _level)
		{
			Indent (_out, _level);
			_out.WriteLine(_varName + " {");
			if (bookingStatus != null) bookingStatus.Print(_out, "bookingStatus", _level + 1);
			if (startBooking != null) startBooking.Print(_out, "startBooking", _level + 1);
			if (endBooking != null) endBooking.Print(_out, "endBooking", _level + 1);
			Indent (_out, _level);
			_out.WriteLine("}");
			return;
		}
	}

	/// <summary>
	/// Boolean type that adds XML handling and a default element name on top of Asn1Boolean.
	/// </summary>
	public class BookingStatus : Asn1Boolean, Asn1XerDecodeMethod {
		//	BookingStatus ::= BOOLEAN

		public string AsnTypeName {
			get {
				return "BookingStatus";
			}
		}

		static BookingStatus() {
			Asn1Type._SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
			Asn1Type._SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
		}
		public BookingStatus () 
		{
		}

		public BookingStatus (bool value_) : base (value_)
		{
		}
		/// <summary>
		/// Adds nothing beyond the base boolean PER decode.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			base.Decode(buffer);
		}
		// Xml Decoders
		public void DecodeDocument (XmlReader reader)
		{
			/* position XmlReader at start document */
			reader.Read ();

			if (!reader.IsStartElement())
			{
				throw new Asn1Exception ("start tag expected");
			}
			Decode (reader, false);
		}
		
		/// <summary>
		/// Expects the value as an empty child element inside the outer one, and hands that child's
		/// local name to DecodeXER to set the value. In group mode the reader is already on the
		/// child.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{ 
			if (! asGroup)
			{
				if (reader.IsEmptyElement)
				{
					throw new Asn1Exception("unexpected empty element");
				}
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.Element)
				{
					throw new Asn1Exception("empty element content");
				}
			}
			String elemName = reader.LocalName;
			
			// The value element may be written self-closed or as a start tag followed directly by
			// its end tag. Any content between them is rejected.
			if (! reader.IsEmptyElement)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.EndElement)
				{
					throw new Asn1Exception("non-empty element content");
				}
			}
			
			// Outside group mode, the outer element's end tag must directly follow the value
			// element.
			if (! asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
				if (reader.NodeType != XmlNodeType.EndElement)
				{
					throw new Asn1Exception("end of element content expected");
				}
			}
			// Consumes the last end tag, so the reader moves past this value.
			reader.Read();
			DecodeXER(elemName, null);
		}
		/// <summary>
		/// With no name given, the element is named after the type, and then the base boolean
		/// encoder runs.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null)
			{
				elemName = "BookingStatus";
			}

			base.Encode(buffer, elemName);
		}
	}
}
