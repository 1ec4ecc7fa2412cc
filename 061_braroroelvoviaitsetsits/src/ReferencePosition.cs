/*
 * Holds a position record of four required fields (latitude, longitude, positionConfidenceEllipse,
 * altitude) and converts it to and from BER, PER, JSON and XML, with value equality, hashing and
 * indented text printing. Each codec walks the fields in a fixed order and hands each one to that
 * field type's own Decode or Encode. The BER, PER and XER paths report the start and end of each
 * field to the buffer's context event dispatcher. Every decoder first calls Init, so no value from
 * an earlier decode survives on a reused object.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	/* SEQUENCE */
	public class ReferencePosition : Asn1Seq, Asn1XerDecodeMethod
	{
		public String AsnTypeName
		{
			get { return "ReferencePosition"; }
		}

    /// <summary>
    /// Runs once, before the class is first used, and passes _rtkey and _licLocation from
    /// _ITS_ContainerValues to the Asn1Type setters. Every constructor and static member therefore
    /// sees them already set.
    /// </summary>
    static  ReferencePosition()
    {
       Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
       Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }

    /// <summary>
    /// Leaves all four fields null through Init. The JSON and PER encoders reject such an object
    /// with Asn1MissingRequiredException until each field is assigned.
    /// </summary>
    public ReferencePosition() { Init(); }

  
		/* Constructor #2 */
		public ReferencePosition(Latitude latitude_, 
							Longitude longitude_, 
							PosConfidenceEllipse positionConfidenceEllipse_, 
							Altitude altitude_)
		{
			// Stores the given objects by reference without checks. A null argument is accepted
			// here and is only rejected later by the JSON and PER encoders.
			latitude = latitude_;
			longitude = longitude_;
			positionConfidenceEllipse = positionConfidenceEllipse_;
			altitude = altitude_;
		}

  
		/* Constructor #3 */
		public ReferencePosition(long latitude_, 
							long longitude_, 
							PosConfidenceEllipse positionConfidenceEllipse_, 
							Altitude altitude_)
		{
			// Wraps the raw long values in new Latitude and Longitude objects, while the ellipse
			// and altitude objects are stored as passed.
			latitude = new Latitude(latitude_);
			longitude = new Longitude(longitude_);
			positionConfidenceEllipse = positionConfidenceEllipse_;
			altitude = altitude_;
		}

		/* Initializes to default values. */
		public void Init ()
		{
			// Each decoder calls this first, so a decode into a reused object starts from null
			// fields and cannot mix in values from an earlier decode.
			latitude = null;
			longitude = null;
			positionConfidenceEllipse = null;
			altitude = null;
		}

		public  override bool Equals(Object obj)
		{
			// A reference to the same instance is equal without checking any fields.
			if (this == obj)
				return true;

			if (!(obj is ReferencePosition))
				return false;

			ReferencePosition other = (ReferencePosition)obj;
			// Compares field by field, and two nulls count as equal. A null field here fails only
			// if the other side is set; a non-null field delegates to its own Equals, which may
			// receive a null from the other side.
			if (latitude == null) {
				if (other.latitude != null) return false;
			} else if (!latitude.Equals(other.latitude))
				return false;
			if (longitude == null) {
				if (other.longitude != null) return false;
			} else if (!longitude.Equals(other.longitude))
				return false;
			if (positionConfidenceEllipse == null) {
				if (other.positionConfidenceEllipse != null) return false;
			} else if (!positionConfidenceEllipse.Equals(other.positionConfidenceEllipse))
				return false;
			if (altitude == null) {
				if (other.altitude != null) return false;
			} else if (!altitude.Equals(other.altitude))
				return false;
			return true;
		}

		public override int GetHashCode () {
			// Starts at 1 and folds each non-null field in as result * 31 + hash, skipping nulls.
			// For example, with only latitude set and a latitude hash of 5, the result is 31 * 1 +
			// 5 = 36. Objects that Equals accepts have the same null pattern, so they fold the
			// same values.
			int result = 1;
			if (latitude != null) result = 31 * result + latitude.GetHashCode();
			if (longitude != null) result = 31 * result + longitude.GetHashCode();
			if (positionConfidenceEllipse != null) result = 31 * result + positionConfidenceEllipse.GetHashCode();
			if (altitude != null) result = 31 * result + altitude.GetHashCode();
			return result; 
		}

		/// <summary>
		/// The count of 4 matches indexes 0–3 in GetElementValue and GetElementName. Any other
		/// index makes both of those return null.
		/// </summary>
		public override int GetElementCount() { return 4; }

		public override Object GetElementValue (int index) {
			switch (index) {
				case 0: return latitude; 
				case 1: return longitude; 
				case 2: return positionConfidenceEllipse; 
				case 3: return altitude; 
			}
			return null;
		}

		public override String GetElementName (int index) {
			switch (index) {
				case 0: return "latitude";
				case 1: return "longitude";
				case 2: return "positionConfidenceEllipse";
				case 3: return "altitude";
			}
			return null;
		}

		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the universal SEQUENCE tag is matched here and its length is
			// used. Otherwise the caller has already consumed the tag and passes the content
			// length in.
			int len = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init (); // initialize all members to null


			int startPos;
			// Bounds element matching to this sequence's contents. llenHolder is reused to receive
			// each field's content length.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
			IntHolder llenHolder = new IntHolder ();
			// Fields must arrive in tag order [0] to [3], and a missing or out-of-order tag throws
			// Asn1MissingRequiredException. Latitude and longitude use primitive context tags; the
			// other two use constructed ones.
			if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 0, /* [0] */  llenHolder, true)) {
				startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("latitude", -1);
				latitude = new Latitude();
				latitude.Decode (buffer, false, llenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("latitude", -1);
				// Checks that the field decoder consumed exactly the length stated after its tag.
				// The check is skipped when the holder is -9999.
				if (buffer.ByteCount - startPos != llenHolder.mValue && llenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException ();
			}
			else
				throw new Asn1MissingRequiredException (buffer);

			if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 1, /* [1] */  llenHolder, true)) {
				startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("longitude", -1);
				longitude = new Longitude();
				longitude.Decode (buffer, false, llenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("longitude", -1);
				if (buffer.ByteCount - startPos != llenHolder.mValue && llenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException ();
			}
			else
				throw new Asn1MissingRequiredException (buffer);

			if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.CONS, 2, /* [2] */  llenHolder, true)) {
				startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("positionConfidenceEllipse", -1);
				positionConfidenceEllipse = new PosConfidenceEllipse();
				positionConfidenceEllipse.Decode (buffer, false, llenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("positionConfidenceEllipse", -1);
				// For a constructed field whose holder is -9999, an EOC tag follows the field
				// contents and is consumed here after the field decoder returns.
				if (buffer.ByteCount - startPos != llenHolder.mValue && llenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException ();
				else if (llenHolder.mValue == -9999)
					MatchTag (buffer, Asn1Tag.EOC);
			}
			else
				throw new Asn1MissingRequiredException (buffer);

			if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.CONS, 3, /* [3] */  llenHolder, true)) {
				startPos = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("altitude", -1);
				altitude = new Altitude();
				altitude.Decode (buffer, false, llenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("altitude", -1);
				if (buffer.ByteCount - startPos != llenHolder.mValue && llenHolder.mValue != -9999)
					throw new Asn1InvalidLengthException ();
				else if (llenHolder.mValue == -9999)
					MatchTag (buffer, Asn1Tag.EOC);
			}
			else
				throw new Asn1MissingRequiredException (buffer);

			// Consumes the closing EOC of the sequence only when this method matched the SEQUENCE
			// tag itself and its length was -9999.
			if (explicitTagging && len == -9999) {
				MatchTag (buffer, Asn1Tag.EOC);
			}
		}

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			// Each tag and length is written after its content, so the buffer fills from back to
			// front and the fields are encoded last to first. For example, 3 content bytes of
			// altitude plus a one-byte [3] tag and a one-byte length give 5 bytes.
			int totalLen = 0;
			int contentLen;


			buffer.Context.EventDispatcher.StartElement("altitude", -1);
			// Passing false omits the field's own universal tag; the context tag [n] written next
			// takes its place, matching the implicit decode above.
			contentLen = altitude.Encode (buffer, false);
			totalLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.CONS, 3/* [3] */, contentLen);
			totalLen += contentLen;
			buffer.Context.EventDispatcher.EndElement("altitude", -1);
			buffer.Context.EventDispatcher.StartElement("positionConfidenceEllipse", -1);
			contentLen = positionConfidenceEllipse.Encode (buffer, false);
			totalLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.CONS, 2/* [2] */, contentLen);
			totalLen += contentLen;
			buffer.Context.EventDispatcher.EndElement("positionConfidenceEllipse", -1);
			buffer.Context.EventDispatcher.StartElement("longitude", -1);
			contentLen = longitude.Encode (buffer, false);
			totalLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 1/* [1] */, contentLen);
			totalLen += contentLen;
			buffer.Context.EventDispatcher.EndElement("longitude", -1);
			buffer.Context.EventDispatcher.StartElement("latitude", -1);
			contentLen = latitude.Encode (buffer, false);
			totalLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 0/* [0] */, contentLen);
			totalLen += contentLen;
			buffer.Context.EventDispatcher.EndElement("latitude", -1);
			// The SEQUENCE header's length covers all four tagged fields. The return value counts
			// every byte written, including the header when one is present.
			if (explicitTagging) {
				totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
			}
			return totalLen;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			String elemName = null;
			Init (); // initialize all items to null

			// Marks which of the four members have been seen, indexed in GetElementName order.
			// JSON members may come in any order, but a repeated name throws
			// Asn1SetDuplicateException.
			bool[] seqFlags = new bool [4];
 
			buffer.ReadCharacter ('{');

			// An empty object "{}" skips the loop and reaches the required checks below, which
			// report latitude first.
			if (buffer.NextCharacterIsNot ('}'))
			{
				while (true)
				{
					elemName = buffer.ReadString ();
					buffer.ReadCharacter (':');
					if (elemName.Equals ("latitude")) {
						if (seqFlags [0]) throw new Asn1SetDuplicateException ("latitude");
						seqFlags [0] = true;
						latitude = new Latitude();
						latitude.Decode (buffer);
					}
					else if (elemName.Equals ("longitude")) {
						if (seqFlags [1]) throw new Asn1SetDuplicateException ("longitude");
						seqFlags [1] = true;
						longitude = new Longitude();
						longitude.Decode (buffer);
					}
					else if (elemName.Equals ("positionConfidenceEllipse")) {
						if (seqFlags [2]) throw new Asn1SetDuplicateException ("positionConfidenceEllipse");
						seqFlags [2] = true;
						positionConfidenceEllipse = new PosConfidenceEllipse();
						positionConfidenceEllipse.Decode (buffer);
					}
					else if (elemName.Equals ("altitude")) {
						if (seqFlags [3]) throw new Asn1SetDuplicateException ("altitude");
						seqFlags [3] = true;
						altitude = new Altitude();
						altitude.Decode (buffer);
					}
					else
						throw new Asn1Exception ("unexpected elem: " + elemName);
					// The loop continues while a comma follows a member; otherwise the closing
					// brace must come next. An unknown member name has already thrown
					// Asn1Exception above.
					if (!buffer.NextCharacterIs (',')) break;
					buffer.ReadCharacter (',');
				}
			}

			buffer.ReadCharacter ('}');

			// Runs after the closing brace, so a missing member is reported only once the whole
			// object has been read. The order of these checks decides which missing name is
			// reported.
			if (latitude==null){
				throw new Asn1MissingRequiredException("latitude");
			}
			if (longitude==null){
				throw new Asn1MissingRequiredException("longitude");
			}
			if (positionConfidenceEllipse==null){
				throw new Asn1MissingRequiredException("positionConfidenceEllipse");
			}
			if (altitude==null){
				throw new Asn1MissingRequiredException("altitude");
			}
		}

		public override void Encode (Asn1JsonOutputStream outstream) 
		{
			outstream.Write ('{');
			outstream.IncrLevel ();

			outstream.Indent ();
			// Each field is checked just before it is written, so a null later field throws after
			// the earlier members are already in the stream.
			if (latitude==null){
				throw new Asn1MissingRequiredException("latitude");
			}
			outstream.Write ('\"');
			outstream.Write("latitude");
			outstream.Write ("\":");
			latitude.Encode (outstream);
			if (longitude==null){
				throw new Asn1MissingRequiredException("longitude");
			}
			// A comma goes before every member after the first, so no comma trails the last
			// member.
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('\"');
			outstream.Write("longitude");
			outstream.Write ("\":");
			longitude.Encode (outstream);
			if (positionConfidenceEllipse==null){
				throw new Asn1MissingRequiredException("positionConfidenceEllipse");
			}
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('\"');
			outstream.Write("positionConfidenceEllipse");
			outstream.Write ("\":");
			positionConfidenceEllipse.Encode (outstream);
			if (altitude==null){
				throw new Asn1MissingRequiredException("altitude");
			}
			outstream.Write (',');
			outstream.Indent ();
			outstream.Write ('\"');
			outstream.Write("altitude");
			outstream.Write ("\":");
			altitude.Encode (outstream);

			// Lowering the level before the final Indent puts the closing brace at the same depth
			// as the opening one.
			outstream.DecrLevel ();
			outstream.Indent ();
			outstream.Write ('}');
		}

		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// No tags or lengths are read here; the fields are decoded strictly in declaration
			// order. That order must stay identical to Encode(Asn1PerEncodeBuffer) for round trips
			// to work.
			Init ();
			buffer.Context.EventDispatcher.StartElement("latitude", -1);
			latitude = new Latitude();
			latitude.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("latitude", -1);
			buffer.Context.EventDispatcher.StartElement("longitude", -1);
			longitude = new Longitude();
			longitude.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("longitude", -1);
			buffer.Context.EventDispatcher.StartElement("positionConfidenceEllipse", -1);
			positionConfidenceEllipse = new PosConfidenceEllipse();
			positionConfidenceEllipse.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("positionConfidenceEllipse", -1);
			buffer.Context.EventDispatcher.StartElement("altitude", -1);
			altitude = new Altitude();
			altitude.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("altitude", -1);

		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			// Stops at the first null field, after the fields before it have already been written
			// into the buffer.
			if (latitude != null) {
				buffer.Context.EventDispatcher.StartElement("latitude", -1);
				latitude.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("latitude", -1);
			}
			else
				throw new Asn1MissingRequiredException("latitude");

			if (longitude != null) {
				buffer.Context.EventDispatcher.StartElement("longitude", -1);
				longitude.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("longitude", -1);
			}
			else
				throw new Asn1MissingRequiredException("longitude");

			if (positionConfidenceEllipse != null) {
				buffer.Context.EventDispatcher.StartElement("positionConfidenceEllipse", -1);
				positionConfidenceEllipse.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("positionConfidenceEllipse", -1);
			}
			else
				throw new Asn1MissingRequiredException("positionConfidenceEllipse");

			if (altitude != null) {
				buffer.Context.EventDispatcher.StartElement("altitude", -1);
				altitude.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("altitude", -1);
			}
			else
				throw new Asn1MissingRequiredException("altitude");

		}

		public void DecodeDocument(XmlReader reader)
		{
			// IsStartElement moves past the XML declaration, whitespace and comments to the first
			// content node. The root element's name is not checked.
			reader.Read(); // advance to root tag
			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// When asGroup is true, the caller has already placed the reader on the first child
		/// element, and no wrapper start or end tag is read or consumed here.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup) 
		{
			String elemName;
			Init ();

			// An empty wrapper element has no children, so it is reported as missing latitude, the
			// first required field.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("latitude");
			}

			elemName = null;

			if (!asGroup) {
				// Steps inside the wrapper and skips non-content nodes. Text at this position is
				// rejected because only an element or an end tag may follow.
				reader.Read();                      // advance to first start tag
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
				}
			}

			// Children must appear in exact field order. A wrongly named element throws
			// Asn1XmlUnexpElemExc, and an end tag where a field is expected counts as that field
			// missing. After each field, the reader must rest on the next element or an end tag.
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("latitude")) {
					latitude = new Latitude();
					latitude.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException ("latitude");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("longitude")) {
					longitude = new Longitude();
					longitude.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException ("longitude");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("positionConfidenceEllipse")) {
					positionConfidenceEllipse = new PosConfidenceEllipse();
					positionConfidenceEllipse.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException ("positionConfidenceEllipse");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				elemName = reader.LocalName;
				if (elemName.Equals ("altitude")) {
					altitude = new Altitude();
					altitude.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc (elemName);
				}
			}
			else {
				throw new Asn1MissingRequiredException ("altitude");
			}

			// Any element left after altitude is unexpected. Otherwise, Read consumes the
			// wrapper's end tag so the caller continues after this value.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read (); // consume end tag
			}
		}

		public override void Encode (Asn1XerEncoder buffer, String elemName)
		{
			// A null name falls back to the type name for the wrapper element. Each field is
			// written as a child element named after the field.
			if (elemName == null) elemName = "ReferencePosition";
			// The casts require the encoder to be an Asn1XmlXerEncoder; any other Asn1XerEncoder
			// makes the cast throw InvalidCastException.
			buffer.EncodeStartElement(elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();

			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("latitude", -1);
			latitude.Encode (buffer, "latitude");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("latitude", -1);
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("longitude", -1);
			longitude.Encode (buffer, "longitude");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("longitude", -1);
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("positionConfidenceEllipse", -1);
			positionConfidenceEllipse.Encode (buffer, "positionConfidenceEllipse");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("positionConfidenceEllipse", -1);
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("altitude", -1);
			altitude.Encode (buffer, "altitude");
			((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("altitude", -1);

			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		public override void Print(TextWriter _out, String _varName, int _level)
		{
			// Writes the name and opening brace at _level and each set field at _level + 1. Null
			// fields are left out, so missing fields leave no trace in the printout.
			Indent (_out, _level);
			_out.WriteLine (_varName + " {");
			if (latitude != null) {
				latitude.Print (_out, "latitude", _level + 1);
			}
			if (longitude != null) {
				longitude.Print (_out, "longitude", _level + 1);
			}
			if (positionConfidenceEllipse != null) {
				positionConfidenceEllipse.Print (_out, "positionConfidenceEllipse", _level + 1);
			}
			if (altitude != null) {
				altitude.Print (_out, "altitude", _level + 1);
			}
			Indent (_out, _level);
			_out.WriteLine ("}");
		}

		/// <summary>
		/// The four fields are public and every codec requires all of them. Each decoder either
		/// fills all four or throws.
		/// </summary>
		public Latitude latitude;
		public Longitude longitude;
		public PosConfidenceEllipse positionConfidenceEllipse;
		public Altitude altitude;
	} /* ReferencePosition */

} /* end namespace braroro.elvovia.its.etsi.ts */
