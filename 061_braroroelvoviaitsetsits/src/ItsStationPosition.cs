/*
 * Defines one ASN.1 SEQUENCE with a required stationID, three optional members (laneID, nodeXY,
 * timeReference) and an extension holder (extElem1), and converts it to and from BER, PER, JSON
 * and XML/XER. Each decoder first calls Init to clear every field and then fills the members in
 * declaration order; each encoder reads the same public fields. A missing stationID is rejected by
 * the BER, PER, JSON and XML decoders and by the JSON and PER encoders. Unknown or extra content
 * is kept in extElem1 and not discarded, so equality, hashing and re-encoding carry it along. Most
 * codecs report each member to buffer.Context.EventDispatcher through StartElement/EndElement
 * pairs.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{

public class ItsStationPosition : Asn1Seq , Asn1XerDecodeMethod
{

	/// <summary>
	/// Clears all five fields, so only stationID needs to be set before the object can be encoded.
	/// </summary>
	public ItsStationPosition() {
		Init();
	}

	/// <summary>
	/// Takes already-built member objects and stores the references as given; any of the three
	/// optional members may be null, which marks it absent in every encoder.
	/// </summary>
	public ItsStationPosition(StationID stationID_, LaneID laneID_, NodeOffsetPointXY nodeXY_, 
		TimeReference timeReference_) {
		stationID = stationID_;
		laneID = laneID_;
		nodeXY = nodeXY_;
		timeReference = timeReference_;
	}

	/// <summary>
	/// Sets only the required member; the optional members and extElem1 keep their default null, so
	/// they count as absent.
	/// </summary>
	public ItsStationPosition(StationID stationID_) {
		stationID = stationID_;
		}

	/// <summary>
	/// Wraps each raw number in its member type; nodeXY has no numeric form and is stored as
	/// passed.
	/// </summary>
	public ItsStationPosition(long stationID_, long laneID_, NodeOffsetPointXY nodeXY_, long 
		timeReference_) {
		stationID = new StationID(stationID_);
		laneID = new LaneID(laneID_);
		nodeXY = nodeXY_;
		timeReference = new TimeReference(timeReference_);
	}

	public ItsStationPosition(long stationID_) {
		stationID = new StationID(stationID_);
		}

	/// <summary>
	/// Required member: every decoder either sets it or throws.
	/// </summary>
	public StationID stationID;
	public LaneID laneID;
	public NodeOffsetPointXY nodeXY;
	public TimeReference timeReference;
	/// <summary>
	/// Holds extension content that none of the named members matched; it is filled by the
	/// decoders, never by the constructors.
	/// </summary>
	public Asn1OpenExt extElem1;

	public String AsnTypeName {
		get { return "ItsStationPosition"; }
	}

	/// <summary>
	/// Runs once before the type is first used and passes two values from _AddGrpCValues to static
	/// setters on Asn1Type.
	/// </summary>
	static ItsStationPosition() {
		Asn1Type._SetKey2(_AddGrpCValues._rtkey);
		Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
	}

	public void Init()
	{
		stationID = null;
		laneID = null;
		nodeXY = null;
		timeReference = null;
		extElem1 = null;
	}

	/// <summary>
	/// Compares member by member, treating two nulls as equal and a null against a non-null as
	/// unequal; extElem1 takes part, so two values that differ only in extension content are
	/// unequal.
	/// </summary>
	public override bool Equals(Object obj)
	{
		if (this == obj)
		  return true;
		if (!(obj is ItsStationPosition))
		  return false;
		ItsStationPosition lObj = (ItsStationPosition)obj;

		if (stationID == null) {
			if (lObj.stationID != null)
				return false;
		}
		else
			if (!stationID.Equals(lObj.stationID))
				return false;
		if (laneID == null) {
			if (lObj.laneID != null)
				return false;
		}
		else
			if (!laneID.Equals(lObj.laneID))
				return false;
		if (nodeXY == null) {
			if (lObj.nodeXY != null)
				return false;
		}
		else
			if (!nodeXY.Equals(lObj.nodeXY))
				return false;
		if (timeReference == null) {
			if (lObj.timeReference != null)
				return false;
		}
		else
			if (!timeReference.Equals(lObj.timeReference))
				return false;
		if (extElem1 == null) {
			if (lObj.extElem1 != null)
				return false;
		}
		else
			if (!extElem1.Equals(lObj.extElem1))
				return false;
		return true;
	}

	/// <summary>
	/// Folds each non-null member into a running value with the factor 31, in the same member order
	/// that Equals uses. For example, with only stationID set and a member hash h, the result is
	/// 31*1 + h = 31 + h. Null members are skipped rather than hashed.
	/// </summary>
	public override int GetHashCode()
	{
		int result = 1;
		if (stationID != null)
			result = 31 * result + stationID.GetHashCode();
		if (laneID != null)
			result = 31 * result + laneID.GetHashCode();
		if (nodeXY != null)
			result = 31 * result + nodeXY.GetHashCode();
		if (timeReference != null)
			result = 31 * result + timeReference.GetHashCode();
		if (extElem1 != null)
			result = 31 * result + extElem1.GetHashCode();
		return result;
	}

	/// <summary>
	/// Counts the four named members plus extElem1, matching the indexes 0 to 4 used by the two
	/// accessors below.
	/// </summary>
	public override int GetElementCount()
	{
		return 5;
	}

	public override Object GetElementValue(int index)
	{
		switch(index) {
			case 0: return stationID;
			case 1: return laneID;
			case 2: return nodeXY;
			case 3: return timeReference;
			case 4: return extElem1;
			default: return null;
		}
	}


	/// <summary>
	/// Index 4 is extElem1, which has no member name, so it returns null just like an out-of-range
	/// index.
	/// </summary>
	public override String GetElementName(int index)
	{
		switch(index) {
			case 0: return "stationID";
			case 1: return "laneID";
			case 2: return "nodeXY";
			case 3: return "timeReference";
			case 4: return null;
			default: return null;
		}
	}

	/// <summary>
	/// With explicit tagging it first matches the universal SEQUENCE tag and uses the length read
	/// there; otherwise it uses the caller's implicit length. The context then limits component
	/// matching to that length.
	/// </summary>
	public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
		int implicitLength)
	{
		int len = explicitTagging ? 
			Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : 
			implicitLength;

		Init();
		Asn1BerDecodeContext context = 
			new Asn1BerDecodeContext(buffer, len);
		IntHolder components_left = new IntHolder();
		// stationID must appear first under context tag [0] in primitive form; if it is absent,
		// decoding stops with an exception.
		if (context.MatchElemTag(0x80, 0+0, 0, components_left, true)) {
			int valueLength = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("stationID", -1);
			stationID = new StationID();
			stationID.Decode(buffer, false, components_left.mValue);
			buffer.Context.EventDispatcher.EndElement("stationID", -1);
			// The bytes the member decoder consumed must equal the length given in its tag, unless
			// that length is indefinite.
			if ((buffer.ByteCount-valueLength != components_left.mValue) && 
			    (components_left.mValue != Asn1Const.ASN1_INDEFINITE_LENGTH))
			        throw new Asn1InvalidLengthException();
		}
		else
			throw new Asn1MissingRequiredException(buffer);
		if (context.MatchElemTag(0x80, 0+0, 1, components_left, true)) {
			int valueLength = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("laneID", -1);
			laneID = new LaneID();
			laneID.Decode(buffer, false, components_left.mValue);
			buffer.Context.EventDispatcher.EndElement("laneID", -1);
			if ((buffer.ByteCount-valueLength != components_left.mValue) && 
			    (components_left.mValue != Asn1Const.ASN1_INDEFINITE_LENGTH))
			        throw new Asn1InvalidLengthException();
		} else
			laneID = null;
		// nodeXY is the only member tagged constructed (0x80+0x20), because its inner value keeps
		// its own tag and is decoded with explicit tagging. An indefinite-length wrapper therefore
		// needs its own end-of-contents marker.
		if (context.MatchElemTag(0x80+0x20, 0+0, 2, components_left, true)) {
			int valueLength = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
			nodeXY = new NodeOffsetPointXY();
			nodeXY.Decode(buffer, true, components_left.mValue);
			buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
			if ((buffer.ByteCount-valueLength != components_left.mValue) && 
			    (components_left.mValue != Asn1Const.ASN1_INDEFINITE_LENGTH))
			        throw new Asn1InvalidLengthException();
			// match END_OF_CONTENT for indefinite endoding
			if (components_left.mValue == Asn1Const.ASN1_INDEFINITE_LENGTH)
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		} else
			nodeXY = null;
		if (context.MatchElemTag(0x80+0, 0+0, 3, components_left, true)) {
			int valueLength = buffer.ByteCount;
			buffer.Context.EventDispatcher.StartElement("timeReference", -1);
			timeReference = new TimeReference();
			timeReference.Decode(buffer, false, components_left.mValue);
			buffer.Context.EventDispatcher.EndElement("timeReference", -1);
			if ((buffer.ByteCount-valueLength != components_left.mValue) && 
			    (components_left.mValue != Asn1Const.ASN1_INDEFINITE_LENGTH))
			        throw new Asn1InvalidLengthException();
		} else
			timeReference = null;
		// Any bytes still left inside the sequence after the four known members are read as
		// unknown extension components and kept in extElem1.
		if (!context.Expired()) {
			extElem1 = new Asn1OpenExt();
			while (!context.Expired()) 
				extElem1.DecodeEventComponent(buffer);
		} else extElem1 = null;

		// match END_OF_CONTENT for indefinite endoding
		if (explicitTagging && (len == Asn1Const.ASN1_INDEFINITE_LENGTH))
			Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
	}

	/// <summary>
	/// Writes components from last to first, and each tag and length after its value, so the buffer
	/// builds the output from its end toward its start. The returned total counts every byte
	/// written, including the SEQUENCE header when one is added.
	/// </summary>
	public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int totalLength = 0;
		int valueLength;
		if (extElem1 != null) {
			buffer.Context.EventDispatcher.StartElement("extElem1", -1);
			valueLength = extElem1.Encode(buffer, false);
			totalLength += valueLength;
			buffer.Context.EventDispatcher.EndElement("extElem1", -1);
		}

		if (timeReference != null) {
			buffer.Context.EventDispatcher.StartElement("timeReference", -1);
			valueLength = timeReference.Encode(buffer, false);
			totalLength += buffer.EncodeTagAndLength(0x80+0, 0+0, 3, valueLength);
			totalLength += valueLength;
			buffer.Context.EventDispatcher.EndElement("timeReference", -1);
		}

		if (nodeXY != null) {
			buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
			valueLength = nodeXY.Encode(buffer, true);
			totalLength += buffer.EncodeTagAndLength(0x80+0x20, 0+0, 2, valueLength);
			totalLength += valueLength;
			buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
		}

		if (laneID != null) {
			buffer.Context.EventDispatcher.StartElement("laneID", -1);
			valueLength = laneID.Encode(buffer, false);
			totalLength += buffer.EncodeTagAndLength(0x80+0, 0+0, 1, valueLength);
			totalLength += valueLength;
			buffer.Context.EventDispatcher.EndElement("laneID", -1);
		}

		// stationID is required, so it is encoded without a null check and ends up as the first
		// component of the output.
		buffer.Context.EventDispatcher.StartElement("stationID", -1);
		valueLength = stationID.Encode(buffer, false);
		totalLength += buffer.EncodeTagAndLength(0x80+0, 0+0, 0, valueLength);
		totalLength += valueLength;
		buffer.Context.EventDispatcher.EndElement("stationID", -1);

		//write tag: [UNIVERSAL 16]
		if (explicitTagging)
			totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
		return totalLength;
	}

	public override void Decode(Asn1JsonDecodeBuffer buffer)
	{
		Init();

		// One flag per named member, in declaration order, so that a key repeated inside the same
		// JSON object raises a duplicate error.
		bool[] seqFlags = new bool[4];
		buffer.ReadCharacter('{');
		if (buffer.NextCharacterIsNot('}')) {
			while(true) {
				String name = buffer.ReadString();
				buffer.ReadCharacter(':');

				if (name.Equals("stationID")) {
					if (seqFlags[0])
						throw new Asn1SetDuplicateException("stationID");
					seqFlags[0] = true;
					stationID = new StationID();
					stationID.Decode(buffer);
				}
				else	 if (name.Equals("laneID")) {
					if (seqFlags[1])
						throw new Asn1SetDuplicateException("laneID");
					seqFlags[1] = true;
					// A JSON null for an optional member is consumed and leaves the field null,
					// exactly as if the key were absent.
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						laneID = new LaneID();
						laneID.Decode(buffer);
					}
				}
				else	 if (name.Equals("nodeXY")) {
					if (seqFlags[2])
						throw new Asn1SetDuplicateException("nodeXY");
					seqFlags[2] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						nodeXY = new NodeOffsetPointXY();
						nodeXY.Decode(buffer);
					}
				}
				else	 if (name.Equals("timeReference")) {
					if (seqFlags[3])
						throw new Asn1SetDuplicateException("timeReference");
					seqFlags[3] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					}
					else {
						timeReference = new TimeReference();
						timeReference.Decode(buffer);
					}
				}
				else	{ // possible extension
					// Any key not known to this type is passed to extElem1 together with its name,
					// instead of causing an error.
					if (extElem1 == null) 
						extElem1 = new Asn1OpenExt();
					extElem1.DecodeExtension(buffer, name);
				}

				if (!buffer.NextCharacterIs(','))
					break;
				buffer.ReadCharacter(',');
			}
		}
		buffer.ReadCharacter('}');
		// This check runs after the closing brace, so an empty object {} or one without stationID
		// fails here.
		if (stationID == null)
			throw new Asn1MissingRequiredException("stationID");
	}

	public override void Encode(Asn1JsonOutputStream outstream)
	{
		outstream.Write('{');
		outstream.IncrLevel();
		outstream.Indent();
		// stationID is always written first, which is why each later member begins with a comma.
		if (stationID == null)
			throw new Asn1MissingRequiredException("stationID");
		outstream.Write('\"');               //description field
		outstream.Write("stationID");		 //name
		outstream.Write("\":");
		stationID.Encode(outstream);
		if (laneID != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');               //description field
			outstream.Write("laneID");		 //name
			outstream.Write("\":");
			laneID.Encode(outstream);
		}
		if (nodeXY != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');               //description field
			outstream.Write("nodeXY");		 //name
			outstream.Write("\":");
			nodeXY.Encode(outstream);
		}
		if (timeReference != null) {
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');               //description field
			outstream.Write("timeReference");		 //name
			outstream.Write("\":");
			timeReference.Encode(outstream);
		}
		if (extElem1 != null) {
			outstream.Write(',');
			outstream.Indent();
			extElem1.Encode(outstream, false);
		}
		outstream.DecrLevel();
		outstream.Indent();
		outstream.Write('}');
	}

	public override void Decode(Asn1PerDecodeBuffer buffer)
	{
		Init();

		// The preamble is one extension bit followed by one presence bit per optional member, in
		// declaration order; these four bits must match the order that the PER encoder writes.
		bool extbit = buffer.DecodeBit("extbit");
		bool laneIDPresent = buffer.DecodeBit("laneIDPresent");
		bool nodeXYPresent = buffer.DecodeBit("nodeXYPresent");
		bool timeReferencePresent = buffer.DecodeBit("timeReferencePresent");
		buffer.Context.EventDispatcher.StartElement("stationID", -1);
		stationID = new StationID();
		stationID.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("stationID", -1);

		if (laneIDPresent) {
			buffer.Context.EventDispatcher.StartElement("laneID", -1);
			laneID = new LaneID();
			laneID.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("laneID", -1);
		} else
			laneID = null;

		if (nodeXYPresent) {
			buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
			nodeXY = new NodeOffsetPointXY();
			nodeXY.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
		} else
			nodeXY = null;

		if (timeReferencePresent) {
			buffer.Context.EventDispatcher.StartElement("timeReference", -1);
			timeReference = new TimeReference();
			timeReference.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("timeReference", -1);
		} else
			timeReference = null;

		// The extension part is a small-length count, then one bit per extension slot, then an
		// open type for each slot whose bit is set. Slots whose bit is clear are stored as null,
		// so the indexes stay aligned with the bit positions. For example, bits 1,0,1 decode slot
		// 0, set slot 1 to null and decode slot 2.
		if (extbit) {
			// decode extension bit field
			int numExtBits = buffer.DecodeSmallLength();
			int extBitsCnt = 0;
			int extElemStartBitOffset = 0;
			extElemStartBitOffset = buffer.BitOffset;
			bool[] extbits = new bool[numExtBits];
			while (extBitsCnt < numExtBits) 
				extbits[extBitsCnt++] = buffer.DecodeBit("unknown");
			extBitsCnt = 0;
			if (extBitsCnt < numExtBits) {
				extElem1 = new Asn1OpenExt();
				for (int i = 0; extBitsCnt < numExtBits; extBitsCnt++)
					if (extbits[extBitsCnt]) {
						buffer.Context.EventDispatcher.StartElement("...", -1);
						extElem1.DecodeOpenType(buffer, true, i++);
						buffer.Context.EventDispatcher.EndElement("...", -1);
					}
			else
				extElem1.SetOpenType(null, i++);
		}

		// Aligns the buffer to a byte boundary once the extension open types have been read.
		buffer.ByteAlign();
		} // if (extBit1...
	}

	public override void Encode(Asn1PerEncodeBuffer buffer)
	{
		// The extension bit is set only when extElem1 exists and holds at least one entry; an
		// empty holder is encoded as no extensions.
		bool extElem1Present = 
			((extElem1 != null) && (extElem1.mValue.Count != 0));
		buffer.EncodeBit(extElem1Present, "extbit");
		buffer.EncodeBit(laneID != null);
		buffer.EncodeBit(nodeXY != null);
		buffer.EncodeBit(timeReference != null);
		if (stationID != null) {
			buffer.Context.EventDispatcher.StartElement("stationID", -1);
			stationID.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("stationID", -1);
		}
		else
			throw new Asn1MissingRequiredException("stationID");

		if (laneID != null) {
			buffer.Context.EventDispatcher.StartElement("laneID", -1);
			laneID.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("laneID", -1);
		}

		if (nodeXY != null) {
			buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
			nodeXY.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
		}

		if (timeReference != null) {
			buffer.Context.EventDispatcher.StartElement("timeReference", -1);
			timeReference.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("timeReference", -1);
		}

		if (extElem1Present) {
			// encode extension bit field
			int numExtBits = 0;
			if (extElem1 != null)
				numExtBits += extElem1.mValue.Count;
			// Writes the slot count and bitmap before the open types, the same order in which the
			// PER decoder reads them.
			buffer.EncodeSmallLength(numExtBits);
			if ((extElem1 != null) && (extElem1.mValue.Count > 0))
				extElem1.EncodeExtBits(buffer);

			// encode extension group(s)
			if ((extElem1 != null) && (extElem1.mValue.Count > 0))
				extElem1.Encode(buffer);
		}
	}

	/// <summary>
	/// Moves to the first node, requires it to be a start tag, and then decodes it as a standalone
	/// element.
	/// </summary>
	public void DecodeDocument(XmlReader reader)
	{
		reader.Read();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		Decode(reader, false);  
	}
	/// <summary>
	/// When asGroup is true the reader is already on the first child; otherwise it is on this
	/// type's own start tag, which is stepped past first. An empty element that is not a group
	/// contains no stationID and throws.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup)
	{
		Init();

		if (!reader.IsEmptyElement || asGroup) {
			String name = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element 
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
			}

			// match mandatory child elements
			if (reader.NodeType == XmlNodeType.Element) {
				// Anything other than stationID as the first child is rejected.
				name = reader.LocalName;
				if (name.Equals("stationID")) {
					stationID = new StationID();
					stationID.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element 
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
			else // throw exception if unexpected tag
				throw new Asn1XmlUnexpElemExc(name);
			}
		else // element not found, throw exception if required
			throw new Asn1MissingRequiredException("stationID");
			// match optional child elements
			if (reader.NodeType == XmlNodeType.Element) {
				name = reader.LocalName;
				if (name.Equals("laneID")) {
					laneID = new LaneID();
					laneID.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element 
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");

					if (reader.NodeType == XmlNodeType.Element)
						name = reader.LocalName;
				}

				// Each optional child is matched only in schema order; name is updated only when
				// the reader stands on a new element. If the reader has reached the end tag, name
				// keeps its last value, and that value cannot match the checks that follow.
				if (name.Equals("nodeXY")) {
					nodeXY = new NodeOffsetPointXY();
					nodeXY.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element 
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");

					if (reader.NodeType == XmlNodeType.Element)
						name = reader.LocalName;
				}

				if (name.Equals("timeReference")) {
					timeReference = new TimeReference();
					timeReference.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element 
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");

					if (reader.NodeType == XmlNodeType.Element)
						name = reader.LocalName;
				}
			}

			// decode possible element extensions
			int empty_elems = 0;
			// Each remaining child element is captured whole as character data and stored in the
			// next extElem1 slot, numbered 0, 1, 2, and so on.
			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType data = new Asn1OpenType();
				data.SetCharData(Asn1XmlUtil.CaptureElement(reader,false,false), 3); 
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element 
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(data, empty_elems);
				empty_elems++;
			}

			// Outside group mode an element left over at this point is an error; otherwise Read
			// consumes this type's closing tag.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}
		else // element not found, throw exception if required
			throw new Asn1MissingRequiredException("stationID");
	}

	/// <summary>
	/// A null element name falls back to the type name; members are written in declaration order,
	/// and absent optional members are left out.
	/// </summary>
	public override void Encode(Asn1XerEncoder buffer, String elemName)
	{
		if (elemName == null)
			elemName = "ItsStationPosition";

		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();

		buffer.Context.EventDispatcher.StartElement("stationID", -1);
		stationID.Encode(buffer, "stationID");
		buffer.Context.EventDispatcher.EndElement("stationID", -1);

		if (laneID != null) {
			buffer.Context.EventDispatcher.StartElement("laneID", -1);
			laneID.Encode(buffer, "laneID");
			buffer.Context.EventDispatcher.EndElement("laneID", -1);
		}

		if (nodeXY != null) {
			buffer.Context.EventDispatcher.StartElement("nodeXY", -1);
			nodeXY.Encode(buffer, "nodeXY");
			buffer.Context.EventDispatcher.EndElement("nodeXY", -1);
		}

		if (timeReference != null) {
			buffer.Context.EventDispatcher.StartElement("timeReference", -1);
			timeReference.Encode(buffer, "timeReference");
			buffer.Context.EventDispatcher.EndElement("timeReference", -1);
		}

		if (extElem1 != null) 
			extElem1.Encode(buffer);
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Nested members are printed one level deeper; the extension label gets the holder's type name
	/// in parentheses only when that name is non-empty.
	/// </summary>
	public override void Print(TextWriter _out, String _varName, int _level)
	{
		Indent(_out, _level);
		_out.WriteLine(_varName + " {");

		if (stationID != null)
			stationID.Print(_out, "stationID", _level+1);
		if (laneID != null)
			laneID.Print(_out, "laneID", _level+1);
		if (nodeXY != null)
			nodeXY.Print(_out, "nodeXY", _level+1);
		if (timeReference != null)
			timeReference.Print(_out, "timeReference", _level+1);
		if (extElem1  != null) {
			String typeName = extElem1.AsnTypeName;
			if ((typeName != null) && (!typeName.Equals("")))
				typeName = " (" + typeName + ")";
			else
				typeName = "";
			extElem1.Print(_out, "extElem1" + typeName, _level+1);
		}
		Indent(_out, _level);
		_out.WriteLine("}");
	}

} // ItsStationPosition
}
