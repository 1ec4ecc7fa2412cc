/*
 * Holds one ComputedLane record as a SEQUENCE of three required fields, four optional fields and
 * an open extension holder, and converts it to and from BER, JSON, PER and XER (XML), as well as
 * printing it as indented text. Every decoder first calls Init, so a reused instance never keeps
 * values from an earlier decode. Each decoder then fills the fields in the declared order and
 * rejects input that lacks any of the three required ones. Components outside the known set go
 * into extElem1, and each encoder writes them after the known fields. Most encode and decode steps
 * are bracketed by StartElement/EndElement calls on the buffer's EventDispatcher, using the
 * component name.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{

/// <summary>
/// Field order is the order the PER, JSON and XER codecs read and write, and the order BER
/// components must appear in on the wire.
/// </summary>
public class ComputedLane : Asn1Seq, Asn1XerDecodeMethod
{
	public String AsnTypeName { get {
        return "ComputedLane";
    } }
		
	/// <summary>
	/// Runs once, before the type is first used, passing two values from _DSRCValues to Asn1Type so
	/// they are in place before any encode or decode.
	/// </summary>
	static ComputedLane()
  {
		Asn1Type._SetKey2(_DSRCValues._rtkey);
		Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

	/// <summary>
	/// The first three fields must be set before encoding, and every decoder rejects input that
	/// lacks them. The next four are optional and stay null when absent.
	/// </summary>
	public LaneID referenceLaneId;
	public ComputedLane_offsetXaxis offsetXaxis;
	public ComputedLane_offsetYaxis offsetYaxis;
	public Angle rotateXY;
	public Scale_B12 scaleXaxis;
	public Scale_B12 scaleYaxis;
	public ComputedLane_regional regional;

	/// <summary>
	/// Collects components beyond the seven named ones during decoding, so they can be written back
	/// out unchanged. It is null when there are none.
	/// </summary>
	public Asn1OpenExt extElem1;

	/// <summary>
	/// Sets every field to null, including extElem1, so the object starts with no components.
	/// </summary>
	public ComputedLane() {
		Init();
	}

	/// <summary>
	/// Assigns all seven named fields as given. extElem1 is not touched and keeps its default null.
	/// </summary>
	public ComputedLane(LaneID referenceLaneId_,
			    ComputedLane_offsetXaxis offsetXaxis_,
			    ComputedLane_offsetYaxis offsetYaxis_,
			    Angle rotateXY_, Scale_B12 scaleXaxis_, Scale_B12 scaleYaxis_,
			    ComputedLane_regional regional_) {
		referenceLaneId = referenceLaneId_;
		offsetXaxis = offsetXaxis_;
		offsetYaxis = offsetYaxis_;
		rotateXY = rotateXY_;
		scaleXaxis = scaleXaxis_;
		scaleYaxis = scaleYaxis_;
		regional = regional_;
	}

	/// <summary>
	/// Sets only the required fields. The optional fields and extElem1 keep their default null, so
	/// encoders treat them as absent.
	/// </summary>
	public ComputedLane(LaneID referenceLaneId_,
			    ComputedLane_offsetXaxis offsetXaxis_,
			    ComputedLane_offsetYaxis offsetYaxis_) {
		referenceLaneId = referenceLaneId_;
		offsetXaxis = offsetXaxis_;
		offsetYaxis = offsetYaxis_;
	}

	/// <summary>
	/// Wraps the raw numbers in their ASN.1 types. An optional field therefore always ends up
	/// present here, even when the value is 0.
	/// </summary>
	public ComputedLane(long referenceLaneId_,
			    ComputedLane_offsetXaxis offsetXaxis_,
			    ComputedLane_offsetYaxis offsetYaxis_, long rotateXY_,
			    long scaleXaxis_, long scaleYaxis_,
			    ComputedLane_regional regional_) {
		referenceLaneId = new LaneID(referenceLaneId_);
		offsetXaxis = offsetXaxis_;
		offsetYaxis = offsetYaxis_;
		rotateXY = new Angle(rotateXY_); 
        		scaleXaxis = new Scale_B12(scaleXaxis_);
		scaleYaxis = new Scale_B12(scaleYaxis_);
		regional = regional_;
	}

	public ComputedLane(long referenceLaneId_,
			    ComputedLane_offsetXaxis offsetXaxis_,
			    ComputedLane_offsetYaxis offsetYaxis_) {
		referenceLaneId = new LaneID(referenceLaneId_);
		offsetXaxis = offsetXaxis_;
		offsetYaxis = offsetYaxis_;
	}

    /// <summary>
    /// Each Decode overload calls this first, so fields missing from the new input end up null
    /// rather than holding stale values.
    /// </summary>
    public void Init() 
    {
		referenceLaneId = null;
		offsetXaxis = null;
		offsetYaxis = null;
		rotateXY = null;
		scaleXaxis = null;
		scaleYaxis = null;
		regional = null;
		extElem1 = null;
    }


/// <summary>
/// Compares all eight fields one by one. Two nulls count as equal, and a null on one side only
/// counts as unequal. Non-null fields defer to their own Equals.
/// </summary>
public override bool Equals(Object obj)
{
   if (this == obj) return true;
   if (obj is ComputedLane == false) return false;
   ComputedLane lObj = (ComputedLane)obj;

   if (referenceLaneId == null)
   {
      if (lObj.referenceLaneId != null) return false;
   }
   else if (!referenceLaneId.Equals(lObj.referenceLaneId)) return false;

   if (offsetXaxis == null)
   {
      if (lObj.offsetXaxis != null) return false;
   }
   else if (!offsetXaxis.Equals(lObj.offsetXaxis)) return false;

   if (offsetYaxis == null)
   {
      if (lObj.offsetYaxis != null) return false;
   }
   else if (!offsetYaxis.Equals(lObj.offsetYaxis)) return false;

   if (rotateXY == null)
   {
      if (lObj.rotateXY != null) return false;
   }
   else if (!rotateXY.Equals(lObj.rotateXY)) return false;

   if (scaleXaxis == null)
   {
      if (lObj.scaleXaxis != null) return false;
   }
   else if (!scaleXaxis.Equals(lObj.scaleXaxis)) return false;

   if (scaleYaxis == null)
   {
      if (lObj.scaleYaxis != null) return false;
   }
   else if (!scaleYaxis.Equals(lObj.scaleYaxis)) return false;

   if (regional == null)
   {
      if (lObj.regional != null) return false;
   }
   else if (!regional.Equals(lObj.regional)) return false;

   if (extElem1 == null)
   {
      if (lObj.extElem1 != null) return false;
   }
   else if (!extElem1.Equals(lObj.extElem1)) return false;

   return true;
}

/// <summary>
/// Null fields are skipped rather than mixed in. For example, with only referenceLaneId set and its
/// hash equal to 5, the result is 31*1+5 = 36. Overflow wraps under C#'s default unchecked
/// arithmetic. The fields used match Equals, so equal objects hash alike.
/// </summary>
public override int GetHashCode()
{
   int result = 1;
   if (referenceLaneId != null) result = 31 * result + referenceLaneId.GetHashCode();
   if (offsetXaxis != null) result = 31 * result + offsetXaxis.GetHashCode();
   if (offsetYaxis != null) result = 31 * result + offsetYaxis.GetHashCode();
   if (rotateXY != null) result = 31 * result + rotateXY.GetHashCode();
   if (scaleXaxis != null) result = 31 * result + scaleXaxis.GetHashCode();
   if (scaleYaxis != null) result = 31 * result + scaleYaxis.GetHashCode();
   if (regional != null) result = 31 * result + regional.GetHashCode();
   if (extElem1 != null) result = 31 * result + extElem1.GetHashCode();
   return result;
}

		/// <summary>
		/// Seven named components plus the extension holder.
		/// </summary>
		public override int GetElementCount() 
		{
			return (8);
		}

		/// <summary>
		/// Indexes follow field order, with extElem1 last at 7. Any index outside 0..7 yields null
		/// instead of throwing.
		/// </summary>
		public override Object GetElementValue(int index) 
		{
			switch (index) {
				case 0: return referenceLaneId;
				case 1: return offsetXaxis;
				case 2: return offsetYaxis;
				case 3: return rotateXY;
				case 4: return scaleXaxis;
				case 5: return scaleYaxis;
				case 6: return regional;
				case 7: return extElem1;
				default: return null;
			}
		}

		/// <summary>
		/// Index 7, the extension holder, has no element name and returns null, the same as an
		/// out-of-range index.
		/// </summary>
		public override String GetElementName(int index) 
		{
			switch (index) {
				case 0: return "referenceLaneId";
				case 1: return "offsetXaxis";
				case 2: return "offsetYaxis";
				case 3: return "rotateXY";
				case 4: return "scaleXaxis";
				case 5: return "scaleYaxis";
				case 6: return "regional";
				case 7: return null;
				default: return null;
			}
		}

		/// <summary>
		/// Reads the components in order, each under its own context tag. A missing required
		/// component throws. A missing optional one leaves the field null after Init, and whatever
		/// content remains before the context ends is treated as extension data.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
  {
            int totalLen;
			IntHolder lenHolder = new IntHolder();
            Boolean decodeResult;

            // With explicit tagging, the SEQUENCE tag is read here and its length comes from that
            // tag. Otherwise the caller has already consumed the tag and passes the length in.
            totalLen = explicitTagging ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE):implicitLength;
            Init();
            // Bounds the element search to this SEQUENCE's length, so MatchElemTag and Expired see
            // only this record's contents.
            Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer, totalLen);

			// 128 is the context-specific tag class and 0 the primitive form, with tag number 0
			// for the first component. On a match, lenHolder receives the element's length.
			decodeResult = lcontext.MatchElemTag((short)128, (short)0, 0, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("referenceLaneId", -1);
				referenceLaneId = new LaneID();
				referenceLaneId.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("referenceLaneId", -1);
                                // The change in ByteCount across the element must equal the length
                                // from its header. A length of -9999 skips this check.
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
			}
			else throw new Asn1MissingRequiredException(buffer);
			// The offsets use the constructed form (32) and are decoded with explicit tagging, so
			// their own inner tag is read inside the [1] or [2] wrapper.
			decodeResult = lcontext.MatchElemTag((short)128, (short)32, 1, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("offsetXaxis", -1);
				offsetXaxis = new ComputedLane_offsetXaxis();
				offsetXaxis.Decode(buffer, true, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("offsetXaxis", -1);
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
                                // When the wrapper's length was -9999, an end-of-contents tag
                                // follows the inner value and is consumed here.
                                if(lenHolder.mValue == -9999)
                                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
			else throw new Asn1MissingRequiredException(buffer);
			decodeResult = lcontext.MatchElemTag((short)128, (short)32, 2, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("offsetYaxis", -1);
				offsetYaxis = new ComputedLane_offsetYaxis();
				offsetYaxis.Decode(buffer, true, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("offsetYaxis", -1);
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
                                if(lenHolder.mValue == -9999)
                                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
			else throw new Asn1MissingRequiredException(buffer);
			// Optional components have no else branch. If the tag does not match, the field stays
			// null and the next tag is tried.
			decodeResult = lcontext.MatchElemTag((short)128, (short)0, 3, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("rotateXY", -1);
				rotateXY = new Angle();
				rotateXY.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("rotateXY", -1);
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
			}
			decodeResult = lcontext.MatchElemTag((short)128, (short)0, 4, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("scaleXaxis", -1);
				scaleXaxis = new Scale_B12();
				scaleXaxis.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("scaleXaxis", -1);
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
			}
			decodeResult = lcontext.MatchElemTag((short)128, (short)0, 5, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("scaleYaxis", -1);
				scaleYaxis = new Scale_B12();
				scaleYaxis.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("scaleYaxis", -1);
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
			}
			decodeResult = lcontext.MatchElemTag((short)128, (short)32, 6, lenHolder, true);
			if (decodeResult == true) {
				int elemLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new ComputedLane_regional();
				regional.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
                                if (buffer.ByteCount - elemLen!= lenHolder.mValue &&
                                    lenHolder.mValue != -9999)
                                    throw new Asn1InvalidLengthException();
                                if(lenHolder.mValue == -9999)
                                    Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
			}
			// Bytes left in the SEQUENCE after the known components are read, one component at a
			// time, into a new extension holder until the context runs out.
			if(!lcontext.Expired()) {
			extElem1 = new Asn1OpenExt();
				while(!lcontext.Expired()) {
			extElem1.DecodeEventComponent(buffer);
				}
			}
			else extElem1 = null;
                        // Only an explicitly tagged SEQUENCE with length -9999 carries its own
                        // closing end-of-contents tag.
                        if(explicitTagging && totalLen == -9999)
                            Asn1Type.MatchTag(buffer, Asn1Tag.EOC);


	}
		/// <summary>
		/// Components are written last to first, and each tag and length goes in after its
		/// contents. This relies on the buffer growing toward its front, so the output reads
		/// referenceLaneId first. The return value is the total byte count written, headers
		/// included.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
            int totalLen = 0, len;

			// Extension content is written as is, with no added tag, which matches how the decoder
			// reads leftover components.
			if (extElem1 != null) { 
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				len = extElem1.Encode(buffer, false);
				totalLen += len;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}
			if (regional != null) { 
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				len = regional.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)128, (short)32, 6, len);
				totalLen += len;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			if (scaleYaxis != null) { 
				buffer.Context.EventDispatcher.StartElement("scaleYaxis", -1);
				len = scaleYaxis.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)128, (short)0, 5, len);
				totalLen += len;
				buffer.Context.EventDispatcher.EndElement("scaleYaxis", -1);
			}
			if (scaleXaxis != null) { 
				buffer.Context.EventDispatcher.StartElement("scaleXaxis", -1);
				len = scaleXaxis.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)128, (short)0, 4, len);
				totalLen += len;
				buffer.Context.EventDispatcher.EndElement("scaleXaxis", -1);
			}
			if (rotateXY != null) { 
				buffer.Context.EventDispatcher.StartElement("rotateXY", -1);
				len = rotateXY.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)128, (short)0, 3, len);
				totalLen += len;
				buffer.Context.EventDispatcher.EndElement("rotateXY", -1);
			}
			buffer.Context.EventDispatcher.StartElement("offsetYaxis", -1);
			// As in Decode, the offsets are encoded with their own tag (explicit true) inside a
			// constructed [2] or [1] wrapper.
			len = offsetYaxis.Encode(buffer, true);
			totalLen += buffer.EncodeTagAndLength((short)128, (short)32, 2, len);
			totalLen += len;
			buffer.Context.EventDispatcher.EndElement("offsetYaxis", -1);
			buffer.Context.EventDispatcher.StartElement("offsetXaxis", -1);
			len = offsetXaxis.Encode(buffer, true);
			totalLen += buffer.EncodeTagAndLength((short)128, (short)32, 1, len);
			totalLen += len;
			buffer.Context.EventDispatcher.EndElement("offsetXaxis", -1);
			buffer.Context.EventDispatcher.StartElement("referenceLaneId", -1);
			len = referenceLaneId.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength((short)128, (short)0, 0, len);
			totalLen += len;
			buffer.Context.EventDispatcher.EndElement("referenceLaneId", -1);

            // The outer SEQUENCE header is added only when the caller wants explicit tagging. Its
            // length covers everything written above.
            if (explicitTagging) {
                totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
            }
            return totalLen;
         } //Encode

  
  			  /// <summary>
  			  /// Parses a JSON object whose members may come in any order. Known names fill their
  			  /// fields, unknown names go to extElem1, and the required fields are checked once the
  			  /// closing brace is read.
  			  /// </summary>
  			  public override void Decode(Asn1JsonDecodeBuffer buffer) 
  			  {

    		Init();
   			// One flag per named component, indexed 0..6 in field order, so a name that appears
   			// twice throws Asn1SetDuplicateException.
   			bool[] seqFlags = new bool[7];
   			buffer.ReadCharacter('{');
   			// An empty object skips the loop, so "{}" reaches the required-field checks and throws
   			// for referenceLaneId.
   			if(buffer.NextCharacterIsNot('}'))
   			{

     			for(;;)
     			{
       			String name = buffer.ReadString();
       			buffer.ReadCharacter(':');

       			if (name.Equals("referenceLaneId"))
       			{
       				if (seqFlags[0])
          			throw new Asn1SetDuplicateException("referenceLaneId");
       				seqFlags[0] = true;
       				referenceLaneId = new LaneID();
       				referenceLaneId.Decode(buffer);
       			}

       			else if (name.Equals("offsetXaxis"))
       			{
       				if (seqFlags[1])
          			throw new Asn1SetDuplicateException("offsetXaxis");
       				seqFlags[1] = true;
       				offsetXaxis = new ComputedLane_offsetXaxis();
       				offsetXaxis.Decode(buffer);
       			}

       			else if (name.Equals("offsetYaxis"))
       			{
       				if (seqFlags[2])
          			throw new Asn1SetDuplicateException("offsetYaxis");
       				seqFlags[2] = true;
       				offsetYaxis = new ComputedLane_offsetYaxis();
       				offsetYaxis.Decode(buffer);
       			}

       			else if (name.Equals("rotateXY"))
       			{
       				if (seqFlags[3])
          			throw new Asn1SetDuplicateException("rotateXY");
       				seqFlags[3] = true;

       				// A JSON null, detected by its leading 'n', is consumed and leaves the
       				// optional field null. The duplicate flag is still set, so a second occurrence
       				// is rejected.
       				if(buffer.NextCharacterIs('n'))
       				{
           			buffer.ReadNull();
       				}
       				else
       				{
       				rotateXY = new Angle();
       				rotateXY.Decode(buffer);
       				}
       			}

       			else if (name.Equals("scaleXaxis"))
       			{
       				if (seqFlags[4])
          			throw new Asn1SetDuplicateException("scaleXaxis");
       				seqFlags[4] = true;

       				if(buffer.NextCharacterIs('n'))
       				{
           			buffer.ReadNull();
       				}
       				else
       				{
       				scaleXaxis = new Scale_B12();
       				scaleXaxis.Decode(buffer);
       				}
       			}

       			else if (name.Equals("scaleYaxis"))
       			{
       				if (seqFlags[5])
          			throw new Asn1SetDuplicateException("scaleYaxis");
       				seqFlags[5] = true;

       				if(buffer.NextCharacterIs('n'))
       				{
           			buffer.ReadNull();
       				}
       				else
       				{
       				scaleYaxis = new Scale_B12();
       				scaleYaxis.Decode(buffer);
       				}
       			}

       			else if (name.Equals("regional"))
       			{
       				if (seqFlags[6])
          			throw new Asn1SetDuplicateException("regional");
       				seqFlags[6] = true;

       				if(buffer.NextCharacterIs('n'))
       				{
           			buffer.ReadNull();
       				}
       				else
       				{
       				regional = new ComputedLane_regional();
       				regional.Decode(buffer);
       				}
       			}

       			else {
			 			// Unrecognised member names are not rejected. They are handed to the
			 			// extension holder together with the name, to be read there.
			 			if(extElem1 == null)
			extElem1 = new Asn1OpenExt();
			 extElem1.DecodeExtension(buffer, name);
       			}

       			// A comma continues with the next member. Anything else ends the loop, and the
       			// closing brace is then required.
       			if(buffer.NextCharacterIs(','))
       				buffer.ReadCharacter(',');
       			else break;
     			}
   			}
   			buffer.ReadCharacter('}');

   			// Required fields are checked only after the whole object is parsed, because members
   			// may come in any order.
   			if (referenceLaneId == null)
   				throw new Asn1MissingRequiredException("referenceLaneId");
   			if (offsetXaxis == null)
   				throw new Asn1MissingRequiredException("offsetXaxis");
   			if (offsetYaxis == null)
   				throw new Asn1MissingRequiredException("offsetYaxis");
 
}

/// <summary>
/// Writes the members in field order. Required fields throw Asn1MissingRequiredException when null,
/// and optional ones are left out when null.
/// </summary>
public override void Encode(Asn1JsonOutputStream outstream)
{
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			// The check runs before the key is written, but the opening brace has already gone to
			// the stream, so a throw leaves partial output.
			if (referenceLaneId == null)
				throw new Asn1MissingRequiredException("referenceLaneId");
			outstream.Write('\"');
			outstream.Write("referenceLaneId");
			outstream.Write("\":");
			referenceLaneId.Encode(outstream);

			if (offsetXaxis == null)
				throw new Asn1MissingRequiredException("offsetXaxis");
			// Every member after the first is preceded by a comma and a new indented line.
			// referenceLaneId is always first, so it never needs one.
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("offsetXaxis");
			outstream.Write("\":");
			offsetXaxis.Encode(outstream);

			if (offsetYaxis == null)
				throw new Asn1MissingRequiredException("offsetYaxis");
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("offsetYaxis");
			outstream.Write("\":");
			offsetYaxis.Encode(outstream);

			if (rotateXY != null)	{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("rotateXY");
			outstream.Write("\":");
			rotateXY.Encode(outstream);
			}

			if (scaleXaxis != null)	{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("scaleXaxis");
			outstream.Write("\":");
			scaleXaxis.Encode(outstream);
			}

			if (scaleYaxis != null)	{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("scaleYaxis");
			outstream.Write("\":");
			scaleYaxis.Encode(outstream);
			}

			if (regional != null)	{
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("regional");
			outstream.Write("\":");
			regional.Encode(outstream);
			}

			// Extension members are written by the holder itself, including their names, without
			// the key written here for the named fields.
			if (extElem1 != null)	{
			outstream.Write(',');
			outstream.Indent();
			extElem1.Encode(outstream, false);
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
	}

		/// <summary>
		/// Reads the preamble bits first, then the root components in field order, then any
		/// extension additions. The bit order must match the PER Encode below exactly.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
  {

    Init();

    // Preamble: one extension bit, then one presence bit for each optional field, in field order.
    // The required fields have no bits.
    Boolean extBit = buffer.DecodeBit("extbit");
	Boolean rotateXYPresent = buffer.DecodeBit("rotateXYPresent");
	Boolean scaleXaxisPresent = buffer.DecodeBit("scaleXaxisPresent");
	Boolean scaleYaxisPresent = buffer.DecodeBit("scaleYaxisPresent");
	Boolean regionalPresent = buffer.DecodeBit("regionalPresent");

buffer.Context.EventDispatcher.StartElement("referenceLaneId", -1);     referenceLaneId = new LaneID();
    referenceLaneId.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("referenceLaneId", -1);
    
buffer.Context.EventDispatcher.StartElement("offsetXaxis", -1);     offsetXaxis = new ComputedLane_offsetXaxis();
    offsetXaxis.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("offsetXaxis", -1);
    
buffer.Context.EventDispatcher.StartElement("offsetYaxis", -1);     offsetYaxis = new ComputedLane_offsetYaxis();
    offsetYaxis.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("offsetYaxis", -1);
    
    if(rotateXYPresent) {
		buffer.Context.EventDispatcher.StartElement("rotateXY", -1);     rotateXY = new Angle();
    rotateXY.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("rotateXY", -1);
    }
    else
      rotateXY = null;

    if(scaleXaxisPresent) {
		buffer.Context.EventDispatcher.StartElement("scaleXaxis", -1);     scaleXaxis = new Scale_B12();
    scaleXaxis.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("scaleXaxis", -1);
    }
    else
      scaleXaxis = null;

    if(scaleYaxisPresent) {
		buffer.Context.EventDispatcher.StartElement("scaleYaxis", -1);     scaleYaxis = new Scale_B12();
    scaleYaxis.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("scaleYaxis", -1);
    }
    else
      scaleYaxis = null;

    if(regionalPresent) {
		buffer.Context.EventDispatcher.StartElement("regional", -1);     regional = new ComputedLane_regional();
    regional.Decode(buffer);
		buffer.Context.EventDispatcher.EndElement("regional", -1);
    }
    else
      regional = null;

    // Extension additions start with a count, then one bit per addition saying whether it is
    // present, then an open type for each present one.
    if(extBit) {
    int len = buffer.DecodeSmallLength();
    int i = 0;
	bool[] extBits = new bool[len];
      for(; i < len; )
        extBits[i++] = buffer.DecodeBit("unknown");
      i = 0;
    
    
    
    // i was reset to 0 just above, so this holds exactly when the count is above zero. With a
    // count of zero, extElem1 stays null.
    if (i < len) 
    {

      // handle extension components
      extElem1 = new Asn1OpenExt();
      int cnt = 0;
      for (; i < len; i++)
      {
        if (extBits[i])
        {
                    buffer.Context.EventDispatcher.StartElement("...", -1);
          extElem1.DecodeOpenType(buffer, true, cnt++);
                    buffer.Context.EventDispatcher.EndElement("...", -1);
        }
        else
        {
          // An absent addition still takes up its slot, so later additions keep their positions.
          // With bits 1,0,1, for example, slots 0 and 2 are filled and slot 1 is null.
          extElem1.SetOpenType(null, cnt++);
        }
      }
    }


      // Realigns the buffer to a byte boundary after reading the extension additions.
      buffer.ByteAlign();
    }
    
  }
  		
		/// <summary>
		/// Mirror of the PER Decode. For example, with rotateXY and regional set and no extensions,
		/// the preamble bits are 0,1,0,0,1, followed by the three required fields, rotateXY and
		/// regional.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// The extension bit is set only when the holder exists and has at least one entry. An
			// empty holder is encoded the same as a null one.
			Boolean extBit = (extElem1 != null && extElem1.mValue.Count != 0);
			buffer.EncodeBit(extBit, "extbit");
			//Encode if SEQUENCE has optional or default elements
			buffer.EncodeBit((rotateXY != null), null);
			buffer.EncodeBit((scaleXaxis != null), null);
			buffer.EncodeBit((scaleYaxis != null), null);
			buffer.EncodeBit((regional != null), null);

			// Unlike the BER encoder, each required field is checked here and throws
			// Asn1MissingRequiredException when null. By then the preamble bits have already been
			// written.
			if (referenceLaneId != null)	{
				buffer.Context.EventDispatcher.StartElement("referenceLaneId", -1);
			                referenceLaneId.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("referenceLaneId", -1);
			}
			else
				throw new Asn1MissingRequiredException("referenceLaneId");

			if (offsetXaxis != null)	{
				buffer.Context.EventDispatcher.StartElement("offsetXaxis", -1);
			                    offsetXaxis.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("offsetXaxis", -1);
			}
			else
				throw new Asn1MissingRequiredException("offsetXaxis");

			if (offsetYaxis != null)	{
				buffer.Context.EventDispatcher.StartElement("offsetYaxis", -1);
			                    offsetYaxis.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("offsetYaxis", -1);
			}
			else
				throw new Asn1MissingRequiredException("offsetYaxis");

			if (rotateXY != null)	{
				buffer.Context.EventDispatcher.StartElement("rotateXY", -1);
			                rotateXY.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("rotateXY", -1);
			}

			if (scaleXaxis != null)	{
				buffer.Context.EventDispatcher.StartElement("scaleXaxis", -1);
			                scaleXaxis.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("scaleXaxis", -1);
			}

			if (scaleYaxis != null)	{
				buffer.Context.EventDispatcher.StartElement("scaleYaxis", -1);
			                scaleYaxis.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("scaleYaxis", -1);
			}

			if (regional != null)	{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
			                  regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			// The count written is the number of holder entries and must match the count PER
			// Decode reads. It is followed by one presence bit per entry, then the entries
			// themselves.
			if (extBit) {
				int skip = 0;
                				if (extElem1 != null) skip += extElem1.mValue.Count;
                                                buffer.EncodeSmallLength(skip);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                extElem1.EncodeExtBits(buffer);
                if (extElem1 != null && extElem1.mValue.Count > 0)
                                     extElem1.Encode(buffer);
			}
    	}
	//Additional Methods for  XER Encoding/Decoding
	
			public void DecodeDocument(XmlReader reader) 
			{
				// Moves to the first node and requires it to be an element start. That element is
				// the record's own wrapper and is handed to Decode with asGroup false.
				reader.Read();
				if (!reader.IsStartElement())
					throw new Asn1Exception("start tag expected");
				this.Decode(reader,false);
			}

			/// <summary>
			/// With asGroup false, the reader must be on the record's start element, and its end
			/// element is consumed at the end. With asGroup true, the reader is already on the
			/// first child and stops at the first non-child node. Children must appear in field
			/// order.
			/// </summary>
			public void Decode(XmlReader reader, Boolean asGroup) 
			{
				Init();
				// An empty wrapper element, or input with no children, cannot supply
				// referenceLaneId, so it falls through to the throw at the bottom.
				if (asGroup || !reader.IsEmptyElement) 
				{
					String tname = null;

					// Steps from the wrapper's start tag to its first child. Text content there is
					// refused, because only elements or the closing tag are allowed.
					if(!asGroup) 
					{
						reader.Read();
						reader.MoveToContent();
						if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
						{
							throw new XmlException("tag expected");
						}
					}

					// Each required child must be the next element, by exact local name. A
					// different element throws Asn1XmlUnexpElemExc, and reaching the end instead
					// throws Asn1MissingRequiredException.
					if(reader.NodeType == ((XmlNodeType)XmlNodeType.Element)) 
					{
						tname = reader.LocalName;
						if (tname.Equals("referenceLaneId")) 
						{
							     referenceLaneId = new LaneID();
							     referenceLaneId.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
						} 
						else 
						{
							throw new Asn1XmlUnexpElemExc(tname);
						}
					}
					else 
					{
						throw new Asn1MissingRequiredException("referenceLaneId");
					}
					if(reader.NodeType == ((XmlNodeType)XmlNodeType.Element)) 
					{
						tname = reader.LocalName;
						if (tname.Equals("offsetXaxis")) 
						{
							     offsetXaxis = new ComputedLane_offsetXaxis();
							     offsetXaxis.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
						} 
						else 
						{
							throw new Asn1XmlUnexpElemExc(tname);
						}
					}
					else 
					{
						throw new Asn1MissingRequiredException("offsetXaxis");
					}
					if(reader.NodeType == ((XmlNodeType)XmlNodeType.Element)) 
					{
						tname = reader.LocalName;
						if (tname.Equals("offsetYaxis")) 
						{
							     offsetYaxis = new ComputedLane_offsetYaxis();
							     offsetYaxis.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
						} 
						else 
						{
							throw new Asn1XmlUnexpElemExc(tname);
						}
					}
					else 
					{
						throw new Asn1MissingRequiredException("offsetYaxis");
					}
					// tname holds the pending element's name. Each optional block that matches
					// reads its element and then loads the next name. A block that does not match
					// leaves tname as it is for the next check, so absent optional fields are
					// skipped.
					if(reader.NodeType == ((XmlNodeType)XmlNodeType.Element)) 
					{
						tname = reader.LocalName;
						bool moreElements = true;
						if (tname.Equals("rotateXY")) 
						{
							     rotateXY = new Angle();
							     rotateXY.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
							// Reaching the closing tag sets moreElements to false, which turns off
							// the remaining optional checks.
							if(reader.NodeType != ((XmlNodeType)XmlNodeType.Element)) 
								moreElements = false;
							else
								tname = reader.LocalName;
						} 
						if (moreElements && tname.Equals("scaleXaxis")) 
						{
							     scaleXaxis = new Scale_B12();
							     scaleXaxis.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
							if(reader.NodeType != ((XmlNodeType)XmlNodeType.Element)) 
								moreElements = false;
							else
								tname = reader.LocalName;
						} 
						if (moreElements && tname.Equals("scaleYaxis")) 
						{
							     scaleYaxis = new Scale_B12();
							     scaleYaxis.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
							if(reader.NodeType != ((XmlNodeType)XmlNodeType.Element)) 
								moreElements = false;
							else
								tname = reader.LocalName;
						} 
						if (moreElements && tname.Equals("regional")) 
						{
							     regional = new ComputedLane_regional();
							     regional.Decode(reader, false);
							reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
							// After regional, the next name is loaded only when another element
							// follows. The loop below then handles it.
							if(reader.NodeType == ((XmlNodeType)XmlNodeType.Element)) 
						tname = reader.LocalName;
						} 
					}

					// Every element still pending becomes an open-type entry in extElem1, at
					// positions 0, 1, 2 and so on. This includes unknown names, and also optional
					// ones that came out of order, such as rotateXY after scaleXaxis.
					int cnt = 0;
					while(reader.NodeType == ((XmlNodeType)XmlNodeType.Element))
					{

						Asn1OpenType any = new Asn1OpenType();
						any.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
						reader.MoveToContent();
				if (reader.NodeType != ((XmlNodeType)XmlNodeType.Element) && reader.NodeType != ((XmlNodeType)XmlNodeType.EndElement)) 
				{
					throw new XmlException("tag expected");
				}
						if (extElem1 == null)
							extElem1 = new Asn1OpenExt();
						extElem1.SetOpenType(any, cnt);
						cnt++;
					}

					// After the loop only the wrapper's end element may remain, and it is consumed
					// so the reader moves past this record.
					if (!asGroup) 
					{
						if(reader.NodeType == ((XmlNodeType)XmlNodeType.Element)) 
						{
							throw new Asn1XmlUnexpElemExc(reader.LocalName);
						}
						reader.Read();
					}
				} 
				else 
				{
					// Reached only when asGroup is false and the wrapper is an empty element.
					throw new Asn1MissingRequiredException("referenceLaneId");
				}
			}
		

		/// <summary>
		/// Writes a wrapper element around each present component, in field order. The required
		/// fields are written without a null check. Extensions come last.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName) 
		{
			// A null name falls back to the type name, so top-level output has a wrapper element.
			if(elemName == null) 
				elemName = "ComputedLane";
				
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement("referenceLaneId", -1);
				     referenceLaneId.Encode(buffer, "referenceLaneId");
			buffer.Context.EventDispatcher.EndElement("referenceLaneId", -1);
			buffer.Context.EventDispatcher.StartElement("offsetXaxis", -1);
				     offsetXaxis.Encode(buffer, "offsetXaxis");
			buffer.Context.EventDispatcher.EndElement("offsetXaxis", -1);
			buffer.Context.EventDispatcher.StartElement("offsetYaxis", -1);
				     offsetYaxis.Encode(buffer, "offsetYaxis");
			buffer.Context.EventDispatcher.EndElement("offsetYaxis", -1);
			if (rotateXY != null)	{
				buffer.Context.EventDispatcher.StartElement("rotateXY", -1);
				     rotateXY.Encode(buffer, "rotateXY");
			buffer.Context.EventDispatcher.EndElement("rotateXY", -1);
			}
			if (scaleXaxis != null)	{
				buffer.Context.EventDispatcher.StartElement("scaleXaxis", -1);
				     scaleXaxis.Encode(buffer, "scaleXaxis");
			buffer.Context.EventDispatcher.EndElement("scaleXaxis", -1);
			}
			if (scaleYaxis != null)	{
				buffer.Context.EventDispatcher.StartElement("scaleYaxis", -1);
				     scaleYaxis.Encode(buffer, "scaleYaxis");
			buffer.Context.EventDispatcher.EndElement("scaleYaxis", -1);
			}
			if (regional != null)	{
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				     regional.Encode(buffer, "regional");
			buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			// The holder writes its stored elements itself, with no wrapper name passed.
			if (extElem1 != null)  {
				extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
  
			 /// <summary>
			 /// Prints a named block, with each non-null field nested one indent level deeper. Null
			 /// fields are left out rather than printed as empty.
			 /// </summary>
			 public override void Print(TextWriter _out, String _varName, int _level)
			 {
				Indent(_out, _level);
				_out.WriteLine(_varName + " {");
				if (referenceLaneId != null) {
			 referenceLaneId.Print(_out, "referenceLaneId", _level + 1);
				}
				if (offsetXaxis != null) {
			 offsetXaxis.Print(_out, "offsetXaxis", _level + 1);
				}
				if (offsetYaxis != null) {
			 offsetYaxis.Print(_out, "offsetYaxis", _level + 1);
				}
				if (rotateXY != null) {
			 rotateXY.Print(_out, "rotateXY", _level + 1);
				}
				if (scaleXaxis != null) {
			 scaleXaxis.Print(_out, "scaleXaxis", _level + 1);
				}
				if (scaleYaxis != null) {
			 scaleYaxis.Print(_out, "scaleYaxis", _level + 1);
				}
				if (regional != null) {
			 regional.Print(_out, "regional", _level + 1);
				}
				// The extension holder is labelled with its type name in parentheses when that
				// name is non-empty, and as just "extElem1" otherwise.
				if (extElem1 != null) {
		 String typeName = extElem1.AsnTypeName;
		 if (typeName != null && !typeName.Equals("")) {
		 typeName = " (" + typeName + ")";}
		 else typeName = "";
		 extElem1.Print(_out, "extElem1" + typeName, _level + 1);
				}
				Indent(_out, _level);
				_out.WriteLine("}");
			 }
  
};
}
