/*
 * Holds one ASN.1 SEQUENCE value made of a reference position, three optional reference details, a
 * required parts component and a holder for unknown extension components. It converts that value
 * to and from BER, JSON, PER and XER, and it also supports equality, hashing, indexed element
 * access and a debug printout. Every decoder first calls Init to clear all six fields, then fills
 * them in the fixed component order. The BER, PER and XER paths wrap each component in
 * StartElement and EndElement events on the buffer's event dispatcher. referencePosition and parts
 * are required: decoders throw when they are absent, and encoders expect both to be set.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;

public class GeographicLocationContainer : Asn1Seq, Asn1XerDecodeMethod {

	/* Asn1XerTrait */
	public String AsnTypeName { get {  return "GeographicLocationContainer"; }}


	/// <summary>
	/// Runs once, before the first use of the type, and passes two values from _IVIValues to
	/// _SetKey2 and _SetLicLocation.
	/// </summary>
	static GeographicLocationContainer ()
	{
		_SetKey2 (_IVIValues._rtkey);
		_SetLicLocation (_IVIValues._licLocation);
	}

	/* Constructors */

	public GeographicLocationContainer ()
	{
	  // Starts with every component null, so callers must set referencePosition and parts before
	  // encoding.
	  Init ();
	}

	/// <summary>
	/// Stores the given references as they are; extElem1 keeps its default of null.
	/// </summary>
	public GeographicLocationContainer
		(ReferencePosition referencePosition_,
		 TimestampIts referencePositionTime_,
		 Heading referencePositionHeading_,
		 Speed referencePositionSpeed_,
		 GeographicLocationContainer_parts parts_)
	{
	  referencePosition = referencePosition_;
	  referencePositionTime = referencePositionTime_;
	  referencePositionHeading = referencePositionHeading_;
	  referencePositionSpeed = referencePositionSpeed_;
	  parts = parts_;
	}

	/// <summary>
	/// Sets only the two required components and leaves the three optional ones null.
	/// </summary>
	public GeographicLocationContainer
		(ReferencePosition referencePosition_,
		 GeographicLocationContainer_parts parts_)
	{
	  referencePosition = referencePosition_;
	  parts = parts_;
	}

	/// <summary>
	/// Same as the full constructor, but wraps the raw long in a new TimestampIts.
	/// </summary>
	public GeographicLocationContainer
		(ReferencePosition referencePosition_,
		 long referencePositionTime_,
		 Heading referencePositionHeading_,
		 Speed referencePositionSpeed_,
		 GeographicLocationContainer_parts parts_)
	{
	  referencePosition = referencePosition_;
	  referencePositionTime = new TimestampIts (referencePositionTime_);
	  referencePositionHeading = referencePositionHeading_;
	  referencePositionSpeed = referencePositionSpeed_;
	  parts = parts_;
	}

  /// <summary>
  /// Every decoder calls this first so that a reused instance keeps no optional value or extension
  /// from an earlier decode.
  /// </summary>
  public void Init () {
    referencePosition = null;
    referencePositionTime = null;
    referencePositionHeading = null;
    referencePositionSpeed = null;
    parts = null;
    extElem1 = null;
  }

	/// <summary>
	/// Compares the six fields in order, with a null-aware check on each: two nulls match, one null
	/// against a non-null does not, and otherwise the field's own Equals decides.
	/// </summary>
	public override bool Equals (object obj)
		{
		if (this == obj) return true;
		if (!(obj is GeographicLocationContainer)) return false;
		GeographicLocationContainer otherVal = (GeographicLocationContainer)obj;
		if (referencePosition == null)
		{
			if (otherVal.referencePosition != null) return false;
		} 
		else if (!referencePosition.Equals (otherVal.referencePosition))
			return false;
		if (referencePositionTime == null)
		{
			if (otherVal.referencePositionTime != null) return false;
		} 
		else if (!referencePositionTime.Equals (otherVal.referencePositionTime))
			return false;
		if (referencePositionHeading == null)
		{
			if (otherVal.referencePositionHeading != null) return false;
		} 
		else if (!referencePositionHeading.Equals (otherVal.referencePositionHeading))
			return false;
		if (referencePositionSpeed == null)
		{
			if (otherVal.referencePositionSpeed != null) return false;
		} 
		else if (!referencePositionSpeed.Equals (otherVal.referencePositionSpeed))
			return false;
		if (parts == null)
		{
			if (otherVal.parts != null) return false;
		} 
		else if (!parts.Equals (otherVal.parts))
			return false;
		if (extElem1 == null)
		{
			if (otherVal.extElem1 != null) return false;
		} 
		else if (!extElem1.Equals (otherVal.extElem1))
			return false;
		return true;
		}

		/// <summary>
		/// Folds each non-null field into the result with a multiplier of 31 and skips null fields
		/// entirely; for example, with only referencePosition set to hash h, the result is 31*1+h.
		/// Objects that are equal share the same null pattern, so they also get equal hashes.
		/// </summary>
		public override int GetHashCode ()
		{
			int result = 1;
			if (referencePosition != null)
				result = 31 * result + referencePosition.GetHashCode ();
			if (referencePositionTime != null)
				result = 31 * result + referencePositionTime.GetHashCode ();
			if (referencePositionHeading != null)
				result = 31 * result + referencePositionHeading.GetHashCode ();
			if (referencePositionSpeed != null)
				result = 31 * result + referencePositionSpeed.GetHashCode ();
			if (parts != null)
				result = 31 * result + parts.GetHashCode ();
			if (extElem1 != null)
				result = 31 * result + extElem1.GetHashCode ();
			return result;
		}

	/// <summary>
	/// Counts extElem1 as well as the five named components.
	/// </summary>
	public override int GetElementCount()
	{
    return 6;
	}

	/// <summary>
	/// Index order follows the declaration order; an index outside 0 to 5 yields null.
	/// </summary>
	public override Object GetElementValue(int index)
	{
		switch (index) {
			case 0: return referencePosition;
			case 1: return referencePositionTime;
			case 2: return referencePositionHeading;
			case 3: return referencePositionSpeed;
			case 4: return parts;
			case 5: return extElem1;
		}
		return null;
	}

	/// <summary>
	/// Index 5, the extension holder, has no name and returns null, the same as an out-of-range
	/// index.
	/// </summary>
	public override String GetElementName(int index)
	{
		switch (index) {
			case 0: return "referencePosition";
			case 1: return "referencePositionTime";
			case 2: return "referencePositionHeading";
			case 3: return "referencePositionSpeed";
			case 4: return "parts";
			case 5: break;
		}
		return null;
	}

	/* BER Decode */
	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging the outer SEQUENCE tag is matched here and its length is used;
		// otherwise the caller supplies the length.
		int
		seqLen = explicitTagging? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
		Init ();
		// The context limits the element matches below to the seqLen bytes of this sequence.
		Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, seqLen);
		IntHolder len = new IntHolder ();

		// referencePosition must carry context tag 0 in constructed form; if it is not found,
		// decoding fails as a missing required component.
		if (context.MatchElemTag (Asn1Tag.CONTEXT,
			Asn1Tag.CONSTRUCTED, 0, len, true))
		{
			// Records the byte count so the code can check that the component consumed exactly the
			// length its tag stated.
			int savePos1 = buffer.ByteCount;
		buffer . Context.EventDispatcher.StartElement ("referencePosition", -1);
      referencePosition = new ReferencePosition ();
      referencePosition.Decode (buffer, false, len.mValue);
		buffer . Context.EventDispatcher.EndElement ("referencePosition", -1);
      // The length check is skipped when len holds -9999; in that case an EOC tag is matched after
      // the component.
      if (buffer.ByteCount - savePos1 != len.mValue && len.mValue != -9999) throw new Asn1InvalidLengthException (); 
    if (len.mValue == -9999) MatchTag (buffer, Asn1Tag.EOC);
		} else {
			throw new Asn1MissingRequiredException (buffer);
		}

		// Optional component with no else branch: when the tag is absent, the field stays null
		// from Init.
		if (context.MatchElemTag (Asn1Tag.CONTEXT,
			Asn1Tag.UNIVERSAL, 1, len, true))
		{
			int savePos2 = buffer.ByteCount;
		buffer . Context.EventDispatcher.StartElement ("referencePositionTime", -1);
      referencePositionTime = new TimestampIts ();
      referencePositionTime.Decode (buffer, false, len.mValue);
		buffer . Context.EventDispatcher.EndElement ("referencePositionTime", -1);
      if (buffer.ByteCount - savePos2 != len.mValue && len.mValue != -9999) throw new Asn1InvalidLengthException (); 
		}

		if (context.MatchElemTag (Asn1Tag.CONTEXT,
			Asn1Tag.CONSTRUCTED, 2, len, true))
		{
			int savePos3 = buffer.ByteCount;
		buffer . Context.EventDispatcher.StartElement ("referencePositionHeading", -1);
      referencePositionHeading = new Heading ();
      referencePositionHeading.Decode (buffer, false, len.mValue);
		buffer . Context.EventDispatcher.EndElement ("referencePositionHeading", -1);
      if (buffer.ByteCount - savePos3 != len.mValue && len.mValue != -9999) throw new Asn1InvalidLengthException (); 
    if (len.mValue == -9999) MatchTag (buffer, Asn1Tag.EOC);
		}

		if (context.MatchElemTag (Asn1Tag.CONTEXT,
			Asn1Tag.CONSTRUCTED, 3, len, true))
		{
			int savePos4 = buffer.ByteCount;
		buffer . Context.EventDispatcher.StartElement ("referencePositionSpeed", -1);
      referencePositionSpeed = new Speed ();
      referencePositionSpeed.Decode (buffer, false, len.mValue);
		buffer . Context.EventDispatcher.EndElement ("referencePositionSpeed", -1);
      if (buffer.ByteCount - savePos4 != len.mValue && len.mValue != -9999) throw new Asn1InvalidLengthException (); 
    if (len.mValue == -9999) MatchTag (buffer, Asn1Tag.EOC);
		}

		// parts, context tag 4, is required, just like referencePosition.
		if (context.MatchElemTag (Asn1Tag.CONTEXT,
			Asn1Tag.CONSTRUCTED, 4, len, true))
		{
			int savePos5 = buffer.ByteCount;
		buffer . Context.EventDispatcher.StartElement ("parts", -1);
      parts = new GeographicLocationContainer_parts ();
      parts.Decode (buffer, false, len.mValue);
		buffer . Context.EventDispatcher.EndElement ("parts", -1);
      if (buffer.ByteCount - savePos5 != len.mValue && len.mValue != -9999) throw new Asn1InvalidLengthException (); 
    if (len.mValue == -9999) MatchTag (buffer, Asn1Tag.EOC);
		} else {
			throw new Asn1MissingRequiredException (buffer);
		}

		// Any bytes left in the sequence after the known components are read as extension
		// components into a new Asn1OpenExt. When none remain, extElem1 is null.
		if (!context.Expired ()) {
      extElem1 = new Asn1OpenExt ();
			while (!context.Expired ()) {
				extElem1.DecodeEventComponent (buffer);
			}
		}
		else extElem1 = null;

		// An outer sequence with the -9999 length needs its own closing EOC tag.
		if (explicitTagging && seqLen == -9999) MatchTag (buffer, Asn1Tag.EOC);
  }



	/* BER Encode */

	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		// Components are written from last to first. Each tag and length is written after its
		// content, so the content length is already known at that point.
		int totalLen = 0;
		int len;
	if (extElem1 != null) {
		buffer . Context.EventDispatcher.StartElement ("extElem1", -1);
		totalLen += len = extElem1.Encode (buffer, false);
		buffer . Context.EventDispatcher.EndElement ("extElem1", -1);
	}

	buffer . Context.EventDispatcher.StartElement ("parts", -1);
	// parts and referencePosition are encoded with no null test, so both must be set before this
	// call.
	len = parts.Encode (buffer, false);
	// The returned total counts the tag and length header as well as the content length added on
	// the next line.
	totalLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 4, len);
	totalLen += len;
	buffer . Context.EventDispatcher.EndElement ("parts", -1);
	if (referencePositionSpeed != null) {
		buffer . Context.EventDispatcher.StartElement ("referencePositionSpeed", -1);
		len = referencePositionSpeed.Encode (buffer, false);
		totalLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 3, len);
		totalLen += len;
		buffer . Context.EventDispatcher.EndElement ("referencePositionSpeed", -1);
	}

	if (referencePositionHeading != null) {
		buffer . Context.EventDispatcher.StartElement ("referencePositionHeading", -1);
		len = referencePositionHeading.Encode (buffer, false);
		totalLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 2, len);
		totalLen += len;
		buffer . Context.EventDispatcher.EndElement ("referencePositionHeading", -1);
	}

	if (referencePositionTime != null) {
		buffer . Context.EventDispatcher.StartElement ("referencePositionTime", -1);
		len = referencePositionTime.Encode (buffer, false);
		// referencePositionTime is written with context tag 1 and the UNIVERSAL form flag,
		// matching the flag its decoder expects.
		totalLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.UNIVERSAL, 1, len);
		totalLen += len;
		buffer . Context.EventDispatcher.EndElement ("referencePositionTime", -1);
	}

	buffer . Context.EventDispatcher.StartElement ("referencePosition", -1);
	len = referencePosition.Encode (buffer, false);
	totalLen += buffer.EncodeTagAndLength (Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0, len);
	totalLen += len;
	buffer . Context.EventDispatcher.EndElement ("referencePosition", -1);
		// The outer SEQUENCE header covers all the component bytes. For example, components
		// totalling 30 bytes plus a 2-byte header make 32.
		if (explicitTagging)
		{
			totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
		}
		// The returned length includes every header written by this call.
		return totalLen;
	}

	/* JSON Decode */
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		Init ();

		// One flag for each known member, so a repeated member name throws instead of silently
		// overwriting the earlier value.
		bool[] bitSetDecoded = new bool[5];
		buffer.ReadCharacter ('{');
		// An empty object skips the loop and then fails the required checks below.
		if (buffer.NextCharacterIsNot ('}'))
		{
			while (true) {
				String name = buffer.ReadString ();

				buffer.ReadCharacter (':');
				if (name.Equals ("referencePosition")) {
					if (bitSetDecoded [0])
						throw new Asn1SetDuplicateException ("referencePosition");
					bitSetDecoded [0] = true;
					referencePosition = new ReferencePosition ();
					referencePosition.Decode (buffer);
				} else if (name.Equals ("referencePositionTime")) {
					if (bitSetDecoded [1])
						throw new Asn1SetDuplicateException ("referencePositionTime");
					bitSetDecoded [1] = true;
					// A JSON null leaves the optional field unset but still marks it as seen, so a
					// second occurrence is still a duplicate.
					if (buffer.NextCharacterIs ('n'))
					buffer.ReadNull();
					else
					{
					referencePositionTime = new TimestampIts ();
					referencePositionTime.Decode (buffer);
					}
				} else if (name.Equals ("referencePositionHeading")) {
					if (bitSetDecoded [2])
						throw new Asn1SetDuplicateException ("referencePositionHeading");
					bitSetDecoded [2] = true;
					if (buffer.NextCharacterIs ('n'))
					buffer.ReadNull();
					else
					{
					referencePositionHeading = new Heading ();
					referencePositionHeading.Decode (buffer);
					}
				} else if (name.Equals ("referencePositionSpeed")) {
					if (bitSetDecoded [3])
						throw new Asn1SetDuplicateException ("referencePositionSpeed");
					bitSetDecoded [3] = true;
					if (buffer.NextCharacterIs ('n'))
					buffer.ReadNull();
					else
					{
					referencePositionSpeed = new Speed ();
					referencePositionSpeed.Decode (buffer);
					}
				} else if (name.Equals ("parts")) {
					if (bitSetDecoded [4])
						throw new Asn1SetDuplicateException ("parts");
					bitSetDecoded [4] = true;
					parts = new GeographicLocationContainer_parts ();
					parts.Decode (buffer);
				} else {
					// An unknown member name is kept in extElem1 together with its name rather
					// than being rejected.
					if (extElem1 == null) extElem1 = new Asn1OpenExt ();
					extElem1.DecodeExtension (buffer, name);
				}
				// A comma continues with the next member; anything else ends the loop, and the
				// closing brace is read below.
				if (buffer.NextCharacterIs (','))
					buffer.ReadCharacter (',');
				else break;
			}
		}
		buffer.ReadCharacter ('}');

		// Required components are checked only after the whole object has been read, because
		// members may arrive in any order.
		if (referencePosition == null)
			throw new Asn1MissingRequiredException ("referencePosition");
		if (parts == null)
			throw new Asn1MissingRequiredException ("parts");
	}


	/* JSON Encode */
	public override void Encode (Asn1JsonOutputStream outstream)
	{
		// referencePosition is always written first, so it needs no leading comma, and each later
		// member writes its own comma.
		outstream.Write ('{');
		outstream.IncrLevel ();
	outstream.Indent ();
			if (referencePosition == null)
				throw new Asn1MissingRequiredException ("referencePosition");
		outstream.Write ('"');
		outstream.Write ("referencePosition");
		outstream.Write ("\":");
      referencePosition.Encode (outstream);

	// A null optional component is left out of the output rather than written as a JSON null.
	if (referencePositionTime != null) {
			outstream.Write (',');
		outstream.Indent ();
		outstream.Write ('"');
		outstream.Write ("referencePositionTime");
		outstream.Write ("\":");
      referencePositionTime.Encode (outstream);
	}

	if (referencePositionHeading != null) {
			outstream.Write (',');
		outstream.Indent ();
		outstream.Write ('"');
		outstream.Write ("referencePositionHeading");
		outstream.Write ("\":");
      referencePositionHeading.Encode (outstream);
	}

	if (referencePositionSpeed != null) {
			outstream.Write (',');
		outstream.Indent ();
		outstream.Write ('"');
		outstream.Write ("referencePositionSpeed");
		outstream.Write ("\":");
      referencePositionSpeed.Encode (outstream);
	}

		if (parts == null)
			throw new Asn1MissingRequiredException ("parts");
		outstream.Write (',');
		outstream.Indent ();
		outstream.Write ('"');
		outstream.Write ("parts");
		outstream.Write ("\":");
      parts.Encode (outstream);

	// Extension members are written after parts, each preceded by a comma.
	if (extElem1 != null) {
		outstream.Write (',');
		outstream.Indent ();
		extElem1.Encode (outstream, false);
	}
		// Restores the indent level raised at the start before the closing brace is written.
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write ('}');
	}



 /****** PER Decode */
	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		Init ();

		// The preamble order is the extension bit followed by one presence bit for each optional
		// component in field order, and it must match Encode bit for bit.
		bool
		extbit = buffer.DecodeBit ("extbit");
		bool
		referencePositionTimePresent = buffer.DecodeBit ("referencePositionTimePresent");
		bool
		referencePositionHeadingPresent = buffer.DecodeBit ("referencePositionHeadingPresent");
		bool
		referencePositionSpeedPresent = buffer.DecodeBit ("referencePositionSpeedPresent");
		// Required components have no presence bit and are always decoded.
		buffer . Context.EventDispatcher.StartElement ("referencePosition", -1);
      referencePosition = new ReferencePosition ();
      referencePosition.Decode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePosition", -1);
		if (referencePositionTimePresent) {
		buffer . Context.EventDispatcher.StartElement ("referencePositionTime", -1);
      referencePositionTime = new TimestampIts ();
      referencePositionTime.Decode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePositionTime", -1);
		}
		else
		{
			 // Sets the field explicitly to null when its presence bit is clear.
			 referencePositionTime = null;
		}

		if (referencePositionHeadingPresent) {
		buffer . Context.EventDispatcher.StartElement ("referencePositionHeading", -1);
      referencePositionHeading = new Heading ();
      referencePositionHeading.Decode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePositionHeading", -1);
		}
		else
		{
			 referencePositionHeading = null;
		}

		if (referencePositionSpeedPresent) {
		buffer . Context.EventDispatcher.StartElement ("referencePositionSpeed", -1);
      referencePositionSpeed = new Speed ();
      referencePositionSpeed.Decode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePositionSpeed", -1);
		}
		else
		{
			 referencePositionSpeed = null;
		}

		buffer . Context.EventDispatcher.StartElement ("parts", -1);
      parts = new GeographicLocationContainer_parts ();
      parts.Decode (buffer);
		buffer . Context.EventDispatcher.EndElement ("parts", -1);
		// When the extension bit is set, the code reads an extension count, then one presence bit
		// per extension slot, then the contents of each present slot.
		if (extbit)
		{
			int
			extLen = buffer.DecodeSmallLength ();
			int i = 0;
			int bitOffset = buffer.BitOffset;
			bool []
			unknown = new bool [extLen];
			while (i < extLen)
			{
				unknown [i++] = buffer.DecodeBit ("unknown");
			}
			i = 0;
			// With i reset to 0, this branch runs whenever extLen is greater than zero.
			if (i < extLen)
			{
        extElem1 = new Asn1OpenExt ();
				int mapBit= 0;
					for (; i < extLen; i++)
					{
						// An absent slot is stored as null so that mapBit keeps matching the
						// bitmap position. For example, bits true, false, true decode slots 0 and
						// 2 and leave slot 1 null.
						if (unknown [i])
						{
		buffer . Context.EventDispatcher.StartElement ("...", -1);
							 extElem1.DecodeOpenType (buffer, true, mapBit++);
		buffer . Context.EventDispatcher.EndElement ("...", -1);
						}
						else
							 extElem1.SetOpenType (null, mapBit++);
				}
			}
			// Moves to the next byte boundary after the extension contents.
			buffer.ByteAlign ();
		}
	}

	/* PER Encode */
	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		// The extension bit is set only when extElem1 holds at least one entry, so an empty holder
		// encodes the same way as null.
		bool extbit = extElem1 != null && extElem1.mValue.Count != 0;
		buffer.EncodeBit (extbit, "extbit");
		// Presence bits follow the same order in which Decode reads them.
		buffer.EncodeBit (referencePositionTime != null);
		buffer.EncodeBit (referencePositionHeading != null);
		buffer.EncodeBit (referencePositionSpeed != null);
		// referencePosition and parts throw when they are null, because the decoder always expects
		// them.
		if (referencePosition != null)
		{
		buffer . Context.EventDispatcher.StartElement ("referencePosition", -1);
     referencePosition.Encode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePosition", -1);
		}
		else 
		{
		throw new Asn1MissingRequiredException ("referencePosition");
		} 
		if (referencePositionTime != null)
		{
		buffer . Context.EventDispatcher.StartElement ("referencePositionTime", -1);
    referencePositionTime.Encode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePositionTime", -1);
		}
		if (referencePositionHeading != null)
		{
		buffer . Context.EventDispatcher.StartElement ("referencePositionHeading", -1);
    referencePositionHeading.Encode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePositionHeading", -1);
		}
		if (referencePositionSpeed != null)
		{
		buffer . Context.EventDispatcher.StartElement ("referencePositionSpeed", -1);
    referencePositionSpeed.Encode (buffer);
		buffer . Context.EventDispatcher.EndElement ("referencePositionSpeed", -1);
		}
		if (parts != null)
		{
		buffer . Context.EventDispatcher.StartElement ("parts", -1);
    parts.Encode (buffer);
		buffer . Context.EventDispatcher.EndElement ("parts", -1);
		}
		else 
		{
		throw new Asn1MissingRequiredException ("parts");
		} 
		if (extbit)
		{
			// The extension count is the number of entries in extElem1; each entry gets one bitmap
			// bit before the contents are written.
			int extCount = 0;
		 if (extElem1 != null)
		 {
				 extCount += extElem1.mValue.Count;
		 }
			buffer.EncodeSmallLength (extCount);
		 if (extElem1 != null && extElem1.mValue.Count > 0)	 extElem1.EncodeExtBits (buffer);
		 if (extElem1 != null && extElem1.mValue.Count > 0)	 extElem1.Encode (buffer);
    }
	}


	/********* XER Decode Methods */
	public void DecodeDocument (XmlReader reader)
	{
		// Reads the first node, which must be a start tag, and then decodes the wrapper element.
		reader.Read ();
		if (!reader.IsStartElement ())
		  throw new Asn1Exception ("start tag expected");
		 Decode (reader, false);
	}

        /// <summary>
        /// With asGroup true, the reader is already on the first child, and no wrapper start or end
        /// tag is consumed.
        /// </summary>
        public void Decode
        (XmlReader reader,
         bool      asGroup)
{
  Init ();
	// An empty wrapper element cannot hold the required referencePosition.
	if (! asGroup && reader.IsEmptyElement) {
		throw new Asn1MissingRequiredException ("referencePosition");
	}
   String elemNameOrNS = null;

    if (!asGroup)
    {
      // Steps past the wrapper start tag to the first child element, or to the end tag.
      reader.Read();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element
          && reader.NodeType != XmlNodeType.EndElement)
      {
         throw new XmlException ("tag expected");
      }
    }
    if (reader.NodeType == XmlNodeType.Element)
    {
			elemNameOrNS = reader.LocalName;
			// The first child must be referencePosition; any other element name is rejected.
			if (elemNameOrNS.Equals ("referencePosition"))
			{
				referencePosition = new ReferencePosition ();
        referencePosition.Decode (reader, false);
        // After each child, the reader has to rest on the next element or on an end tag.
        reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
				{
           throw new XmlException ("tag expected");
				}
			}
			else
			{
        throw new Asn1XmlUnexpElemExc (elemNameOrNS);
			}
    }
		else
		{
      throw new Asn1MissingRequiredException ("referencePosition");
		}

    // Optional children are tried in the fixed order time, heading and speed. Each match refreshes
    // elemNameOrNS from the next element, and a non-matching name falls through to the next check.
    if (reader.NodeType == XmlNodeType.Element)
    {
      elemNameOrNS = reader.LocalName;

			if (elemNameOrNS.Equals ("referencePositionTime"))
			{
				referencePositionTime = new TimestampIts ();
        referencePositionTime.Decode (reader, false);
        reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
				{
           throw new XmlException ("tag expected");
				}
    if (reader.NodeType == XmlNodeType.Element) { elemNameOrNS = reader.LocalName; }
			}

			if (elemNameOrNS.Equals ("referencePositionHeading"))
			{
				referencePositionHeading = new Heading ();
        referencePositionHeading.Decode (reader, false);
        reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
				{
           throw new XmlException ("tag expected");
				}
    if (reader.NodeType == XmlNodeType.Element) { elemNameOrNS = reader.LocalName; }
			}

			if (elemNameOrNS.Equals ("referencePositionSpeed"))
			{
				referencePositionSpeed = new Speed ();
        referencePositionSpeed.Decode (reader, false);
        reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
				{
           throw new XmlException ("tag expected");
				}
    if (reader.NodeType == XmlNodeType.Element) { elemNameOrNS = reader.LocalName; }
			}

    }

    // After the optional children, the next element must be parts.
    if (reader.NodeType == XmlNodeType.Element)
    {
			if (elemNameOrNS.Equals ("parts"))
			{
				parts = new GeographicLocationContainer_parts ();
        parts.Decode (reader, false);
        reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
				{
           throw new XmlException ("tag expected");
				}
			}
			else
			{
        throw new Asn1XmlUnexpElemExc (elemNameOrNS);
			}
    }
		else
		{
      throw new Asn1MissingRequiredException ("parts");
		}
    // Every remaining child element is captured whole as character data into an open type, and
    // these are numbered from slot 0 in document order.
    int mapBit= 0;
    while (reader.NodeType == XmlNodeType.Element)
    {
      Asn1OpenType nextOpenType = new Asn1OpenType ();
      nextOpenType.SetCharData (Asn1XmlUtil.CaptureElement(reader, false, false), 3);
      reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element
					&& reader.NodeType != XmlNodeType.EndElement)
			{
         throw new XmlException ("tag expected");
			}
			if (extElem1 == null)
			{
			extElem1 = new Asn1OpenExt ();
			}
      extElem1.SetOpenType (nextOpenType, mapBit);
      mapBit++;

    }

    // In the non-group case, an element still pending here is unexpected; otherwise Read consumes
    // the wrapper end tag.
    if (!asGroup)
    {
	    if (reader.NodeType == XmlNodeType.Element)
      {
        throw new Asn1XmlUnexpElemExc(reader.LocalName);
      }
      reader.Read();
    }
}


        public override void Encode
        (Asn1XerEncoder buffer,
         String elemName)
     {
       // A null element name falls back to the type name.
       if (elemName == null)
       {
         elemName = "GeographicLocationContainer";
       }
     // The level is raised after the start tag and lowered before the end tag, so the children are
     // nested one level deeper.
     buffer.EncodeStartElement (elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel ();

		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("referencePosition", -1);
      // referencePosition and parts are encoded with no null test, so both must be set.
      referencePosition.Encode (buffer, "referencePosition");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("referencePosition", -1);

		if (referencePositionTime != null) {

		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("referencePositionTime", -1);
      referencePositionTime.Encode (buffer, "referencePositionTime");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("referencePositionTime", -1);
		}

		if (referencePositionHeading != null) {

		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("referencePositionHeading", -1);
      referencePositionHeading.Encode (buffer, "referencePositionHeading");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("referencePositionHeading", -1);
		}

		if (referencePositionSpeed != null) {

		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("referencePositionSpeed", -1);
      referencePositionSpeed.Encode (buffer, "referencePositionSpeed");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("referencePositionSpeed", -1);
		}


		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement ("parts", -1);
      parts.Encode (buffer, "parts");
		((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement ("parts", -1);



		// Extension components are written last, after parts.
		if (extElem1 != null) {
			extElem1.Encode (buffer);
		}



			((Asn1XmlXerEncoder)buffer).DecrLevel ();
      buffer.EncodeEndElement (elemName);




    }

	/* Debug stuff */

	public override void Print (TextWriter _out, String _varName, int _level)
	{
		// Writes name and opening brace at _level, and the components one level deeper.
		Indent (_out, _level);
		_out.WriteLine (_varName + " {");
	// Null components are skipped, so absent optional fields do not appear in the printout.
	if (referencePosition != null) {
     referencePosition.Print (_out, "referencePosition", _level + 1);
	}

	if (referencePositionTime != null) {
     referencePositionTime.Print (_out, "referencePositionTime", _level + 1);
	}

	if (referencePositionHeading != null) {
     referencePositionHeading.Print (_out, "referencePositionHeading", _level + 1);
	}

	if (referencePositionSpeed != null) {
     referencePositionSpeed.Print (_out, "referencePositionSpeed", _level + 1);
	}

	if (parts != null) {
     parts.Print (_out, "parts", _level + 1);
	}

	// The extension label gets the holder's type name in parentheses when that name is non-empty;
	// otherwise it is just "extElem1".
	if (extElem1 != null) {
		String _outTypeName = extElem1.AsnTypeName;

		if (_outTypeName != null && ! _outTypeName.Equals (""))
    {
				_outTypeName = " (" + _outTypeName + ")";
		}
		else {
        _outTypeName = "";
		}
		extElem1.Print (_out, "extElem1" + _outTypeName, _level + 1);
	}
	Indent (_out, _level);
		_out.WriteLine ("}");
	}

	/// <summary>
	/// Required; BER context tag 0; always the first component in every encoding.
	/// </summary>
	public ReferencePosition
		referencePosition;
	/// <summary>
	/// Optional; BER context tag 1; null means absent.
	/// </summary>
	public TimestampIts
		referencePositionTime;
	/// <summary>
	/// Optional; BER context tag 2; null means absent.
	/// </summary>
	public Heading
		referencePositionHeading;
	/// <summary>
	/// Optional; BER context tag 3; null means absent.
	/// </summary>
	public Speed
		referencePositionSpeed;
	/// <summary>
	/// Required; BER context tag 4; always follows the optional components.
	/// </summary>
	public GeographicLocationContainer_parts
		parts;
	/// <summary>
	/// Holds extension components in slot order; null when none were decoded. After a PER decode,
	/// absent slots hold null entries.
	/// </summary>
	public Asn1OpenExt
		extElem1;
}
}
