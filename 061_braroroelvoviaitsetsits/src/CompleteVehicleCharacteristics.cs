/*
 * Holds three optional parts, tractor, trailer and train characteristics, as an ASN.1 SEQUENCE and
 * converts it to and from BER, JSON, PER and XML through the runtime's buffer types. Every decoder
 * calls Init first, so a member not found in the input stays null, and every encoder leaves out
 * null members; null is how absence is shown. The member order tractor, trailer, train is kept in
 * every format, and PER puts three presence bits in that same order before the members. Each
 * member encodes and decodes itself through the same buffer, and the BER and PER paths and the XER
 * encoder send start and end events to the buffer's event dispatcher around it.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
public class CompleteVehicleCharacteristics : Asn1Seq, Asn1XerDecodeMethod 
  {
	/// <summary>
	/// Each member is optional and null means absent. The order of declaration is the order used by
	/// every encoding.
	/// </summary>
	public TractorCharacteristics tractor;
	public CompleteVehicleCharacteristics_trailer trailer;

	public TrainCharacteristics train;

    public string AsnTypeName { get { return "CompleteVehicleCharacteristics"; } }

    static CompleteVehicleCharacteristics()
    {
      Asn1Type._SetKey2(_IVIValues._rtkey);
      Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    public CompleteVehicleCharacteristics() 
    {
     Init();
    }

    /// <summary>
    /// Stores the given references as they are; any of them may be null to leave that member out.
    /// </summary>
    public CompleteVehicleCharacteristics(TractorCharacteristics tractor_, CompleteVehicleCharacteristics_trailer trailer_, TrainCharacteristics train_) 
    {
		    tractor = tractor_;
		    trailer = trailer_;
		    train = train_;
    }

    /// <summary>
    /// Sets all members to null. Each decoder calls this first, so a reused instance keeps nothing
    /// from an earlier decode.
    /// </summary>
    public void Init() 
    {
		    tractor = null;
		    trailer = null;
		    train = null;
    }

    /// <summary>
    /// Two instances are equal when, for each member, both are null or the member's own Equals
    /// accepts the pair; a non-null member against a null one makes them unequal.
    /// </summary>
    public override bool Equals(Object obj)
    {
		    if (this == obj)
			    return true;
		    if (!(obj is CompleteVehicleCharacteristics))
			    return false;
		    CompleteVehicleCharacteristics other = (CompleteVehicleCharacteristics)obj;
		    if (tractor == null)
		    {
			    if (other.tractor != null) return false;
		    }
		    else if (!tractor.Equals(other.tractor))
			    return false;
		    if (trailer == null)
		    {
			    if (other.trailer != null) return false;
		    }
		    else if (!trailer.Equals(other.trailer))
			    return false;
		    if (train == null)
		    {
			    if (other.train != null) return false;
		    }
		    else if (!train.Equals(other.train))
			    return false;
		    return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each non-null member's hash as result*31+hash, skipping nulls. With
    /// all members null the result is 1. With a tractor hash of 5 and a train hash of 7 the result
    /// is (31+5)*31+7 = 1123.
    /// </summary>
    public override int GetHashCode()
    {
		    int _result = 1;
		    if (tractor != null)
			    _result = 31 * _result + tractor.GetHashCode();
		    if (trailer != null)
			    _result = 31 * _result + trailer.GetHashCode();
		    if (train != null)
			    _result = 31 * _result + train.GetHashCode();
		    return _result;
    }

    /// <summary>
    /// Fixed at three, which matches indices 0 to 2 in GetElementValue and GetElementName; both
    /// return null for any other index.
    /// </summary>
    public override  int GetElementCount() 
    {
	    return 3;
    }
    public override Object GetElementValue(int index) {
      switch (index) {
        case 0: return tractor;
        case 1: return trailer;
        case 2: return train;
      }
      return null;
    }

    public override string GetElementName(int index) {
      switch (index) {
        case 0: return "tractor";
        case 1: return "trailer";
        case 2: return "train";
      }
      return null;
    }

    /// <summary>
    /// With explicit tagging, the outer SEQUENCE tag is matched and its length is taken from it.
    /// Otherwise the caller's implicitLength is used. The decode context limits member matching to
    /// that length.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer,
                                bool explicitTagging, int implicitLength)
    {
	    int len0 = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

		    Init();
		    Asn1BerDecodeContext _context = new Asn1BerDecodeContext(buffer, len0);

		    // One holder is reused for every member, and MatchElemTag fills it with the length of
		    // the element it matched.
		    IntHolder l = new IntHolder();

    	// Members are tried in the order tractor, trailer, train under tag numbers 0, 1 and 2. A
    	// tag that is not found leaves its member null from Init.
    	if (_context.MatchElemTag(
		    (short)128, 
		    (short)0x20, 
		    0, 
		    l, true)) {
	      // ByteCount before and after the member decode gives the bytes consumed, which must
	      // equal the declared length. A declared length of 12 with 10 bytes consumed throws
	      // Asn1InvalidLengthException.
	      int data_len = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("tractor", -1);
	      tractor = new TractorCharacteristics();
		    tractor.Decode(buffer, false, l.mValue);
        buffer.Context.EventDispatcher.EndElement("tractor", -1);
		    if ((buffer.ByteCount - data_len != l.mValue)
		      && (l.mValue != -9999))
			    throw new Asn1InvalidLengthException();
			  // When the length is -9999, the byte check above is skipped and an end-of-contents
			  // tag must follow the member instead.
			  if (l.mValue == -9999)
				  MatchTag(buffer, Asn1Tag.EOC);
    	}

    	if (_context.MatchElemTag(
		    (short)128, 
		    (short)0x20, 
		    1, 
		    l, true)) {
	      int data_len = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("trailer", -1);
	      trailer = new CompleteVehicleCharacteristics_trailer();
		    trailer.Decode(buffer, false, l.mValue);
        buffer.Context.EventDispatcher.EndElement("trailer", -1);
		    if ((buffer.ByteCount - data_len != l.mValue)
		      && (l.mValue != -9999))
			    throw new Asn1InvalidLengthException();
			  if (l.mValue == -9999)
				  MatchTag(buffer, Asn1Tag.EOC);
    	}

    	if (_context.MatchElemTag(
		    (short)128, 
		    (short)0x20, 
		    2, 
		    l, true)) {
	      int data_len = buffer.ByteCount;
        buffer.Context.EventDispatcher.StartElement("train", -1);
	      train = new TrainCharacteristics();
		    train.Decode(buffer, false, l.mValue);
        buffer.Context.EventDispatcher.EndElement("train", -1);
		    if ((buffer.ByteCount - data_len != l.mValue)
		      && (l.mValue != -9999))
			    throw new Asn1InvalidLengthException();
			  if (l.mValue == -9999)
				  MatchTag(buffer, Asn1Tag.EOC);
    	}

      // The outer sequence follows the same rule: an explicit tag whose length came back as -9999
      // needs a closing end-of-contents tag.
      if (explicitTagging && len0 == -9999)
        MatchTag(buffer, Asn1Tag.EOC);
    }

    public override int Encode(Asn1BerEncodeBuffer buffer,
                                  bool explicitTagging)
    {
	    // Members are encoded from last to first, and each member's content comes before its own
	    // tag and length, so the length passed to EncodeTagAndLength is the byte count just
	    // produced. The returned total includes every header written, plus the SEQUENCE header
	    // when explicitTagging is set.
	    int _bytesEncoded = 0;
	    int _codeLen;

	    if (train != null) {
    		buffer.Context.EventDispatcher.StartElement("train", -1);
		    _codeLen = train.Encode(buffer, false);
		    _bytesEncoded += buffer.EncodeTagAndLength(
			    (short)128, 
			    (short)0x20, 
			    2, 
			    _codeLen);
		    _bytesEncoded += _codeLen;
    		buffer.Context.EventDispatcher.EndElement("train", -1);
	    }

	    if (trailer != null) {
    		buffer.Context.EventDispatcher.StartElement("trailer", -1);
		    _codeLen = trailer.Encode(buffer, false);
		    _bytesEncoded += buffer.EncodeTagAndLength(
			    (short)128, 
			    (short)0x20, 
			    1, 
			    _codeLen);
		    _bytesEncoded += _codeLen;
    		buffer.Context.EventDispatcher.EndElement("trailer", -1);
	    }

	    if (tractor != null) {
    		buffer.Context.EventDispatcher.StartElement("tractor", -1);
		    _codeLen = tractor.Encode(buffer, false);
		    _bytesEncoded += buffer.EncodeTagAndLength(
			    (short)128, 
			    (short)0x20, 
			    0, 
			    _codeLen);
		    _bytesEncoded += _codeLen;
    		buffer.Context.EventDispatcher.EndElement("tractor", -1);
	    }

      if (explicitTagging)
        _bytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _bytesEncoded);
	    return _bytesEncoded;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
		    Init();

        // seqMap marks the keys already read (0 tractor, 1 trailer, 2 train), so a repeated key
        // throws Asn1SetDuplicateException instead of overwriting the member.
        bool[] seqMap = new bool[3];

		    buffer.ReadCharacter('{');
		    // An empty object {} skips the loop and leaves all members null.
		    if (buffer.NextCharacterIsNot('}')) {
			    for (;;) {
			      string elemName = buffer.ReadString();
			      buffer.ReadCharacter(':');

                  // Keys may come in any order. Any key other than the three member names throws
                  // Asn1Exception, so unknown fields are never skipped.
                  if (elemName.Equals("tractor"))
                  {
                    if (seqMap[0])
						  throw new Asn1SetDuplicateException("tractor");
					  seqMap[0] = true;
					  // A value that begins with 'n' is read as JSON null, and the member stays
					  // null.
					  if (buffer.NextCharacterIs('n')) {
						    buffer.ReadNull();
					  } else {
						    tractor = new TractorCharacteristics();
						    tractor.Decode(buffer);
					  }
                  }
                  else if (elemName.Equals("trailer"))
                  {
                    if (seqMap[1])
						  throw new Asn1SetDuplicateException("trailer");
					  seqMap[1] = true;
					  if (buffer.NextCharacterIs('n')) {
						    buffer.ReadNull();
					  } else {
						    trailer = new CompleteVehicleCharacteristics_trailer();
						    trailer.Decode(buffer);
					  }
                  }
                  else if (elemName.Equals("train"))
                  {
                    if (seqMap[2])
						  throw new Asn1SetDuplicateException("train");
					  seqMap[2] = true;
					  if (buffer.NextCharacterIs('n')) {
						    buffer.ReadNull();
					  } else {
						    train = new TrainCharacteristics();
						    train.Decode(buffer);
					  }
                  }
                  else
                    throw new Asn1Exception("unexpected elem: " + elemName);

                  // The loop goes on only while a comma follows a value. After the last value, the
                  // closing brace is required.
                  if (!buffer.NextCharacterIs(','))
				  break;
			      buffer.ReadCharacter(',');
			    }
		    }
		    buffer.ReadCharacter('}');
    }

    public override void Encode(Asn1JsonOutputStream outstream)
    {
		    // firstTime becomes true once a member has been written, so a comma goes before
		    // trailer or train only when something came before it. With only train set, the output
		    // is {"train":...} with no comma.
		    bool firstTime = false;

        outstream.Write('{');
		    outstream.IncrLevel();
		    outstream.Indent();
	    if (tractor != null) {
	      outstream.Write('\"');
	      outstream.Write("tractor");
	      outstream.Write("\":");
		      tractor.Encode(outstream);
		    firstTime = true;
	    }
	    if (trailer != null) {
		      if (firstTime) {
            outstream.Write(',');
			      outstream.Indent();
		      }
	      outstream.Write('\"');
	      outstream.Write("trailer");
	      outstream.Write("\":");
		      trailer.Encode(outstream);
		    firstTime = true;
	    }
	    if (train != null) {
		      if (firstTime) {
            outstream.Write(',');
			      outstream.Indent();
		      }
	      outstream.Write('\"');
	      outstream.Write("train");
	      outstream.Write("\":");
		      train.Encode(outstream);
	    }
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write('}');
    }
    /// <summary>
    /// All three presence bits are read before any member content, in the order Encode writes them.
    /// A member is decoded only when its bit is set.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
		    Init();

		    bool tractorPresent = buffer.DecodeBit("tractorPresent");
		    bool trailerPresent = buffer.DecodeBit("trailerPresent");
		    bool trainPresent = buffer.DecodeBit("trainPresent");

        if (tractorPresent) {
		    buffer.Context.EventDispatcher.StartElement("tractor", -1);
		    tractor = new TractorCharacteristics();
		    tractor.Decode(buffer);
		    buffer.Context.EventDispatcher.EndElement("tractor", -1);
        } else
          tractor = null;
        if (trailerPresent) {
		    buffer.Context.EventDispatcher.StartElement("trailer", -1);
		    trailer = new CompleteVehicleCharacteristics_trailer();
		    trailer.Decode(buffer);
		    buffer.Context.EventDispatcher.EndElement("trailer", -1);
        } else
          trailer = null;
        if (trainPresent) {
		    buffer.Context.EventDispatcher.StartElement("train", -1);
		    train = new TrainCharacteristics();
		    train.Decode(buffer);
		    buffer.Context.EventDispatcher.EndElement("train", -1);
        } else
          train = null;
    }
    /// <summary>
    /// The presence bits must come before the member contents and keep the order tractor, trailer,
    /// train, because Decode reads them that way.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
		    buffer.EncodeBit(tractor != null, null);
		    buffer.EncodeBit(trailer != null, null);
		    buffer.EncodeBit(train != null, null);

	    if (tractor != null) {
	      buffer.Context.EventDispatcher.StartElement("tractor", -1);
		    tractor.Encode(buffer);
	      buffer.Context.EventDispatcher.EndElement("tractor", -1);
	    }
	    if (trailer != null) {
	      buffer.Context.EventDispatcher.StartElement("trailer", -1);
		    trailer.Encode(buffer);
	      buffer.Context.EventDispatcher.EndElement("trailer", -1);
	    }
	    if (train != null) {
	      buffer.Context.EventDispatcher.StartElement("train", -1);
		    train.Encode(buffer);
	      buffer.Context.EventDispatcher.EndElement("train", -1);
	    }
    }

    /// <summary>
    /// Moves the reader onto its first node and requires a start element before decoding the
    /// members inside it.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
       	Decode(reader, false);
    }

    public void Decode(XmlReader reader, bool asGroup)
    {
        Init();

        // A self-closing element is consumed whole and leaves all members null. When asGroup is
        // set, members are read at the reader's current position without entering or leaving an
        // enclosing element.
        if (!asGroup && reader.IsEmptyElement)  { reader.Read(); return; }

        String elemName = null;

		// Steps into the element. The next content must be a child start tag or the enclosing end
		// tag; anything else throws XmlException.
		if (!asGroup) {
		reader.Read();
		reader.MoveToContent();
		if ((reader.NodeType != XmlNodeType.Element) &&
		  (reader.NodeType != XmlNodeType.EndElement))
		throw new XmlException("tag expected");
	    }

	if (reader.NodeType == XmlNodeType.Element) {
     elemName = reader.LocalName;
     // The do-while(false) runs once so that break can skip the remaining member checks as soon as
     // the enclosing end tag is reached. Members must appear in the order tractor, trailer, train,
     // and each is tried only after the one before it.
     do {
		if (elemName.Equals("tractor")) {
			tractor = new TractorCharacteristics();
			tractor.Decode(reader, false);

			reader.MoveToContent();
			if ((reader.NodeType != XmlNodeType.Element) &&
			  (reader.NodeType != XmlNodeType.EndElement))
			throw new XmlException("tag expected");
			if (reader.NodeType != XmlNodeType.Element)
				break;
		    elemName = reader.LocalName;
		}
    	if (elemName.Equals("trailer")) {
    		trailer = new CompleteVehicleCharacteristics_trailer();
    		trailer.Decode(reader, false);

    		reader.MoveToContent();
    		if ((reader.NodeType != XmlNodeType.Element) &&
    			(reader.NodeType != XmlNodeType.EndElement))
    			throw new XmlException("tag expected");
    		if (reader.NodeType != XmlNodeType.Element)
    			break;
    		elemName = reader.LocalName;
    	}
    	if (elemName.Equals("train")) {
    		train = new TrainCharacteristics();
    		train.Decode(reader, false);

    		reader.MoveToContent();
    		if ((reader.NodeType != XmlNodeType.Element) &&
    			(reader.NodeType != XmlNodeType.EndElement))
    			throw new XmlException("tag expected");
          if (reader.NodeType == XmlNodeType.Element) elemName = reader.LocalName;
    	}
     } while (false);
    }
		// An element still current here was not taken in order, so it is reported. For
		// <train/><tractor/>, train is decoded, then tractor is left over and throws
		// Asn1XmlUnexpElemExc. Otherwise the reader moves past the end tag.
		if (!asGroup) {
		  if (reader.NodeType == XmlNodeType.Element)
		    throw new Asn1XmlUnexpElemExc(reader.LocalName);
		  reader.Read();
 		}
     }

    /// <summary>
    /// Uses the type name when no element name is given. Members are written as child elements
    /// named after themselves, and null members are left out. The casts require the encoder to be
    /// an Asn1XmlXerEncoder.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
		    if (elemName == null) elemName = "CompleteVehicleCharacteristics";
		    buffer.EncodeStartElement(elemName);
		    ((Asn1XmlXerEncoder)buffer).IncrLevel();
		    if (tractor != null) {
    		  ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("tractor", -1);
			  tractor.Encode(buffer, "tractor");
    		  ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("tractor", -1);
		    }

		    if (trailer != null) {
    		  ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("trailer", -1);
			  trailer.Encode(buffer, "trailer");
    		  ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("trailer", -1);
		    }

		    if (train != null) {
    		  ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("train", -1);
			  train.Encode(buffer, "train");
    		  ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("train", -1);
		    }
		    ((Asn1XmlXerEncoder)buffer).DecrLevel();
		    buffer.EncodeEndElement(elemName);
    }


    /// <summary>
    /// Writes the name and an opening brace at _level, each non-null member one level deeper under
    /// its own name, and then the closing brace at _level.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level)
    {
      Indent(_out, _level);
      _out.WriteLine(_varName + " {");

      if (tractor != null) {
        tractor.Print(_out, "tractor", _level + 1);
      }
      if (trailer != null) {
        trailer.Print(_out, "trailer", _level + 1);
      }
      if (train != null) {
        train.Print(_out, "train", _level + 1);
      }
      Indent(_out, _level);
      _out.WriteLine("}");
    }
} // End of CompleteVehicleCharacteristics class
} // End of namespace - braroro.elvovia.its.etsi.ts
