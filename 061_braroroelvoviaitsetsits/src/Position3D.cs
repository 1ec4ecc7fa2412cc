/*
 * Holds an ASN.1 SEQUENCE of latitude, longitude, an optional elevation, an optional regional list
 * and any unknown extension additions, and converts it to and from BER, PER, JSON and XML. Each
 * Decode overload calls Init first, so members missing from the input stay null, and null is what
 * every encoder tests to decide whether an optional member is present. BER, JSON and XML decoding
 * throw a missing-required exception when lat or long is absent. Members that the schema does not
 * name are collected in extElem1, and the encoders write them back out.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;

namespace braroro.elvovia.its.etsi.ts {
	/**
	 * Asn1 SEQUENCE type specification
	 */

/*
Position3D ::= SEQUENCE
{
   lat           Latitude,
   long          Longitude,
   elevation     Elevation OPTIONAL,
   regional      SEQUENCE (SIZE(1..4)) OF RegionalExtension {{Reg-Position3D}} OPTIONAL
}
*/
	public class Position3D : Asn1Seq, Asn1XerDecodeMethod {

    		/// <summary>
    		/// Runs once before the type is first used and passes two values from _DSRCValues to
    		/// the runtime through Asn1Type.
    		/// </summary>
    		static Position3D () {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
	       Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}


		/**
		 * Member elements in program/encode/decode order
		 */
		public Latitude lat;
		/// <summary>
		/// The trailing underscore is needed because long is a C# keyword; the wire name in JSON
		/// and XML is still "long".
		/// </summary>
		public Longitude long_;
		/// <summary>
		/// Null means the OPTIONAL elevation is absent; the encoders write it only when it is set.
		/// </summary>
		public Elevation elevation;
		/// <summary>
		/// Null means the OPTIONAL regional list is absent.
		/// </summary>
		public Position3D_regional regional;
		/// <summary>
		/// Holds extension additions that this type does not know, in the order they arrived; null
		/// or empty means none.
		/// </summary>
		public Com.Garlabex.Asn1.Runtime.Asn1OpenExt extElem1;

		/* Returns the Spec compliant ASN.1 type name */
		public string AsnTypeName { get { return "Position3D";} }


		/**
		 * Default constructor for SEQUENCE type Position3D.
		 *
		 * This constructor resets all elements in the type.
		 */
		public Position3D () {
			// Clears every member, so a new instance starts with all five fields null.
			Init();
		}

		/**
		 * Constructor for SEQUENCE type Position3D.
		 *
		 * This constructor sets all elements in the type
		 * (including OPTIONAL and DEFAULT elements) and, therefore,
		 * should be used when encoding this structure type but
		 * should not be used otherwise.
		 */
		public Position3D (Latitude lat_,
                   Longitude long__,
                   Elevation elevation_,
                   Position3D_regional regional_) {
			// Stores the given objects as they are, and leaves extElem1 null.
			lat = lat_;
			long_ = long__;
			elevation = elevation_;
			regional = regional_;
		}

		/**
		 * Constructor for SEQUENCE type Position3D.
		 *
		 * This constructor sets all non-optional elements in the SEQUENCE type.
		 * Ueful for encoding when only optional elements need to be set.
		 */
	     public Position3D (Latitude lat_, Longitude long__)
		{
			// Only the mandatory members are set; elevation, regional and extElem1 keep their null
			// default and so are treated as absent.
			lat = lat_;
			long_ = long__;
		}

		/**
		 * Constructor for SEQUENCE type Position3D.
		 *
		 * This constructor sets all elements in the type
		 * (including OPTIONAL and DEFAULT elements) and, therefore,
		 * should be used when encoding this structure type but
		 * should not be used otherwise.
		 * (CObject versions)
		 */
		public Position3D (long lat_,
                   long long__,
                   long elevation_,
                 Position3D_regional regional_) {
                        // Wraps each raw number in its member type; unlike the other four-argument
                        // constructor, this one cannot leave elevation absent.
                        lat = new Latitude (lat_);
			long_ = new Longitude (long__);
			elevation = new Elevation (elevation_);
			regional = regional_;
		}

		/**
		 * Constructor for SEQUENCE type Position3D.
		 *
		 * This constructor sets all non-optional elements in the SEQUENCE type.
		 * Ueful for encoding when only optional elements need to be set.
		 * (CObject versions)
		 */
	     public Position3D (long lat_, long long__) {
                        // Sets only the mandatory members from raw numbers, so both optional
                        // members stay null.
                        lat = new Latitude (lat_);
			long_ = new Longitude (long__);
		}


		/**
		 * Resets all elements in the type.
		 */
		  public  void Init() {
			// Every decoder calls this first, so a reused object cannot keep an optional member
			// from an earlier decode.
			lat = null;
			long_ = null;
			elevation = null;
			regional = null;
			extElem1 = null;
		}



		/// <summary>
		/// Members are compared one by one; a null member matches only another null member, and
		/// extElem1 counts too.
		/// </summary>
		public override bool Equals (Object obj) {
	                if(this == obj) return true;

			if(!(obj is Position3D)) return false;
			Position3D objCast = (Position3D)obj;
			if (lat == null) {
			    if (objCast.lat != null) return false;
			} else if (!lat.Equals (objCast.lat)) return false;
			if (long_ == null) {
			    if (objCast.long_ != null) return false;
			} else if (!long_.Equals (objCast.long_)) return false;
			if (elevation == null) {
			    if (objCast.elevation != null) return false;
			} else if (!elevation.Equals (objCast.elevation)) return false;
			if (regional == null) {
			    if (objCast.regional != null) return false;
			} else if (!regional.Equals (objCast.regional)) return false;
			if (extElem1 == null) {
			    if (objCast.extElem1 != null) return false;
			} else if (!extElem1.Equals (objCast.extElem1)) return false;


			return true;
		}

		/// <summary>
		/// Combines the member hashes with the factor 31 and skips null members; for example,
		/// hashes 5 and 7 for lat and long, with the rest null, give 31*1+5=36 and then
		/// 31*36+7=1123.
		/// </summary>
		public override int GetHashCode () {
			int result = 1;
			if (lat != null) {
			    result = 31 * result + lat.GetHashCode ();
			}
			if (long_ != null) {
			    result = 31 * result + long_.GetHashCode ();
			}
			if (elevation != null) {
			    result = 31 * result + elevation.GetHashCode ();
			}
			if (regional != null) {
			    result = 31 * result + regional.GetHashCode ();
			}
			if (extElem1 != null) {
			    result = 31 * result + extElem1.GetHashCode ();
			}


			return result;
		}

		/// <summary>
		/// The count covers the four schema members plus the extension slot at index 4.
		/// </summary>
		public override int GetElementCount () { return 5; }

		/// <summary>
		/// The indexes match GetElementName; an index outside 0 to 4 gives null.
		/// </summary>
		public override Object GetElementValue (int index) {
		    switch (index) {
			case 0: return lat;
			case 1: return long_;
			case 2: return elevation;
			case 3: return regional;
			case 4: return extElem1;
		    }
		    return null;
		}

		public override string GetElementName (int index) {
		    switch (index) {
			case 0: return "lat";
			case 1: return "long";
			case 2: return "elevation";
			case 3: return "regional";
			// The extension slot has no schema name, so its name is null.
			case 4: return null;
		    }
		    return null;
		}


		/**
		 * Decode method for SEQUENCE type Position3D.
		 */
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging,
		    int implicitLength) {
			// With explicit tagging, the universal SEQUENCE tag is matched and its length read
			// here; otherwise the caller has already consumed the tag and passes the length in.
			int len = (explicitTagging) ? MatchTag(buffer,
		        Asn1Tag.SEQUENCE)	:  implicitLength;

			Init ();
			// The context limits member matching to len bytes, so Expired tells when the SEQUENCE
			// contents are used up.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, len);
			IntHolder lenHolder = new IntHolder();


			/* MatchElemTag should always return true for a mandatory element */
			if (context.MatchElemTag(0x0080, 0, 0, lenHolder, true)) {
				// Remembers the position so the bytes the member consumes can be checked against
				// the length in its tag.
				int sizeVal = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement("lat", -1);
				lat = new Latitude ();
				(lat).Decode (buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("lat", -1);

				// Throws if the member used more or fewer bytes than its length said; -9999, which
				// the code pairs with an end-of-contents tag, is exempt because its end is found
				// by that marker instead.
				if ((buffer.ByteCount - sizeVal != lenHolder.mValue)
				   && (lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);


			/* MatchElemTag should always return true for a mandatory element */
			if (context.MatchElemTag(0x0080, 0, 1, lenHolder, true)) {
				int sizeVal = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement("long_", -1);
				long_ = new Longitude ();
				(long_).Decode (buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("long_", -1);

				if ((buffer.ByteCount - sizeVal != lenHolder.mValue)
				   && (lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}
			else
				throw new Asn1MissingRequiredException(buffer);

			// Tag 0x0080 is the context-specific class, primitive form, number [2]; if it is
			// missing, elevation stays null.
			if (context.MatchElemTag(0x0080, 0, 2, lenHolder, true)) {
				int sizeVal = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement("elevation", -1);
				elevation = new Elevation ();
				(elevation).Decode (buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("elevation", -1);

				if ((buffer.ByteCount - sizeVal != lenHolder.mValue)
				   && (lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();
			}

			// Regional is a SEQUENCE OF, so its tag [3] carries the constructed bit 0x20 besides
			// the context class.
			if (context.MatchElemTag(0x0080, 0x20, 3, lenHolder, true)) {

				int sizeVal = buffer.ByteCount;

				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new Position3D_regional ();
				(regional).Decode (buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);

				if ((buffer.ByteCount - sizeVal != lenHolder.mValue)
				   && (lenHolder.mValue != -9999))
					throw new Asn1InvalidLengthException();

				// When regional has an indefinite length, its end-of-contents marker has to be
				// consumed here before the next element.
				if (lenHolder.mValue == -9999)
					MatchTag(buffer, Asn1Tag.EOC);
			}

			// Bytes left inside the SEQUENCE after the known members are kept as unknown extension
			// components, one component per loop pass.
			if (!context.Expired()) {
		            extElem1 = new Asn1OpenExt();
		            while (!context.Expired())
		                extElem1.DecodeEventComponent(buffer);
		        }
		        else
		            extElem1 = null;

			// An indefinitely long outer SEQUENCE ends with an end-of-contents marker that has to
			// be consumed too.
			if (explicitTagging && (len == -9999)) MatchTag(buffer, Asn1Tag.EOC);
		}




		/**
		 * Encode method for SEQUENCE type Position3D.
		 */
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			// encLen adds up every byte written for the members, their tags and lengths, so the
			// SEQUENCE header can be sized at the end.
			int encLen = 0;
			int encLen2;

			// Members are written last to first, each tag and length after its contents; keep this
			// reverse order when adding members, so the finished encoding still reads in schema
			// order.
			if (extElem1 != null) {
			    buffer.Context.EventDispatcher.StartElement("extElem1", -1);
			    encLen2 = extElem1.Encode(buffer, false);
			    encLen += encLen2;
			    buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}		

			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				encLen2 = regional.Encode (buffer, false);
				// The regional tag must be constructed ([3] with 0x20), the same form Decode
				// matches.
				encLen += buffer.EncodeTagAndLength(0x0080, 0x20, 3, encLen2);
				encLen += encLen2;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			if (elevation != null) {
				buffer.Context.EventDispatcher.StartElement("elevation", -1);
				encLen2 = elevation.Encode (buffer, false);
				encLen += buffer.EncodeTagAndLength(0x0080, 0, 2, encLen2);
				encLen += encLen2;
				buffer.Context.EventDispatcher.EndElement("elevation", -1);
			}

				buffer.Context.EventDispatcher.StartElement("long_", -1);
				encLen2 = long_.Encode (buffer, false);
				encLen += buffer.EncodeTagAndLength(0x0080, 0, 1, encLen2);
				encLen += encLen2;
				buffer.Context.EventDispatcher.EndElement("long_", -1);


				buffer.Context.EventDispatcher.StartElement("lat", -1);
				encLen2 = lat.Encode (buffer, false);
				encLen += buffer.EncodeTagAndLength(0x0080, 0, 0, encLen2);
				encLen += encLen2;
				buffer.Context.EventDispatcher.EndElement("lat", -1);


			// The SEQUENCE tag is added last and only when explicit tagging is asked for; an
			// implicit caller writes its own tag around the returned length.
			if (explicitTagging) encLen += buffer.EncodeTagAndLength
				(Asn1Tag.SEQUENCE, encLen);
			return encLen;
		}




		public override void Decode (Asn1JsonDecodeBuffer buffer) 
	{
			Init ();

		// Flags for lat, long, elevation and regional, in that order, used to reject a member that
		// appears twice.
		bool[] elemFlags = new bool[4];

		
		buffer.ReadCharacter('{');
		// An empty object {} skips the loop and then fails the lat check below.
		if (buffer.NextCharacterIsNot('}'))
		{
		    for(;;)
		    {
			string name = buffer.ReadString();
			buffer.ReadCharacter(':');

			// JSON members may come in any order; each one is matched by its wire name.
			if (name.Equals("lat")) 
			{
				if (elemFlags[0])
					throw new Asn1SetDuplicateException("lat");
				elemFlags[0] = true;
				lat = new Latitude();
				(lat).Decode (buffer);
			}
			else if (name.Equals("long")) 
			{
				if (elemFlags[1])
					throw new Asn1SetDuplicateException("long");
				elemFlags[1] = true;
				long_ = new Longitude();
				(long_).Decode (buffer);
			}
			else if (name.Equals("elevation")) 
			{
				if (elemFlags[2])
					throw new Asn1SetDuplicateException("elevation");
				elemFlags[2] = true;
				// A JSON null for an optional member is read and discarded, so the member stays
				// absent.
				if (buffer.NextCharacterIs('n'))
				    buffer.ReadNull();
				else {
				    elevation = new Elevation();
				    (elevation).Decode (buffer);
				}
			}
			else if (name.Equals("regional")) 
			{
				if (elemFlags[3])
					throw new Asn1SetDuplicateException("regional");
				elemFlags[3] = true;
				if (buffer.NextCharacterIs('n'))
				    buffer.ReadNull();
				else {
				    regional = new Position3D_regional();
				    (regional).Decode (buffer);
				}
			}
			else
			{
			    	// Any name that is not recognized is kept as an extension addition under its
			    	// own name rather than being rejected.
			    	if (extElem1 == null)
		            	    extElem1 = new Asn1OpenExt ();
		        	extElem1.DecodeExtension(buffer, name);
			}

		        // The loop ends at the first member that is not followed by a comma, and the
		        // closing brace must come next.
		        if (!buffer.NextCharacterIs(','))
		            break;
		        buffer.ReadCharacter(',');
		   }
       	    }
	    buffer.ReadCharacter('}');

	    // The required members are checked only after the whole object is read, because JSON
	    // allows them in any position.
	    if (lat == null)
	        throw new Asn1MissingRequiredException("lat");
	    if (long_ == null)
	        throw new Asn1MissingRequiredException("long");
	}


	public override void Encode (Asn1JsonOutputStream outstream) 
	{

	// IncrLevel and Indent control layout only; the member text is unchanged by them.
	outstream.Write('{');
	outstream.IncrLevel();

	outstream.Indent();
	// Lat is written first, so it is the only member without a leading comma.
	if (lat == null)
	    throw new Asn1MissingRequiredException("lat");
	outstream.Write('\"');
	outstream.Write("lat");
	outstream.Write("\":");
	lat.Encode (outstream);

	if (long_ == null)
	    throw new Asn1MissingRequiredException("long");
	outstream.Write (',');
	outstream.Indent();
	outstream.Write('\"');
	outstream.Write("long");
	outstream.Write("\":");
	long_.Encode (outstream);

	if (elevation != null)
	{
	    outstream.Write (',');
	    outstream.Indent();
	    outstream.Write('\"');
	    outstream.Write("elevation");
	    outstream.Write("\":");
	    elevation.Encode (outstream);
	}

	if (regional != null)
	{
	    outstream.Write (',');
	    outstream.Indent();
	    outstream.Write('\"');
	    outstream.Write("regional");
	    outstream.Write("\":");
	    regional.Encode (outstream);
	}

	// Extension additions are written as further members after a comma, with their own names
	// coming from extElem1.
	if (extElem1 != null) {
	    outstream.Write(',');
	    outstream.Indent();
	    extElem1.Encode(outstream, false);
	}

	outstream.DecrLevel();
	outstream.Indent();
	outstream.Write('}');
    }







		/// <summary>
		/// The preamble is read in a fixed order: the extension bit, then presence bits for
		/// elevation and for regional. Encode must write the same bits in the same order.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			Init();
			bool passedExtensions = buffer.DecodeBit("extbit");

			bool elevationPresent = buffer.DecodeBit("elevationPresent");

			bool regionalPresent = buffer.DecodeBit("regionalPresent");

			buffer.Context.EventDispatcher.StartElement("lat", -1);
			lat = new Latitude();
			(lat).Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("lat", -1);

			buffer.Context.EventDispatcher.StartElement("long_", -1);
			long_ = new Longitude();
			(long_).Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("long_", -1);

			if (elevationPresent) {
				buffer.Context.EventDispatcher.StartElement("elevation", -1);
				elevation = new Elevation();
				(elevation).Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("elevation", -1);
			} else 
				elevation = null;

			if (regionalPresent) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new Position3D_regional();
				(regional).Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			} else
			   regional = null;

            // The additions are read as a count, then one presence bit per addition, then an
            // open-type value for each bit that is set.
            if (passedExtensions) {
                IntHolder extLen = new IntHolder();
                extLen.mValue = buffer.DecodeSmallLength();
                int i = 0;
                int startOffset = buffer.BitOffset;
                bool[] extbits = new bool[extLen.mValue];

                while (i < extLen.mValue)
                    extbits[i++] = buffer.DecodeBit("unknown");

                // The index is reset so the same addition slots are walked again, this time for
                // their values.
                i = 0;

                if (i < extLen.mValue) {
                    extElem1 = new Asn1OpenExt();
                    int j = 0;
                    while (i < extLen.mValue) {
                        // Absent additions keep their slot as null, so positions are kept; for
                        // example, with a count of 3 and bits 1,0,1, slots 0 and 2 are decoded and
                        // slot 1 is set to null.
                        if (extbits[i]) {
                            buffer.Context.EventDispatcher.StartElement("...", -1);
                            extElem1.DecodeOpenType(buffer, true, j++);
                            buffer.Context.EventDispatcher.EndElement("...", -1);
                        } else
                            extElem1.SetOpenType(null, j++);
                        ++i;
                    }
                }
                // Moves the read position to the next whole byte after the extension additions.
                buffer.ByteAlign();
            }//outer if (passedExtensions)
		}




		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// Extensions count as present only when extElem1 holds at least one entry, so an empty
			// extElem1 is encoded as having none.
			bool extensionsPresent = (extElem1 != null) && (extElem1.mValue.Count != 0);
			buffer.EncodeBit(extensionsPresent, "extbit");
			// These presence bits must come right after the extension bit and in this order, to
			// match the PER Decode.
			buffer.EncodeBit(((elevation) != null),null);
			buffer.EncodeBit(((regional) != null),null);
			if(lat != null){
			buffer.Context.EventDispatcher.StartElement("lat", -1);
			lat.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("lat", -1);
			} else
				throw new Asn1MissingRequiredException("lat");
			if(long_ != null){
			buffer.Context.EventDispatcher.StartElement("long_", -1);
			long_.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("long_", -1);
			} else
				throw new Asn1MissingRequiredException("long_");
			if(elevation != null){
			buffer.Context.EventDispatcher.StartElement("elevation", -1);
			elevation.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("elevation", -1);
			}
			if(regional != null){
			buffer.Context.EventDispatcher.StartElement("regional", -1);
			regional.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
            if (extensionsPresent) {
                int len = 0;
                if (extElem1 != null)
                    len += extElem1.mValue.Count;
                // The count of additions has to be written before their presence bits and values,
                // because the decoder sizes its bit array from it.
                buffer.EncodeSmallLength(len);
                if ((extElem1 != null) && (extElem1.mValue.Count > 0))
                    extElem1.EncodeExtBits(buffer);
                 if ((extElem1 != null) && (extElem1.mValue.Count > 0))
                   extElem1.Encode(buffer);
            }
		}

		/// <summary>
		/// Moves the reader onto the root element and then decodes it as a whole element, not as a
		/// group.
		/// </summary>
		public  void DecodeDocument(System.Xml.XmlReader reader) {
		    reader.Read();
		    if (!reader.IsStartElement())
		        throw new Asn1Exception("start tag expected");
		    Decode (reader, false);
        		}

		/// <summary>
		/// With asGroup false the reader is on the enclosing element and reads past its start and
		/// end tags; with asGroup true it is already on the first member and the tags are left to
		/// the caller.
		/// </summary>
		public void Decode (System.Xml.XmlReader reader, bool asGroup) {
		    Init ();

		    // An empty enclosing element cannot hold the required lat, so it is rejected at once.
		    if (!asGroup && reader.IsEmptyElement)
                	    throw new Asn1MissingRequiredException("lat");

		    String elemName = null;
		    if (!asGroup)
		    {
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != System.Xml.XmlNodeType.Element &&
			    reader.NodeType != System.Xml.XmlNodeType.EndElement)
			    throw new System.Xml.XmlException("tag expected");
		    }

		    // XML members must come in schema order, so the first element has to be lat.
		    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals("lat")) {
				lat = new Latitude();
				lat.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
			            throw new System.Xml.XmlException("tag expected");
			} else
			throw new Asn1XmlUnexpElemExc (elemName);
		    } else
		        throw new Asn1MissingRequiredException("lat");

		    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
			if (elemName.Equals("long")) {
				long_ = new Longitude();
				long_.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
			            throw new System.Xml.XmlException("tag expected");
			} else
			throw new Asn1XmlUnexpElemExc (elemName);
		    } else
		        throw new Asn1MissingRequiredException("long");

		    // After long, the optional members are checked in order, elevation and then regional;
		    // elemName is updated after each one so the next check sees the following element.
		    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
			elemName = reader.LocalName;
		    if (elemName.Equals("elevation")) {
				elevation = new Elevation();
				elevation.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
			            throw new System.Xml.XmlException("tag expected");
			    if (reader.NodeType == System.Xml.XmlNodeType.Element)
			        elemName = reader.LocalName;
		    }
		    if (elemName.Equals("regional")) {
				regional = new Position3D_regional();
				regional.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element &&
					reader.NodeType != System.Xml.XmlNodeType.EndElement)
			            throw new System.Xml.XmlException("tag expected");
			    if (reader.NodeType == System.Xml.XmlNodeType.Element)
			        elemName = reader.LocalName;
		    }
		    }

                int pos = 0;
                // Each further element is captured as raw text and stored at the next position in
                // extElem1, starting at 0.
                while (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    Asn1OpenType so = new Asn1OpenType ();
                    so.SetCharData (Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                            reader.NodeType != System.Xml.XmlNodeType.EndElement)
                        throw new System.Xml.XmlException("tag expected");
                    if (extElem1 == null)
                        extElem1 = new Asn1OpenExt();
                    extElem1.SetOpenType (so, pos++);
                }

		    // Outside group mode, no element may remain before the closing tag, and the final Read
		    // moves past that closing tag.
		    if (!asGroup) {
		        if (reader.NodeType == System.Xml.XmlNodeType.Element)
			    throw new Asn1XmlUnexpElemExc (reader.LocalName);

			reader.Read();
		    }
		} // Decode






        public override void Encode(Asn1XerEncoder buffer, String elemName) 

	{
	// Without an element name from the caller, the type name is used for the enclosing tag.
	if (elemName == null) elemName = "Position3D";
	buffer.EncodeStartElement(elemName);
	buffer.IncrLevel();

	buffer.Context.EventDispatcher.StartElement("lat", -1);
	lat.Encode(buffer, "lat");
	buffer.Context.EventDispatcher.EndElement("lat", -1);

	buffer.Context.EventDispatcher.StartElement("long_", -1);
	// The XML element is named "long" while the event name is "long_", which matches the JSON
	// names.
	long_.Encode(buffer, "long");
	buffer.Context.EventDispatcher.EndElement("long_", -1);

	if (elevation != null)
	{
	    buffer.Context.EventDispatcher.StartElement("elevation", -1);
	    elevation.Encode(buffer, "elevation");
	    buffer.Context.EventDispatcher.EndElement("elevation", -1);
	}

	if (regional != null)
	{
	    buffer.Context.EventDispatcher.StartElement("regional", -1);
	    regional.Encode(buffer, "regional");
	    buffer.Context.EventDispatcher.EndElement("regional", -1);
	}

	// Extension additions are written after the known members, inside the enclosing element.
	if (extElem1 != null)  extElem1.Encode(buffer);

	buffer.DecrLevel();
	buffer.EncodeEndElement(elemName);
    }


		/**
		 * Method to print to file a Asn1 type in ASN.1 notation
		 */
		public override  void Print (System.IO.TextWriter _out, string _varName, int _level) {
		    /* print struct header */
		    Indent(_out, _level);
		    // Members are printed one level deeper than the header, and null members are skipped.
		    _out.WriteLine(_varName + " {");

	        if (lat != null)
		    lat.Print (_out, "lat", _level + 1);

	        if (long_ != null)
		    long_.Print (_out, "long_", _level + 1);

	        if (elevation != null)
		    elevation.Print (_out, "elevation", _level + 1);

	        if (regional != null)
		    regional.Print (_out, "regional", _level + 1);

            if (extElem1 != null) {
                // The label gets the extension type name in parentheses when there is one; for
                // example, "Foo" gives "extElem1 (Foo)", and a null or empty name gives just
                // "extElem1".
                String annotation = extElem1.AsnTypeName;
                if( (annotation != null) && (!annotation.Equals("")) )
                    annotation = " (" + annotation + ")";
                else
                    annotation = "";
                extElem1.Print(_out, "extElem1" + annotation, _level + 1);
            }

		    Indent(_out, _level);
		    _out.WriteLine("}");
		}
	} // class Position3D
} // namespace braroro.elvovia.its.etsi.ts
