/*
 * Holds an optional inner and outer hard-shoulder status, an optional driving-lane status, and any
 * unknown extension additions. Converts these values to and from BER, JSON, PER and XML, and
 * supports equality, hashing and printing as indented text. Every decoder first calls Init, so any
 * field missing from the input stays null, and every encoder writes only the fields that are not
 * null. The BER encoder writes the fields in the reverse of the order the decoder reads them, and
 * it writes each value's content before its tag and length, so keep that reversal when adding a
 * field.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class ClosedLanes: Asn1Seq, Asn1XerDecodeMethod
	{
		public string AsnTypeName { get { return "ClosedLanes";} }  
    
    /// <summary>
    /// Runs once, before the type is first used, and passes two values from _ITS_ContainerValues to
    /// Asn1Type.
    /// </summary>
    static ClosedLanes () 
    {
      Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
      Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }
    
    /// <summary>
    /// Each of these three fields is optional: null means the element is absent, and the encoders
    /// skip it.
    /// </summary>
    public HardShoulderStatus innerhardShoulderStatus;
    public HardShoulderStatus outerhardShoulderStatus;
    public DrivingLaneStatus drivingLaneStatus;
    /// <summary>
    /// Stores extension additions that this type does not name, indexed by their position. It is
    /// null when none were decoded.
    /// </summary>
    public Asn1OpenExt extElem1;
    
    public ClosedLanes ()
    {
      Init ();
    }
    
    /// <summary>
    /// Does not call Init, but extElem1 still starts as null through default field initialisation.
    /// </summary>
    public ClosedLanes (HardShoulderStatus innerhardShoulderStatus_, HardShoulderStatus outerhardShoulderStatus_, DrivingLaneStatus drivingLaneStatus_)
    {
      innerhardShoulderStatus = innerhardShoulderStatus_;
      outerhardShoulderStatus = outerhardShoulderStatus_;
      drivingLaneStatus = drivingLaneStatus_;
    }
    
		public void Init ()
		{
      innerhardShoulderStatus = null;
      outerhardShoulderStatus = null;
      drivingLaneStatus = null;
      extElem1 = null;
		}
    
		/// <summary>
		/// Two instances are equal only when all four fields match, including the extension data. A
		/// null field matches only a null field, and non-null fields are compared with their own
		/// Equals.
		/// </summary>
		public override bool Equals (Object obj)
		{
			if (this == obj) return true;
			if (!(obj is ClosedLanes)) 
				return false;
			ClosedLanes my = (ClosedLanes) obj;
      if (innerhardShoulderStatus == null) {
        if (my.innerhardShoulderStatus != null) return false;
      }
      else if (!innerhardShoulderStatus.Equals (my.innerhardShoulderStatus))
        return false;
      if (outerhardShoulderStatus == null) {
        if (my.outerhardShoulderStatus != null) return false;
      }
      else if (!outerhardShoulderStatus.Equals (my.outerhardShoulderStatus))
        return false;
      if (drivingLaneStatus == null) {
        if (my.drivingLaneStatus != null) return false;
      }
      else if (!drivingLaneStatus.Equals (my.drivingLaneStatus))
        return false;
      if (extElem1 == null) {
        if (my.extElem1 != null) return false;
      }
      else if (!extElem1.Equals (my.extElem1))
        return false;
			return true;
		}
    
		/// <summary>
		/// Folds each non-null field into a running value with multiplier 31, starting from 1. For
		/// example, when only drivingLaneStatus is set with hash h, the result is 31*1+h. When
		/// every field is null, the result is 1.
		/// </summary>
		public override int GetHashCode ()
		{
			int result = 1;
      if (innerhardShoulderStatus != null)
        result = 31 * result + innerhardShoulderStatus.GetHashCode ();
      if (outerhardShoulderStatus != null)
        result = 31 * result + outerhardShoulderStatus.GetHashCode ();
      if (drivingLaneStatus != null)
        result = 31 * result + drivingLaneStatus.GetHashCode ();
      if (extElem1 != null)
        result = 31 * result + extElem1.GetHashCode ();
			return result;
		}
    
		public override int GetElementCount ()
		{
			// The count of 4 includes the extension slot at index 3, next to the three named
			// fields.
			return 4;
		}
    
		public override Object GetElementValue (int index)
		{
      switch (index) {
        case 0: return innerhardShoulderStatus;
        case 1: return outerhardShoulderStatus;
        case 2: return drivingLaneStatus;
        case 3: return extElem1;
        default: return null;
      }
		}
    
		public override String GetElementName (int index)
		{
      switch (index) {
        case 0: return "innerhardShoulderStatus";
        case 1: return "outerhardShoulderStatus";
        case 2: return "drivingLaneStatus";
        // The extension slot has no element name, so index 3 gives null, just as an out-of-range
        // index does.
        case 3: return null;
        default: return null;
      }
		}
    
    /// <summary>
    /// With explicitTagging, the SEQUENCE tag is matched and its length read from the buffer.
    /// Otherwise the caller passes the already-read implicitLength. The decode context uses this
    /// length to tell when the sequence content has been consumed.
    /// </summary>
    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      int nestingLevel = explicitTagging ?
        MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
      Init ();
      Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, nestingLevel);
      IntHolder tlen = new IntHolder ();
      // Class 128 with form 0 and number 0 is the context-specific tag [0]. If that tag is not
      // next, the field is treated as absent and left null.
      if (context.MatchElemTag (128, 0, 0, tlen, true)) {
        int elemStart = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("innerhardShoulderStatus", -1);
        // The enumeration value has no tag of its own here (false), so the length from the [0] tag
        // is used, and ValueOf then turns the number into a HardShoulderStatus.
        int tempValue = buffer.DecodeEnumValue(Asn1Enumerated._TAG,false, tlen.mValue);
        innerhardShoulderStatus = HardShoulderStatus.ValueOf(tempValue);
        buffer.Context.EventDispatcher.EndElement ("innerhardShoulderStatus", -1);
        // The bytes consumed must equal the declared element length unless that length is
        // indefinite. Otherwise decoding fails instead of drifting out of step with the buffer.
        if (buffer.ByteCount - elemStart != tlen.mValue &&  tlen.mValue != Asn1Type.INDEFINITE_LENGTH) {
          throw new Asn1InvalidLengthException();
        }
      }
      if (context.MatchElemTag (128, 0, 1, tlen, true)) {
        int elemStart = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("outerhardShoulderStatus", -1);
        int tempValue = buffer.DecodeEnumValue(Asn1Enumerated._TAG,false, tlen.mValue);
        outerhardShoulderStatus = HardShoulderStatus.ValueOf(tempValue);
        buffer.Context.EventDispatcher.EndElement ("outerhardShoulderStatus", -1);
        if (buffer.ByteCount - elemStart != tlen.mValue &&  tlen.mValue != Asn1Type.INDEFINITE_LENGTH) {
          throw new Asn1InvalidLengthException();
        }
      }
      if (context.MatchElemTag (128, 0, 2, tlen, true)) {
        int elemStart = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement ("drivingLaneStatus", -1);
        drivingLaneStatus = new DrivingLaneStatus ();
        // The nested type is decoded with implicit tagging, so the [2] tag and length read here
        // stand in for its own.
        drivingLaneStatus.Decode (buffer, false, tlen.mValue);
        buffer.Context.EventDispatcher.EndElement ("drivingLaneStatus", -1);
        if (buffer.ByteCount - elemStart != tlen.mValue &&  tlen.mValue != Asn1Type.INDEFINITE_LENGTH) {
          throw new Asn1InvalidLengthException();
        }
      }
      // Any bytes left in the sequence after the three known tags are read one component at a time
      // into extElem1 until the context expires.
      if (!context.Expired ()) {
        extElem1 = new Asn1OpenExt ();
        while (!context.Expired ()) {
          extElem1.DecodeEventComponent (buffer);
        }
      }
      else extElem1 = null;
      // An indefinite-length sequence ends with an end-of-contents marker, which is consumed only
      // when this method read the outer tag itself.
      if (explicitTagging && nestingLevel == Asn1Type.INDEFINITE_LENGTH)  {
        MatchTag (buffer, Asn1Tag.EOC);
      }
    }
    
    
    /// <summary>
    /// Returns the total number of bytes written. Each field's content is encoded first, and only
    /// then is its context tag [n] with the content length added. The extension data goes first and
    /// gets no wrapper.
    /// </summary>
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      int size = 0;
      if (extElem1 != null) {
        buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
        int len = extElem1.Encode (buffer, false);
        size += len;
        buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
      }
      if (drivingLaneStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("drivingLaneStatus", -1);
        int len = drivingLaneStatus.Encode (buffer, false);
        size += buffer.EncodeTagAndLength (128, 0, 2, len);
        size += len;
        buffer.Context.EventDispatcher.EndElement ("drivingLaneStatus", -1);
      }
      if (outerhardShoulderStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("outerhardShoulderStatus", -1);
        int len = outerhardShoulderStatus.Encode (buffer, false);
        size += buffer.EncodeTagAndLength (128, 0, 1, len);
        size += len;
        buffer.Context.EventDispatcher.EndElement ("outerhardShoulderStatus", -1);
      }
      if (innerhardShoulderStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("innerhardShoulderStatus", -1);
        int len = innerhardShoulderStatus.Encode (buffer, false);
        size += buffer.EncodeTagAndLength (128, 0, 0, len);
        size += len;
        buffer.Context.EventDispatcher.EndElement ("innerhardShoulderStatus", -1);
      }
      if (explicitTagging) {
        // The SEQUENCE tag covers all the field bytes summed so far, so it must come after every
        // field.
        size += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, size);
      }
      return size;
		}

    
    
    /// <summary>
    /// Reads one JSON object whose members may appear in any order. An empty object leaves all four
    /// fields null.
    /// </summary>
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
    {
      Init ();
      // Records which of the three known members have already been read, so that a repeated name
      // raises a duplicate error.
      bool [] seenElements = new bool [3];
      
      buffer.ReadCharacter ('{');
      if (buffer.NextCharacterIsNot ('}')) {
        do {
          String name = buffer.ReadString ();
          buffer.ReadCharacter (':');
          if (name.Equals ("innerhardShoulderStatus")) {
            if (seenElements [0])
              throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException ("innerhardShoulderStatus");
            seenElements[0] = true;
            // A leading 'n' is taken as the JSON null literal. The member counts as seen, but its
            // field stays null from Init.
            if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
            }
            else {
              // The enumeration arrives as a JSON string, which ParseJSONValue turns into a number
              // and ValueOf into the enumeration object.
              innerhardShoulderStatus = HardShoulderStatus.ValueOf (HardShoulderStatus.ParseJSONValue(buffer.ReadString ()));
            }
          }
          else 
          if (name.Equals ("outerhardShoulderStatus")) {
            if (seenElements [1])
              throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException ("outerhardShoulderStatus");
            seenElements[1] = true;
            if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
            }
            else {
              outerhardShoulderStatus = HardShoulderStatus.ValueOf (HardShoulderStatus.ParseJSONValue(buffer.ReadString ()));
            }
          }
          else 
          if (name.Equals ("drivingLaneStatus")) {
            if (seenElements [2])
              throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException ("drivingLaneStatus");
            seenElements[2] = true;
            if (buffer.NextCharacterIs ('n')) {
              buffer.ReadNull ();
            }
            else {
              drivingLaneStatus = new DrivingLaneStatus ();
              drivingLaneStatus.Decode (buffer);
            }
          }
          else {
            // Any member name not listed above is kept as extension data, and all such members
            // share a single Asn1OpenExt.
            if (extElem1 == null) {
              extElem1 = new Asn1OpenExt ();
            }
            extElem1.DecodeExtension (buffer, name);
          }
          
          // A comma means another member follows. Anything else ends the loop, and the closing
          // brace must come next.
          if (buffer.NextCharacterIs (',')) {
            buffer.ReadCharacter (',');
          }
          else break;
        } while (true);
      }
      buffer.ReadCharacter ('}');
    }
    
    
    public override void Encode (Asn1JsonOutputStream outstream)
    {
      // Marks that a member has already been written, so each later member is preceded by a comma
      // and a new indented line.
      bool wroteElement = false;
      
      outstream.Write ('{');
      outstream.IncrLevel ();
      outstream.Indent ();
      
      if (innerhardShoulderStatus != null) {
        outstream.Write ('"');
        outstream.Write ("innerhardShoulderStatus");
        outstream.Write ("\":");
        innerhardShoulderStatus.Encode (outstream);
        wroteElement = true;
      }
      if (outerhardShoulderStatus != null) {
        if (wroteElement) {
          outstream.Write (',');
          outstream.Indent ();
        }
        outstream.Write ('"');
        outstream.Write ("outerhardShoulderStatus");
        outstream.Write ("\":");
        outerhardShoulderStatus.Encode (outstream);
        wroteElement = true;
      }
      if (drivingLaneStatus != null) {
        if (wroteElement) {
          outstream.Write (',');
          outstream.Indent ();
        }
        outstream.Write ('"');
        outstream.Write ("drivingLaneStatus");
        outstream.Write ("\":");
        drivingLaneStatus.Encode (outstream);
        wroteElement = true;
      }
      if (extElem1 != null)
      {
        if (wroteElement) {
          outstream.Write (',');
          outstream.Indent ();
        }
        // The extension object writes its own member names and values; no name is written for it
        // here.
        extElem1.Encode (outstream, false);
        wroteElement = true;
      }
      
      outstream.DecrLevel ();
      outstream.Indent ();
      outstream.Write ('}');
    }
    
    /// <summary>
    /// The preamble holds one extension bit and then one presence bit per optional field, in field
    /// order. The bit names count down from 2 to 0, but they are still read inner, outer, driving
    /// lane.
    /// </summary>
    public override void Decode (Asn1PerDecodeBuffer buffer) 
    {
      Init ();
      bool extbit = buffer.DecodeBit ("extbit");
      bool bit2 = buffer.DecodeBit ("innerhardShoulderStatusPresent");
      bool bit1 = buffer.DecodeBit ("outerhardShoulderStatusPresent");
      bool bit0 = buffer.DecodeBit ("drivingLaneStatusPresent");

      if (bit2) {
        buffer.Context.EventDispatcher.StartElement ("innerhardShoulderStatus", -1);
        int tempValue = HardShoulderStatus.DecodeEnumValue(buffer);
        innerhardShoulderStatus = HardShoulderStatus.ValueOf (tempValue);
        buffer.Context.EventDispatcher.EndElement ("innerhardShoulderStatus", -1);
      }
      else innerhardShoulderStatus = null;

      if (bit1) {
        buffer.Context.EventDispatcher.StartElement ("outerhardShoulderStatus", -1);
        int tempValue = HardShoulderStatus.DecodeEnumValue(buffer);
        outerhardShoulderStatus = HardShoulderStatus.ValueOf (tempValue);
        buffer.Context.EventDispatcher.EndElement ("outerhardShoulderStatus", -1);
      }
      else outerhardShoulderStatus = null;

      if (bit0) {
        buffer.Context.EventDispatcher.StartElement ("drivingLaneStatus", -1);
        drivingLaneStatus = new DrivingLaneStatus ();
        drivingLaneStatus.Decode (buffer);
        buffer.Context.EventDispatcher.EndElement ("drivingLaneStatus", -1);
      }
      else drivingLaneStatus = null;

      // When the extension bit is set, a small length gives the number of extension additions,
      // followed by one presence bit for each. For example, a count of 3 with bits 1,0,1 decodes
      // open types at indexes 0 and 2 and stores null at index 1, so each index matches its
      // addition's position.
      if (extbit) {
        int nsmall = buffer.DecodeSmallLength ();
        int ii = 0;
        int len = buffer.BitOffset;
        bool[] root = new bool[nsmall];
        while (ii < nsmall) {
          root[ii++] = buffer.DecodeBit ("unknown");
        }
        ii = 0;
        // Because ii was just reset to 0, this holds whenever the count is above zero.
        if (ii < nsmall) {
          extElem1 = new Asn1OpenExt ();
          int extindex = 0;
          for ( ; ii < nsmall; ++ii) {
            if (root[ii]) {
              buffer.Context.EventDispatcher.StartElement ("...", -1);
              extElem1.DecodeOpenType (buffer, true, extindex++);
              buffer.Context.EventDispatcher.EndElement ("...", -1);
            }
            else {
              extElem1.SetOpenType (null, extindex++);
            }
          }
        }
        // The extension additions are followed by a move to the next byte boundary in the buffer.
        buffer.ByteAlign ();
      }
    }
    
    public override void Encode (Asn1PerEncodeBuffer buffer)
    {
      // The extension bit is set only when extElem1 holds at least one entry, so an empty
      // Asn1OpenExt encodes as if there were no extensions.
      bool extbit = (extElem1 != null) && (extElem1.mValue.Count != 0);
      buffer.EncodeBit (extbit, "extbit");
      // The presence bits must come in the same order the decoder reads them: inner, outer,
      // driving lane.
      buffer.EncodeBit (innerhardShoulderStatus != null, null);
      buffer.EncodeBit (outerhardShoulderStatus != null, null);
      buffer.EncodeBit (drivingLaneStatus != null, null);
      
      if (innerhardShoulderStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("innerhardShoulderStatus", -1);
        innerhardShoulderStatus.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("innerhardShoulderStatus", -1);
      }
      if (outerhardShoulderStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("outerhardShoulderStatus", -1);
        outerhardShoulderStatus.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("outerhardShoulderStatus", -1);
      }
      if (drivingLaneStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("drivingLaneStatus", -1);
        drivingLaneStatus.Encode (buffer);
        buffer.Context.EventDispatcher.EndElement ("drivingLaneStatus", -1);
      }
      
      if (extbit) {
        int nsmall = 0;
        if (extElem1 != null) {
          nsmall += extElem1.mValue.Count;
        }
        // The count is written first, then the per-addition presence bits, then the open-type
        // contents. This mirrors the decoder's three steps.
        buffer.EncodeSmallLength (nsmall);
        
        if (extElem1 != null && extElem1.mValue.Count > 0) {
          extElem1.EncodeExtBits(buffer);
        }
        
        if (extElem1 != null && extElem1.mValue.Count > 0) {
          extElem1.Encode (buffer);
        }
      }
    }

    /// <summary>
    /// Reads the first node and requires it to be a start element. The reader is then positioned on
    /// the element that wraps this type.
    /// </summary>
    public void DecodeDocument (System.Xml.XmlReader reader) 
    {
      // parse document preamble
      reader.Read ();
      if (!reader.IsStartElement ())
        throw new Asn1Exception ("start tag expected");
      
      this.Decode (reader, false);
    }


		/// <summary>
		/// With asGroup false, the reader is on the wrapping element, and both it and its end tag
		/// are consumed. With asGroup true, the reader is already on the first child and no end tag
		/// is consumed. An empty wrapping element gives all-null fields.
		/// </summary>
		public void Decode (System.Xml.XmlReader reader, bool asGroup)
    {
      Init ();
			if (asGroup || !reader.IsEmptyElement)
      {
				String name = null;
				if (!asGroup)
				{
					reader.Read ();
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element &&
						reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException ("tag expected");
				}

				// look for innerhardShoulderStatus
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					// name always holds the local name of the current child element. The checks
					// below run in schema order, so a known element that appears out of order is
					// not matched and is kept as extension data.
					name = reader.LocalName;
					if (name.Equals ("innerhardShoulderStatus")) {
						if (reader.IsEmptyElement)
							throw new Asn1Exception ("unexpected empty element");

						reader.Read ();
						reader.MoveToContent ();
						if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException ("tag expected");

						if (reader.NodeType != System.Xml.XmlNodeType.Element)
							throw new Asn1Exception ("empty element content");

						// The enumeration value is carried as the local name of a single child
						// element, which must have no content of its own.
						String data = reader.LocalName;

						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							reader.MoveToContent ();
							if (reader.NodeType != System.Xml.XmlNodeType.Element &&
								reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new System.Xml.XmlException ("tag expected");
							if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new Asn1Exception ("non-empty element content");
						}

						reader.Read ();
						reader.MoveToContent ();
						if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException ("tag expected");
						if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new Asn1Exception ("end of element content expected");

						reader.Read ();

						// The element name is turned into a number and then into a
						// HardShoulderStatus.
						int eValue = HardShoulderStatus.ParseValue (data);
						innerhardShoulderStatus = HardShoulderStatus.ValueOf (eValue);
            reader.MoveToContent ();
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement)
               throw new System.Xml.XmlException ("tag expected");

            // After each matched field, name moves on to the next sibling element, if there is
            // one, for the next check.
            if (reader.NodeType == System.Xml.XmlNodeType.Element)
              name = reader.LocalName;
					}
				}

				// look for outerhardShoulderStatus
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if (name.Equals ("outerhardShoulderStatus")) {
						if (reader.IsEmptyElement)
							throw new Asn1Exception ("unexpected empty element");

						reader.Read ();
						reader.MoveToContent ();
						if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException ("tag expected");

						if (reader.NodeType != System.Xml.XmlNodeType.Element)
							throw new Asn1Exception ("empty element content");

						String data = reader.LocalName;

						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							reader.MoveToContent ();
							if (reader.NodeType != System.Xml.XmlNodeType.Element &&
								reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new System.Xml.XmlException ("tag expected");
							if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
								throw new Asn1Exception ("non-empty element content");
						}

						reader.Read ();
						reader.MoveToContent ();
						if (reader.NodeType != System.Xml.XmlNodeType.Element &&
							reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new System.Xml.XmlException ("tag expected");
						if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
							throw new Asn1Exception ("end of element content expected");

						reader.Read ();

						int eValue = HardShoulderStatus.ParseValue (data);
						outerhardShoulderStatus = HardShoulderStatus.ValueOf (eValue);
            reader.MoveToContent ();
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement)
               throw new System.Xml.XmlException ("tag expected");

            if (reader.NodeType == System.Xml.XmlNodeType.Element)
              name = reader.LocalName;
					}
				}

				// look for drivingLaneStatus
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if (name.Equals ("drivingLaneStatus")) {
						drivingLaneStatus = new DrivingLaneStatus ();
						// The nested type reads its own element, including the end tag.
						drivingLaneStatus.Decode (reader, false);
            reader.MoveToContent ();
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement)
               throw new System.Xml.XmlException ("tag expected");

						if (reader.NodeType == System.Xml.XmlNodeType.Element)
							name = reader.LocalName;
					}
				}

        int extcount = 0;
        // Each child element that is left is captured as raw XML text and stored as an open type,
        // with indexes counting up from 0 in document order.
        while (reader.NodeType == System.Xml.XmlNodeType.Element)
        {
          // This is an extension addition (keep it as open type data)
          Asn1OpenType opentype = new Asn1OpenType ();
          opentype.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
          reader.MoveToContent ();
          if (reader.NodeType != System.Xml.XmlNodeType.Element &&
              reader.NodeType != System.Xml.XmlNodeType.EndElement)
             throw new System.Xml.XmlException ("tag expected");
         
          if (extElem1 == null) extElem1 = new Asn1OpenExt ();
          extElem1.SetOpenType (opentype, extcount);
          extcount++;
        }
        if (!asGroup) 
        {
          // Any element still present here means unexpected content. Otherwise the wrapping end
          // tag is consumed.
          if (reader.NodeType == System.Xml.XmlNodeType.Element)
            throw new Asn1XmlUnexpElemExc (reader.LocalName);
          reader.Read ();
        }
      }
      else reader.Read ();
  }
    
    public override void Encode (Asn1XerEncoder buffer, String elemName)
    {
      // A null elemName falls back to the type's own name, which lets the same method encode
      // either a named field or a top-level value.
      if (elemName == null) elemName = "ClosedLanes";
      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel ();
      
      if (innerhardShoulderStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("innerhardShoulderStatus", -1);
        innerhardShoulderStatus.Encode (buffer, "innerhardShoulderStatus");
        buffer.Context.EventDispatcher.EndElement ("innerhardShoulderStatus", -1);
      }
      if (outerhardShoulderStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("outerhardShoulderStatus", -1);
        outerhardShoulderStatus.Encode (buffer, "outerhardShoulderStatus");
        buffer.Context.EventDispatcher.EndElement ("outerhardShoulderStatus", -1);
      }
      if (drivingLaneStatus != null) {
        buffer.Context.EventDispatcher.StartElement ("drivingLaneStatus", -1);
        drivingLaneStatus.Encode (buffer, "drivingLaneStatus");
        buffer.Context.EventDispatcher.EndElement ("drivingLaneStatus", -1);
      }
      if (extElem1 != null)
      {
        // The extension data writes its own elements, with no wrapping element added here.
        extElem1.Encode (buffer);
      }
      
      buffer.DecrLevel ();
      buffer.EncodeEndElement (elemName);
    }
    
    
    /// <summary>
    /// Writes the value as nested text inside braces. Each present field is printed one level
    /// deeper, and absent fields are left out.
    /// </summary>
    public override void Print (System.IO.TextWriter _out, String _varName, int _level)
    {
      Indent (_out, _level);
      _out.WriteLine (_varName + " {");
      if (innerhardShoulderStatus != null) {
        innerhardShoulderStatus.Print (_out, "innerhardShoulderStatus", _level + 1);
      }
      if (outerhardShoulderStatus != null) {
        outerhardShoulderStatus.Print (_out, "outerhardShoulderStatus", _level + 1);
      }
      if (drivingLaneStatus != null) {
        drivingLaneStatus.Print (_out, "drivingLaneStatus", _level + 1);
      }
      
      if (extElem1 != null)
      {
        String elemTypeName = extElem1.AsnTypeName;
        // The extension label gets the type name in parentheses only when that name is non-empty;
        // otherwise it is just "extElem1".
        if (elemTypeName != null && !elemTypeName.Equals ("")) {
          elemTypeName = " (" + elemTypeName + ")";
        }
        else elemTypeName = "";
        
        extElem1.Print (_out, "extElem1" + elemTypeName, _level + 1);
      }
      Indent (_out, _level);
      _out.WriteLine ("}");
    }
  }
}
