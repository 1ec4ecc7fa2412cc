/*
 * Converts one ASN.1 SEQUENCE of eight components, of which only drn is required, to and from BER,
 * JSON, PER and XML, and prints it as indented text. Every decoder first calls Init to clear all
 * fields and then fills in only the components it finds, so an absent optional component stays
 * null. The encoders emit components in declaration order (drn, dp, dr, rne, stnId, stnText, dcp,
 * ddp), and only the JSON decoder accepts them in any order. The ranges drn 0..7 and rne and stnId
 * 1..999 are enforced by each codec, either by explicit checks or by the bounds passed to PER, and
 * never by the constructors. DDD_IO_dp, DDD_IO_dr and DistanceOrDuration encode and decode
 * themselves through their own methods, while the integer and text components are handled by
 * runtime primitives.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{
    public class DDD_IO : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Required component in the range 0..7; the BER, JSON and XER decoders throw
        /// Asn1MissingRequiredException when it is absent, while PER has no presence bit for it and
        /// always reads it.
        /// </summary>
        public Com.Garlabex.Asn1.Runtime.Asn1Integer drn;
        /// <summary>
        /// This and every field below are optional: null means absent, each encoder skips a null
        /// one, and each decoder leaves it null unless the component is found.
        /// </summary>
        public DDD_IO_dp dp;
        public DDD_IO_dr dr;
        /// <summary>
        /// Kept within 1..999 by explicit checks in the BER, JSON and XER paths and by the bounds
        /// passed to the PER calls.
        /// </summary>
        public Com.Garlabex.Asn1.Runtime.Asn1Integer rne;
        /// <summary>
        /// Same 1..999 range as rne, enforced at the same points in each codec.
        /// </summary>
        public Com.Garlabex.Asn1.Runtime.Asn1Integer stnId;
        /// <summary>
        /// Text component; no length or character limit is checked in this class.
        /// </summary>
        public Com.Garlabex.Asn1.Runtime.Asn1UTF8String stnText;
        /// <summary>
        /// dcp and ddp share one type and are told apart only by their context tags 6 and 7 in BER,
        /// by position and presence bit in PER, and by member or element name in JSON and XML.
        /// </summary>
        public DistanceOrDuration dcp;
        public DistanceOrDuration ddp;

        /// <summary>
        /// Schema spelling with a hyphen, unlike the class name; the XER encoder uses the same text
        /// as its default element name.
        /// </summary>
        public String AsnTypeName
        {
            get
            {
                return "DDD-IO";
            }
        }
        

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, so these
		/// runtime settings are in place before any coding method here executes.
		/// </summary>
		static DDD_IO ()
		{
	        Asn1Type._SetKey2(_IVIValues._rtkey);
	        Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

        /// <summary>
        /// Leaves every component null, including drn, so drn must be set before any encoder is
        /// called.
        /// </summary>
        public DDD_IO()
        {
            Init();
        }

        /// <summary>
        /// Stores the given objects by reference and checks no ranges, so an out-of-range value
        /// only surfaces when an encoder runs.
        /// </summary>
        public DDD_IO(
            Com.Garlabex.Asn1.Runtime.Asn1Integer drn_,
            DDD_IO_dp dp_,
            DDD_IO_dr dr_,
            Com.Garlabex.Asn1.Runtime.Asn1Integer rne_,
            Com.Garlabex.Asn1.Runtime.Asn1Integer stnId_,
            Com.Garlabex.Asn1.Runtime.Asn1UTF8String stnText_,
            DistanceOrDuration dcp_,
            DistanceOrDuration ddp_
            )
        {
            drn = drn_;
            dp = dp_;
            dr = dr_;
            rne = rne_;
            stnId = stnId_;
            stnText = stnText_;
            dcp = dcp_;
            ddp = ddp_;
        }

        /// <summary>
        /// Sets only the required component and leaves every optional one absent.
        /// </summary>
        public DDD_IO(
            Com.Garlabex.Asn1.Runtime.Asn1Integer drn_
            )
        {
            drn = drn_;
        }

        /// <summary>
        /// Wraps each plain long or string in a new Asn1Integer or Asn1UTF8String and stores the
        /// nested components as given; nothing is range-checked, so rne_ = 0 is accepted here and
        /// only rejected later by an encoder.
        /// </summary>
        public DDD_IO(
            long drn_,
            DDD_IO_dp dp_,
            DDD_IO_dr dr_,
            long rne_,
            long stnId_,
            string stnText_,
            DistanceOrDuration dcp_,
            DistanceOrDuration ddp_
            )
        {
            drn = new Com.Garlabex.Asn1.Runtime.Asn1Integer(drn_);
            dp = dp_;
            dr = dr_;
            rne = new Com.Garlabex.Asn1.Runtime.Asn1Integer(rne_);
            stnId = new Com.Garlabex.Asn1.Runtime.Asn1Integer(stnId_);
            stnText = new Com.Garlabex.Asn1.Runtime.Asn1UTF8String(stnText_);
            dcp = dcp_;
            ddp = ddp_;
        }

        /// <summary>
        /// Wraps drn_ and leaves every optional component absent.
        /// </summary>
        public DDD_IO(
            long drn_
            )
        {
            drn = new Com.Garlabex.Asn1.Runtime.Asn1Integer(drn_);
        }


        /// <summary>
        /// Each decoder calls this first because the decoders only assign the components they find;
        /// without it, a reused instance would keep optional fields from an earlier decode.
        /// </summary>
        public void Init()
        {
            drn = null;
            dp = null;
            dr = null;
            rne = null;
            stnId = null;
            stnText = null;
            dcp = null;
            ddp = null;
        }

        /// <summary>
        /// Compares field by field in declaration order and returns at the first mismatch; two null
        /// fields count as equal, and a null field against a non-null one counts as different.
        /// </summary>
        public override bool Equals(Object obj) 
   		{
        	// The same reference short-circuits all field comparisons.
        	if (this == obj) return true;
 
        	// Rejects any other type, and null as well, since null is not a DDD_IO.
        	if(!(obj is DDD_IO)) return false;
 			DDD_IO o = (DDD_IO)obj;
 
        	if (drn == null)
        	{
				if (o.drn != null)
					return false;
        	}
        	else
				if (!drn.Equals(o.drn))
                    return false;
        	if (dp == null)
        	{
				if (o.dp != null)
					return false;
        	}
        	else
				if (!dp.Equals(o.dp))
                    return false;
        	if (dr == null)
        	{
				if (o.dr != null)
					return false;
        	}
        	else
				if (!dr.Equals(o.dr))
                    return false;
        	if (rne == null)
        	{
				if (o.rne != null)
					return false;
        	}
        	else
				if (!rne.Equals(o.rne))
                    return false;
        	if (stnId == null)
        	{
				if (o.stnId != null)
					return false;
        	}
        	else
				if (!stnId.Equals(o.stnId))
                    return false;
        	if (stnText == null)
        	{
				if (o.stnText != null)
					return false;
        	}
        	else
				if (!stnText.Equals(o.stnText))
                    return false;
        	if (dcp == null)
        	{
				if (o.dcp != null)
					return false;
        	}
        	else
				if (!dcp.Equals(o.dcp))
                    return false;
        	if (ddp == null)
        	{
				if (o.ddp != null)
					return false;
        	}
        	else
				if (!ddp.Equals(o.ddp))
                    return false;
            return true;
    	}

    	/// <summary>
    	/// Combines the field hashes with the multiply-by-31 scheme in declaration order, and a
    	/// null field leaves the running value unchanged. For example, all fields null gives 1, and
    	/// with only drn set and drn hashing to 5 the result is 31 * 1 + 5 = 36. Large values wrap
    	/// around instead of throwing in the default unchecked context.
    	/// </summary>
    	public override int GetHashCode()
        {
        	int hash = 1;
                     
            // Skipping null fields keeps equal instances, whose nulls fall in the same places, at
            // the same hash.
            if (drn != null)
                hash = 31 * hash + drn.GetHashCode();
            if (dp != null)
                hash = 31 * hash + dp.GetHashCode();
            if (dr != null)
                hash = 31 * hash + dr.GetHashCode();
            if (rne != null)
                hash = 31 * hash + rne.GetHashCode();
            if (stnId != null)
                hash = 31 * hash + stnId.GetHashCode();
            if (stnText != null)
                hash = 31 * hash + stnText.GetHashCode();
            if (dcp != null)
                hash = 31 * hash + dcp.GetHashCode();
            if (ddp != null)
                hash = 31 * hash + ddp.GetHashCode();
            return hash;
  		}

		/// <summary>
		/// Fixed at the eight fields; the index order in GetElementValue and GetElementName must
		/// agree with this count.
		/// </summary>
		public override int GetElementCount() { return 8; }
		/// <summary>
		/// Returns a component by its declaration index 0..7. An index outside that range yields
		/// null, and so does an absent optional component, so null alone does not tell the two
		/// apart.
		/// </summary>
		public override Object GetElementValue(int index)
		{
			switch (index) {
				case 0:
					return drn;
				case 1:
					return dp;
				case 2:
					return dr;
				case 3:
					return rne;
				case 4:
					return stnId;
				case 5:
					return stnText;
				case 6:
					return dcp;
				case 7:
					return ddp;
			}
			return null;
		}

        /// <summary>
        /// Returns the same member names the JSON and XML codecs write; an out-of-range index gives
        /// null.
        /// </summary>
        public override String GetElementName(int index)
        {
            switch (index) {
                case 0:
                    return "drn";
                case 1:
                    return "dp";
                case 2:
                    return "dr";
                case 3:
                    return "rne";
                case 4:
                    return "stnId";
                case 5:
                    return "stnText";
                case 6:
                    return "dcp";
                case 7:
                    return "ddp";
            }
            return null;
        }

        /// <summary>
        /// Reads the SEQUENCE body by trying each context tag once, from [0] to [7], so the
        /// components must arrive in that order. drn, tag [0], is the only one whose absence
        /// throws; a missing optional tag just leaves its field null.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
        {
            // With explicit tagging this method matches the outer SEQUENCE tag and takes its
            // length; otherwise the enclosing type has already read the tag and passes the length
            // in. A length of -9999 is paired with the end-of-contents match at the end of this
            // method.
            int sd = (explicitTagging) ? Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            Init();

            // Context over the sequence's sd bytes, used for every component tag match below.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, sd);
			// Reused for every component; each successful MatchElemTag overwrites it with that
			// component's length.
			IntHolder elemLen = new IntHolder(); 

            // drn is primitive (form 0) with context tag [0], and without it the whole sequence is
            // rejected.
            if (!context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, 0, (int)0, elemLen, true)) 
                throw new Asn1MissingRequiredException(buffer);
            else { 
                // Byte count before the component, so the check below can confirm that the decoder
                // consumed exactly the declared length.
                int startPos = buffer.ByteCount;
        
                // Start and end events bracket each component so that dispatcher listeners see its
                // name around the decode.
                buffer.Context.EventDispatcher.StartElement("drn", -1);
                drn = new Asn1Integer();
                drn.Decode(buffer, false, elemLen.mValue);
        
        		// The range is checked after decoding, so a well-formed drn of 8 still throws
        		// Asn1ConsVioException.
        		if (drn.mValue < 0 || drn.mValue > 7)
					throw new Asn1ConsVioException ("drn.mValue", drn.mValue);
				
                buffer.Context.EventDispatcher.EndElement("drn", -1);
                   
                // For example, a declared length of 2 where the integer decode consumed only 1
                // byte throws. The check is skipped for the -9999 length, which has no fixed size.
                if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

            }
       
            // Constructed components (form 0x0020) may use the -9999 length, so an end-of-contents
            // tag can follow them; the primitive components have no such step.
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 1, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("dp", -1);
                // false tells the nested type that its tag was already read here, so it decodes
                // from elemLen, just as this class's Decode uses implicitLength.
                dp = new DDD_IO_dp();
                dp.Decode(buffer, false, elemLen.mValue);
                
                buffer.Context.EventDispatcher.EndElement("dp", -1);
                
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

                // Consumes the end-of-contents octets that close a -9999-length component, so the
                // next tag match starts at the following component.
                if (elemLen.mValue == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
            
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 2, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("dr", -1);
                dr = new DDD_IO_dr();
                dr.Decode(buffer, false, elemLen.mValue);
                
                buffer.Context.EventDispatcher.EndElement("dr", -1);
                
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

                if (elemLen.mValue == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
            
            // rne shares the primitive form and the 1..999 range check with stnId below; a decoded
            // 0 or 1000 throws.
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, 0, (int)3, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
        
                buffer.Context.EventDispatcher.StartElement("rne", -1);
                rne = new Asn1Integer();
                rne.Decode(buffer, false, elemLen.mValue);
        
        		if (rne.mValue < 1 || rne.mValue > 999)
					throw new Asn1ConsVioException ("rne.mValue", rne.mValue);
				
                buffer.Context.EventDispatcher.EndElement("rne", -1);
                   
                if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

            }
       
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, 0, (int)4, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
        
                buffer.Context.EventDispatcher.StartElement("stnId", -1);
                stnId = new Asn1Integer();
                stnId.Decode(buffer, false, elemLen.mValue);
        
        		if (stnId.mValue < 1 || stnId.mValue > 999)
					throw new Asn1ConsVioException ("stnId.mValue", stnId.mValue);
				
                buffer.Context.EventDispatcher.EndElement("stnId", -1);
                   
                if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

            }
       
            // Primitive text component; only the length check applies to it, with no range or
            // end-of-contents step.
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, 0, (int)5, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("stnText", -1);
                stnText = new Asn1UTF8String();
                stnText.Decode(buffer, false, elemLen.mValue);
                
                buffer.Context.EventDispatcher.EndElement("stnText", -1);
                
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 
            }
            
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 6, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("dcp", -1);
                dcp = new DistanceOrDuration();
                dcp.Decode(buffer, false, elemLen.mValue);
                
                buffer.Context.EventDispatcher.EndElement("dcp", -1);
                
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

                if (elemLen.mValue == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
            
            if (context.MatchElemTag((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 7, elemLen, true)) 
            {
                int startPos = buffer.ByteCount;
                    
                buffer.Context.EventDispatcher.StartElement("ddp", -1);
                ddp = new DistanceOrDuration();
                ddp.Decode(buffer, false, elemLen.mValue);
                
                buffer.Context.EventDispatcher.EndElement("ddp", -1);
                
				if (buffer.ByteCount - startPos != elemLen.mValue && elemLen.mValue != -9999)
                    throw new Asn1InvalidLengthException(); 

                if (elemLen.mValue == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
            }
            // Closes a -9999-length outer SEQUENCE, but only when this method matched the outer
            // tag itself.
            if (explicitTagging && sd == -9999) Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }

        /// <summary>
        /// Encodes from ddp back to drn and writes each tag and length after its content, because
        /// that length is known only then. This order suits a buffer filled from its end toward its
        /// start, so the finished bytes read drn first and match Decode. Returns the total number
        /// of bytes added.
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int encodedLength = 0;
            int encLen;
            
            // A null optional component is skipped completely, with no tag or placeholder written.
            if (ddp != null)
            {
                buffer.Context.EventDispatcher.StartElement("ddp", -1);

                encLen = ddp.Encode(buffer, false);
                // Tag [7] with the constructed bit 0x0020, as Decode expects for ddp; the
                // primitive components below use form 0.
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 7, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("ddp", -1);
            }
            if (dcp != null)
            {
                buffer.Context.EventDispatcher.StartElement("dcp", -1);

                encLen = dcp.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 6, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("dcp", -1);
            }
            if (stnText != null)
            {
                buffer.Context.EventDispatcher.StartElement("stnText", -1);

                encLen = stnText.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, 0, 5, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("stnText", -1);
            }
            if (stnId != null)
            {
                buffer.Context.EventDispatcher.StartElement("stnId", -1);
        		// Range checked before any of this component's bytes are written; for example,
        		// stnId = 0 or 1000 throws.
        		if (stnId.mValue < 1 || stnId.mValue > 999)
					throw new Asn1ConsVioException ("stnId.mValue", stnId.mValue);

                encLen = stnId.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, 0, 4, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("stnId", -1);
            }
            if (rne != null)
            {
                buffer.Context.EventDispatcher.StartElement("rne", -1);
        		if (rne.mValue < 1 || rne.mValue > 999)
					throw new Asn1ConsVioException ("rne.mValue", rne.mValue);

                encLen = rne.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, 0, 3, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("rne", -1);
            }
            if (dr != null)
            {
                buffer.Context.EventDispatcher.StartElement("dr", -1);

                encLen = dr.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 2, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("dr", -1);
            }
            if (dp != null)
            {
                buffer.Context.EventDispatcher.StartElement("dp", -1);

                encLen = dp.Encode(buffer, false);
                encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, (short)0x0020, 1, encLen);
                encodedLength += encLen;

                buffer.Context.EventDispatcher.EndElement("dp", -1);
            }
            // drn is written last into the buffer, and so comes first in the output; unlike the
            // optional components it has no presence test.
            buffer.Context.EventDispatcher.StartElement("drn", -1);

    		if (drn.mValue < 0 || drn.mValue > 7)
				throw new Asn1ConsVioException ("drn.mValue", drn.mValue);

            encLen = drn.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength((short)Asn1Tag.CONTEXT_SPECIFIC, 0, 0, encLen);
            encodedLength += encLen;

            buffer.Context.EventDispatcher.EndElement("drn", -1);

            // The SEQUENCE tag and total length wrap everything written above, and encodedLength
            // then includes that header too. For example, 10 bytes of components plus a 2-byte
            // header returns 12.
            if (explicitTagging) 
	             encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);

            return encodedLength;
        }

        /// <summary>
        /// Reads a JSON object whose members may come in any order, and rejects duplicate members,
        /// unknown member names and a missing drn.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        { 
            Init();

            // One flag per component, indexed as in GetElementValue, so a second occurrence of the
            // same member throws Asn1SetDuplicateException.
            bool[] seenFlags = new bool[8];
            
            buffer.ReadCharacter('{');
            
            // An empty object {} skips the loop and then fails the drn check below.
            if (buffer.NextCharacterIsNot('}'))
		  	{
			  	for (;;)
			  	{
				  	String elemName = buffer.ReadString();
				  	
				  	buffer.ReadCharacter(':');

                    if (elemName.Equals("drn"))
                    {
                        if (seenFlags[0])
                            throw new Asn1SetDuplicateException("drn");
                        seenFlags[0] = true;

                        drn = new Asn1Integer();
                        drn.Decode(buffer);
        				if (drn.mValue < 0 || drn.mValue > 7)
							throw new Asn1ConsVioException ("drn.mValue", drn.mValue);
                    }
                    else if (elemName.Equals("dp"))
                    {
                        if (seenFlags[1])
                            throw new Asn1SetDuplicateException("dp");
                        seenFlags[1] = true;
				        
				        // A JSON null for an optional member is read and leaves the field null,
				        // the same as leaving the member out; drn has no such branch.
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        dp = new DDD_IO_dp();
	                        dp.Decode(buffer);
				        }
                    }
                    else if (elemName.Equals("dr"))
                    {
                        if (seenFlags[2])
                            throw new Asn1SetDuplicateException("dr");
                        seenFlags[2] = true;
				        
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        dr = new DDD_IO_dr();
	                        dr.Decode(buffer);
				        }
                    }
                    else if (elemName.Equals("rne"))
                    {
                        if (seenFlags[3])
                            throw new Asn1SetDuplicateException("rne");
                        seenFlags[3] = true;
				        
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        rne = new Asn1Integer();
	                        rne.Decode(buffer);
	        				if (rne.mValue < 1 || rne.mValue > 999)
								throw new Asn1ConsVioException ("rne.mValue", rne.mValue);
				        }
                    }
                    else if (elemName.Equals("stnId"))
                    {
                        if (seenFlags[4])
                            throw new Asn1SetDuplicateException("stnId");
                        seenFlags[4] = true;
				        
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        stnId = new Asn1Integer();
	                        stnId.Decode(buffer);
	        				if (stnId.mValue < 1 || stnId.mValue > 999)
								throw new Asn1ConsVioException ("stnId.mValue", stnId.mValue);
				        }
                    }
                    else if (elemName.Equals("stnText"))
                    {
                        if (seenFlags[5])
                            throw new Asn1SetDuplicateException("stnText");
                        seenFlags[5] = true;
				        
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        stnText = new Asn1UTF8String();
	                        stnText.Decode(buffer);
				        }
                    }
                    else if (elemName.Equals("dcp"))
                    {
                        if (seenFlags[6])
                            throw new Asn1SetDuplicateException("dcp");
                        seenFlags[6] = true;
				        
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        dcp = new DistanceOrDuration();
	                        dcp.Decode(buffer);
				        }
                    }
                    else if (elemName.Equals("ddp"))
                    {
                        if (seenFlags[7])
                            throw new Asn1SetDuplicateException("ddp");
                        seenFlags[7] = true;
				        
				        if (buffer.NextCharacterIs('n')) buffer.ReadNull();
				        else
				        {
	                        ddp = new DistanceOrDuration();
	                        ddp.Decode(buffer);
				        }
                    }
                    else
                       throw new Asn1Exception("unexpected elem: " + elemName);
                       
				  	// The loop ends when no comma follows a member, and the closing brace is then
				  	// required.
				  	if (!buffer.NextCharacterIs(',')) break;

				  	buffer.ReadCharacter(',');
				}
			}
			
            buffer.ReadCharacter('}');

            // Checked only after the whole object is read, because drn may appear anywhere among
            // the members.
            if (drn == null)
                throw new Asn1MissingRequiredException("drn");
        }

        /// <summary>
        /// Writes drn first and then each present component after a comma, so drn must be set. An
        /// absent optional member is left out instead of being written as null.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
			outstream.Write('{');
			outstream.IncrLevel ();
			outstream.Indent ();
            
			// Checked before any member is written, so that each optional member below can assume
			// a member already precedes it.
			if (drn == null)
                throw new Asn1MissingRequiredException("drn");

			outstream.Write('"');
			outstream.Write("drn");
			outstream.Write("\":");
    		if (drn.mValue < 0 || drn.mValue > 7)
				throw new Asn1ConsVioException ("drn.mValue", drn.mValue);

            drn.Encode(outstream);


            if (dp != null)
            {
				// The leading comma is correct because drn has already been written.
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("dp");
				outstream.Write("\":");
                dp.Encode(outstream);
            }

            if (dr != null)
            {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("dr");
				outstream.Write("\":");
                dr.Encode(outstream);
            }

            if (rne != null)
            {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("rne");
				outstream.Write("\":");
        		if (rne.mValue < 1 || rne.mValue > 999)
					throw new Asn1ConsVioException ("rne.mValue", rne.mValue);
                rne.Encode(outstream);
            }

            if (stnId != null)
            {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("stnId");
				outstream.Write("\":");
        		if (stnId.mValue < 1 || stnId.mValue > 999)
					throw new Asn1ConsVioException ("stnId.mValue", stnId.mValue);
                stnId.Encode(outstream);
            }

            if (stnText != null)
            {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("stnText");
				outstream.Write("\":");
                stnText.Encode(outstream);
            }

            if (dcp != null)
            {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("dcp");
				outstream.Write("\":");
                dcp.Encode(outstream);
            }

            if (ddp != null)
            {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('"');
				outstream.Write("ddp");
				outstream.Write("\":");
                ddp.Encode(outstream);
            }
			// Drops the nesting level raised at the start before writing the closing brace.
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
        }

        /// <summary>
        /// Reads one presence bit for each optional component in declaration order, then drn, then
        /// each component whose bit is set. The layout must match Encode below bit for bit.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
			Init();
			
			// All seven bits come before any value, so reordering these reads, or the encoder's
			// EncodeBit calls, shifts every later field.
			Boolean dpPresent = buffer.DecodeBit("dpPresent");
			
			Boolean drPresent = buffer.DecodeBit("drPresent");
			
			Boolean rnePresent = buffer.DecodeBit("rnePresent");
			
			Boolean stnIdPresent = buffer.DecodeBit("stnIdPresent");
			
			Boolean stnTextPresent = buffer.DecodeBit("stnTextPresent");
			
			Boolean dcpPresent = buffer.DecodeBit("dcpPresent");
			
			Boolean ddpPresent = buffer.DecodeBit("ddpPresent");
			
			// drn has no presence bit because it is required.
			buffer.Context.EventDispatcher.StartElement("drn", -1);

			drn = new Asn1Integer();
			// The bounds 0..7 make PER read drn as a constrained whole number: the value minus the
			// lower bound, in the fewest bits that cover 8 values. That is 3 bits, so the value 5
			// arrives as 101.
			drn.Decode(buffer, 0, 7);

        	buffer.Context.EventDispatcher.EndElement("drn", -1);

            if (dpPresent)
            {
                buffer.Context.EventDispatcher.StartElement("dp", -1);
				dp = new DDD_IO_dp();
				dp.Decode(buffer);

        		buffer.Context.EventDispatcher.EndElement("dp", -1);

            } else {
                // These else branches repeat what Init already did, so absent components stay
                // null.
                dp = null;
            }

            if (drPresent)
            {
                buffer.Context.EventDispatcher.StartElement("dr", -1);
				dr = new DDD_IO_dr();
				dr.Decode(buffer);

        		buffer.Context.EventDispatcher.EndElement("dr", -1);

            } else {
                dr = null;
            }

            if (rnePresent)
            {
                buffer.Context.EventDispatcher.StartElement("rne", -1);
				rne = new Asn1Integer();
				// The value is carried as its offset from the lower bound 1, so rne = 1 is read as
				// 0 and rne = 999 as 998.
				rne.Decode(buffer, 1, 999);

        		buffer.Context.EventDispatcher.EndElement("rne", -1);

            } else {
                rne = null;
            }

            if (stnIdPresent)
            {
                buffer.Context.EventDispatcher.StartElement("stnId", -1);
				stnId = new Asn1Integer();
				stnId.Decode(buffer, 1, 999);

        		buffer.Context.EventDispatcher.EndElement("stnId", -1);

            } else {
                stnId = null;
            }

            if (stnTextPresent)
            {
                buffer.Context.EventDispatcher.StartElement("stnText", -1);
				stnText = new Asn1UTF8String();
				stnText.Decode(buffer);

        		buffer.Context.EventDispatcher.EndElement("stnText", -1);

            } else {
                stnText = null;
            }
            if (dcpPresent)
            {
                buffer.Context.EventDispatcher.StartElement("dcp", -1);
				dcp = new DistanceOrDuration();
				dcp.Decode(buffer);

        		buffer.Context.EventDispatcher.EndElement("dcp", -1);

            } else {
                dcp = null;
            }
            if (ddpPresent)
            {
                buffer.Context.EventDispatcher.StartElement("ddp", -1);
				ddp = new DistanceOrDuration();
				ddp.Decode(buffer);

        		buffer.Context.EventDispatcher.EndElement("ddp", -1);

            } else {
                ddp = null;
            }
        }

        /// <summary>
        /// Mirrors Decode: presence bits first, then drn, then each present component in the same
        /// order.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // A bit is 1 exactly when the field is non-null, and Decode uses that bit to decide
            // whether to read the value.
            buffer.EncodeBit(dp != null, null); 
            buffer.EncodeBit(dr != null, null); 
            buffer.EncodeBit(rne != null, null); 
            buffer.EncodeBit(stnId != null, null); 
            buffer.EncodeBit(stnText != null, null); 
            buffer.EncodeBit(dcp != null, null); 
            buffer.EncodeBit(ddp != null, null); 

            if (drn != null)
            {
                buffer.Context.EventDispatcher.StartElement("drn", -1);
				// Same bounds as Decode; changing them on only one side misaligns every later
				// field.
				drn.Encode(buffer, 0, 7);

        		buffer.Context.EventDispatcher.EndElement("drn", -1);
            } else
                throw new Asn1MissingRequiredException ("drn");

            if (dp != null)
            {
                buffer.Context.EventDispatcher.StartElement("dp", -1);
                dp.Encode(buffer);
        		buffer.Context.EventDispatcher.EndElement("dp", -1);
            }

            if (dr != null)
            {
                buffer.Context.EventDispatcher.StartElement("dr", -1);
                dr.Encode(buffer);
        		buffer.Context.EventDispatcher.EndElement("dr", -1);
            }

            if (rne != null)
            {
                buffer.Context.EventDispatcher.StartElement("rne", -1);
				rne.Encode(buffer, 1, 999);

        		buffer.Context.EventDispatcher.EndElement("rne", -1);
            }

            if (stnId != null)
            {
                buffer.Context.EventDispatcher.StartElement("stnId", -1);
				stnId.Encode(buffer, 1, 999);

        		buffer.Context.EventDispatcher.EndElement("stnId", -1);
            }

            if (stnText != null)
            {
                buffer.Context.EventDispatcher.StartElement("stnText", -1);
    	        stnText.Encode(buffer);

        		buffer.Context.EventDispatcher.EndElement("stnText", -1);
            }

            if (dcp != null)
            {
                buffer.Context.EventDispatcher.StartElement("dcp", -1);
                dcp.Encode(buffer);
        		buffer.Context.EventDispatcher.EndElement("dcp", -1);
            }

            if (ddp != null)
            {
                buffer.Context.EventDispatcher.StartElement("ddp", -1);
                ddp.Encode(buffer);
        		buffer.Context.EventDispatcher.EndElement("ddp", -1);
            }
        }

        /// <summary>
        /// Entry point for a whole XML document. IsStartElement first skips ahead to content such
        /// as past a declaration or whitespace, and the start element found must be the DDD_IO
        /// element itself.
        /// </summary>
        public void DecodeDocument(System.Xml.XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception ("start tag expected");
            Decode(reader, false);
        }


        /// <summary>
        /// Reads the child elements in fixed schema order: drn first and required, then each
        /// optional one only if the next element has its name. With asGroup false, the reader sits
        /// on the enclosing element, which is entered here and left after its end tag. With asGroup
        /// true, the reader already sits on the first child, and the enclosing tags are left to the
        /// caller.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, Boolean asGroup)
        {
            Init();
            // An empty element such as <DDD-IO/> contains no drn, so it is rejected by the else
            // branch at the end.
            if (asGroup || !reader.IsEmptyElement)
            {
            	String  elemName = null;
        		if (!asGroup)
        		{
        			// Steps inside the enclosing element and on to the first child or the end tag.
        			reader.Read();
                    reader.MoveToContent();
            		if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                		reader.NodeType != System.Xml.XmlNodeType.EndElement)
                			throw new System.Xml.XmlException ("tag expected");
            	}
               	if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    elemName = reader.LocalName;
                    if (elemName.Equals("drn"))
                    {
					    drn = new Asn1Integer();
					    // ReadElementContentAsString reads the text and moves past the element's
					    // end tag, leaving the reader on whatever follows.
					    String content = reader.ReadElementContentAsString();
					    drn.DecodeXER(content, null);

        				if (drn.mValue < 0 || drn.mValue > 7)
							throw new Asn1ConsVioException ("drn.mValue", drn.mValue);

        				// Each component ends with this check, so the next test sees either a
        				// sibling start tag or the parent's end tag.
        				reader.MoveToContent();
                        if (reader.NodeType !=  System.Xml.XmlNodeType.Element &&
					        reader.NodeType != System.Xml.XmlNodeType.EndElement)
						        throw new System.Xml.XmlException ("tag expected");
                    } else
						throw new Asn1XmlUnexpElemExc (elemName);
                }
                else
                    throw new Asn1MissingRequiredException("drn");
                // Optional components are tried once each, in order, so an element out of order is
                // never matched. For example, <rne> followed by <dp> leaves <dp> pending, and it
                // is rejected at the end as unexpected.
                if( reader.NodeType == System.Xml.XmlNodeType.Element )
                {
                	elemName = reader.LocalName;
                	// more turns false when the reader reaches an end tag, which stops the
                	// remaining name tests.
                	bool more = true;
                	if (elemName.Equals("dp"))
					{
						dp = new DDD_IO_dp();
						dp.Decode(reader, false);

						reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			more = reader.NodeType == System.Xml.XmlNodeType.Element;
            			if (more) elemName = reader.LocalName;
                	}
                	if (more && elemName.Equals("dr"))
					{
						dr = new DDD_IO_dr();
						dr.Decode(reader, false);

						reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			more = reader.NodeType == System.Xml.XmlNodeType.Element;
            			if (more) elemName = reader.LocalName;
                	}
                	if (more && elemName.Equals("rne"))
					{
					    rne = new Asn1Integer();
					    String content = reader.ReadElementContentAsString();
					    rne.DecodeXER(content, null);

        				if (rne.mValue < 1 || rne.mValue > 999)
							throw new Asn1ConsVioException ("rne.mValue", rne.mValue);

        				reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			more = reader.NodeType == System.Xml.XmlNodeType.Element;
            			if (more) elemName = reader.LocalName;
                	}
                	if (more && elemName.Equals("stnId"))
					{
					    stnId = new Asn1Integer();
					    String content = reader.ReadElementContentAsString();
					    stnId.DecodeXER(content, null);

        				if (stnId.mValue < 1 || stnId.mValue > 999)
							throw new Asn1ConsVioException ("stnId.mValue", stnId.mValue);

        				reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			more = reader.NodeType == System.Xml.XmlNodeType.Element;
            			if (more) elemName = reader.LocalName;
                	}
                	if (more && elemName.Equals("stnText"))
					{
					    stnText = new Asn1UTF8String();
					    String content = reader.ReadElementContentAsString();
					    stnText.DecodeXER(content, null);

        				reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			more = reader.NodeType == System.Xml.XmlNodeType.Element;
            			if (more) elemName = reader.LocalName;
                	}
                	if (more && elemName.Equals("dcp"))
					{
						dcp = new DistanceOrDuration();
						dcp.Decode(reader, false);

						reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			more = reader.NodeType == System.Xml.XmlNodeType.Element;
            			if (more) elemName = reader.LocalName;
                	}
                	if (more && elemName.Equals("ddp"))
					{
						ddp = new DistanceOrDuration();
						ddp.Decode(reader, false);

						reader.MoveToContent();
		            	if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	          		      reader.NodeType != System.Xml.XmlNodeType.EndElement)
			        			      throw new System.Xml.XmlException ("tag expected");
            			// ddp is the last component, so only the name is refreshed here; the
            			// leftover-element check below handles anything after it.
            			if( reader.NodeType == System.Xml.XmlNodeType.Element )
                			elemName = reader.LocalName;
                	}
            	}
            	if (!asGroup)
           		{
           			// A start tag still pending here has a name this type does not expect, or it
           			// came out of order.
           			if (reader.NodeType == System.Xml.XmlNodeType.Element)
           				throw new Asn1XmlUnexpElemExc (reader.LocalName);
                	// Consumes the enclosing element's end tag.
                	reader.Read();
				}
            }
            else
                throw new Asn1MissingRequiredException("drn");
        }

        /// <summary>
        /// Writes drn and then each non-null component as a child element under its schema name,
        /// inside elemName, or inside DDD-IO when elemName is null.
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
			if (elemName == null) elemName = "DDD-IO";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel ();

            buffer.Context.EventDispatcher.StartElement("drn", -1);

    		// A value outside 0..7 throws before the drn element is written.
    		if (drn.mValue < 0 || drn.mValue > 7)
				throw new Asn1ConsVioException ("drn.mValue", drn.mValue);

            drn.Encode(buffer, "drn");
        	buffer.Context.EventDispatcher.EndElement("drn", -1);

            if (dp != null)
            {
                buffer.Context.EventDispatcher.StartElement("dp", -1);
                dp.Encode(buffer, "dp");
            	buffer.Context.EventDispatcher.EndElement("dp", -1);
            }

            if (dr != null)
            {
                buffer.Context.EventDispatcher.StartElement("dr", -1);
                dr.Encode(buffer, "dr");
            	buffer.Context.EventDispatcher.EndElement("dr", -1);
            }

            if (rne != null)
            {
                buffer.Context.EventDispatcher.StartElement("rne", -1);
        		if (rne.mValue < 1 || rne.mValue > 999)
					throw new Asn1ConsVioException ("rne.mValue", rne.mValue);

                rne.Encode(buffer, "rne");
            	buffer.Context.EventDispatcher.EndElement("rne", -1);
            }

            if (stnId != null)
            {
                buffer.Context.EventDispatcher.StartElement("stnId", -1);
        		if (stnId.mValue < 1 || stnId.mValue > 999)
					throw new Asn1ConsVioException ("stnId.mValue", stnId.mValue);

                stnId.Encode(buffer, "stnId");
            	buffer.Context.EventDispatcher.EndElement("stnId", -1);
            }

            if (stnText != null)
            {
                buffer.Context.EventDispatcher.StartElement("stnText", -1);
                stnText.Encode(buffer, "stnText");
            	buffer.Context.EventDispatcher.EndElement("stnText", -1);
            }

            if (dcp != null)
            {
                buffer.Context.EventDispatcher.StartElement("dcp", -1);
                dcp.Encode(buffer, "dcp");
            	buffer.Context.EventDispatcher.EndElement("dcp", -1);
            }

            if (ddp != null)
            {
                buffer.Context.EventDispatcher.StartElement("ddp", -1);
                ddp.Encode(buffer, "ddp");
            	buffer.Context.EventDispatcher.EndElement("ddp", -1);
            }
			// Restores the level raised by IncrLevel before writing the end tag.
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
        }

		/// <summary>
		/// Writes an indented text dump, with each present component printed one level deeper at
		/// _level + 1; absent components print nothing.
		/// </summary>
		public override void Print(System.IO.TextWriter _out, String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

            if (drn != null) drn.Print(_out, "drn", _level+1);
            if (dp != null) dp.Print(_out, "dp", _level+1);
            if (dr != null) dr.Print(_out, "dr", _level+1);
            if (rne != null) rne.Print(_out, "rne", _level+1);
            if (stnId != null) stnId.Print(_out, "stnId", _level+1);
            if (stnText != null) stnText.Print(_out, "stnText", _level+1);
            if (dcp != null) dcp.Print(_out, "dcp", _level+1);
            if (ddp != null) ddp.Print(_out, "ddp", _level+1);
			Indent(_out, _level);
			_out.WriteLine ("}"); 
		}
    }
}
