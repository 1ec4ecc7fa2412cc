/*
 * Holds an ASN.1 SEQUENCE of three optional components, equalTo, notEqualTo and ranges, where a
 * null reference means the component is absent. The class converts that value to and from BER,
 * PER, JSON and XER, and prints it in ASN.1 value notation. Every decoder starts with Init so that
 * a reused instance keeps no field from an earlier decode. Most codecs visit the fields in
 * declared order, but BER encoding writes them last to first and JSON decoding accepts them in any
 * order. Equals and GetHashCode work field by field and treat two nulls as a match.
 */
using System;
using System.IO;
using System.Numerics;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;





namespace braroro.elvovia.its.etsi.ts{
	public class TractorCharacteristics : Asn1Seq, Asn1XerDecodeMethod{
		/// <summary>
		/// Runs once before the type is first used and passes two values from _IVIValues to the
		/// base-class setters.
		/// </summary>
		static TractorCharacteristics(){
			_SetKey2( _IVIValues._rtkey );
			_SetLicLocation( _IVIValues._licLocation );
		}
		/// <summary>
		/// The three fields below are the only state, and each codec uses a null check on them to
		/// decide whether a component is present.
		/// </summary>
		public TractorCharacteristics_equalTo equalTo;

		public TractorCharacteristics_notEqualTo notEqualTo;

		public TractorCharacteristics_ranges ranges;



		/// <summary>
		/// Leaves every component absent, because Init sets all three fields to null.
		/// </summary>
		public TractorCharacteristics(){
			Init();
		}

		public String AsnTypeName { get { return "TractorCharacteristics"; } }



		/// <summary>
		/// Stores the given references without copying them; passing null for a component marks it
		/// absent.
		/// </summary>
		public TractorCharacteristics(TractorCharacteristics_equalTo equalTo_, TractorCharacteristics_notEqualTo notEqualTo_, TractorCharacteristics_ranges ranges_){
			equalTo = equalTo_;

			notEqualTo = notEqualTo_;

			ranges = ranges_;

		}

		public void Init(){

			equalTo = null;

			notEqualTo = null;

			ranges = null;

		}

		/// <summary>
		/// Two null fields count as equal, and a null field never equals a non-null one; non-null
		/// fields defer to their own Equals.
		/// </summary>
		public override bool Equals(Object obj){
			if( this == obj ) return true;

			if( !(obj is TractorCharacteristics ) )
				return false;

			TractorCharacteristics lhs = (TractorCharacteristics) obj;

if( equalTo == null )
{
	if( lhs.equalTo != null )
		return false;
}
else if( !equalTo.Equals( lhs.equalTo ) ) return false;

if( notEqualTo == null )
{
	if( lhs.notEqualTo != null )
		return false;
}
else if( !notEqualTo.Equals( lhs.notEqualTo ) ) return false;

if( ranges == null )
{
	if( lhs.ranges != null )
		return false;
}
else if( !ranges.Equals( lhs.ranges ) ) return false;


			return true;
		}

		/// <summary>
		/// Null fields are skipped rather than mixed in. With only ranges present and hashing to h,
		/// the result is 31 * 1 + h = 31 + h; with all three null it stays 1.
		/// </summary>
		public override int GetHashCode(){
			int hashCode = 1;
			
if( equalTo != null )
	hashCode = 31 * hashCode + equalTo.GetHashCode();

if( notEqualTo != null )
	hashCode = 31 * hashCode + notEqualTo.GetHashCode();

if( ranges != null )
	hashCode = 31 * hashCode + ranges.GetHashCode();


			return hashCode;
		}


		/// <summary>
		/// Must agree with the three indices handled by GetElementValue and GetElementName.
		/// </summary>
		public override int GetElementCount(){
		   	return 3;
		}

		public override Object GetElementValue( int index ){

		   switch( index ){
		   case 0:
		      return equalTo;

		   case 1:
		      return notEqualTo;

		   case 2:
		      return ranges;

		    // An index outside 0 to 2 returns null, which looks the same as an absent component at
		    // a valid index.
		    default:
		      return null;	
             }
		}

		public override String GetElementName( int index ){

		   switch( index ){
		      case 0:  return "equalTo";
		      case 1:  return "notEqualTo";
		      case 2:  return "ranges";
		    }
		  	 return null;	
		}


		public override void  Decode(Asn1BerDecodeBuffer buffer,Boolean explicitTagging,int implicitLength){
			// With explicit tagging the SEQUENCE tag is read here and its length used. Otherwise
			// the caller has already consumed the tag and passes in the content length.
			int totalLength = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			Init();

			// The context limits tag matching to totalLength bytes, so optional elements are only
			// looked for inside this SEQUENCE.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);

			IntHolder lenHolder = new IntHolder();

// Looks for context-specific (0x80) constructed (0x20) tag [0]; if the next tag differs, equalTo
// stays null and matching moves on to [1].
if( context.MatchElemTag(0x80, 0x20, 0, lenHolder, true) )
{
	// Records the buffer position so the bytes consumed by the inner decode can be checked against
	// the declared length. For example, a declared length of 5 with only 4 bytes consumed throws
	// Asn1InvalidLengthException.
	int size0 = ((Asn1DecodeBuffer) buffer).ByteCount;
	buffer.Context.EventDispatcher.StartElement("equalTo", -1);

	equalTo = new TractorCharacteristics_equalTo();
	equalTo.Decode(buffer, false, lenHolder.mValue );

	buffer.Context.EventDispatcher.EndElement("equalTo", -1);

	if(  ((Asn1DecodeBuffer) buffer).ByteCount-size0 != lenHolder.mValue  &&  lenHolder.mValue != Asn1BerDecodeBuffer.KUndefinedLength )
		throw new Asn1InvalidLengthException();

	// Under indefinite length no byte count can be checked, so the end-of-contents marker that
	// closes the element has to be consumed instead.
	if( lenHolder.mValue == Asn1BerDecodeBuffer.KUndefinedLength )
		MatchTag(buffer, Asn1Tag.EOC);

}

// Same pattern for tag [1]; the tags are tried in order [0], [1], [2], so an element that arrives
// out of that order is not matched.
if( context.MatchElemTag(0x80, 0x20, 1, lenHolder, true) )
{
	int size0 = ((Asn1DecodeBuffer) buffer).ByteCount;
	buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);

	notEqualTo = new TractorCharacteristics_notEqualTo();
	notEqualTo.Decode(buffer, false, lenHolder.mValue );

	buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);

	if(  ((Asn1DecodeBuffer) buffer).ByteCount-size0 != lenHolder.mValue  &&  lenHolder.mValue != Asn1BerDecodeBuffer.KUndefinedLength )
		throw new Asn1InvalidLengthException();

	if( lenHolder.mValue == Asn1BerDecodeBuffer.KUndefinedLength )
		MatchTag(buffer, Asn1Tag.EOC);

}

if( context.MatchElemTag(0x80, 0x20, 2, lenHolder, true) )
{
	int size0 = ((Asn1DecodeBuffer) buffer).ByteCount;
	buffer.Context.EventDispatcher.StartElement("ranges", -1);

	ranges = new TractorCharacteristics_ranges();
	ranges.Decode(buffer, false, lenHolder.mValue );

	buffer.Context.EventDispatcher.EndElement("ranges", -1);

	if(  ((Asn1DecodeBuffer) buffer).ByteCount-size0 != lenHolder.mValue  &&  lenHolder.mValue != Asn1BerDecodeBuffer.KUndefinedLength )
		throw new Asn1InvalidLengthException();

	if( lenHolder.mValue == Asn1BerDecodeBuffer.KUndefinedLength )
		MatchTag(buffer, Asn1Tag.EOC);

}

			// An explicitly tagged SEQUENCE of indefinite length ends with its own end-of-contents
			// marker, and it is consumed only after all three components.
			if( explicitTagging && (totalLength == Asn1BerDecodeBuffer.KUndefinedLength) )
				MatchTag(buffer, Asn1Tag.EOC);
		}


		/// <summary>
		/// The BER buffer is filled from its end backward, so each component's content is written
		/// first and its tag and length are then put in front once len is known.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging){
			int totalLength = 0;
			int len = 0;
// Encode elements in reverse order


if( ranges != null )
{
	buffer.Context.EventDispatcher.StartElement("ranges", -1);

	len = ranges.Encode( buffer, false );
	// EncodeTagAndLength returns the header size, which is added to the total along with the
	// content. For example, 4 content bytes under tag [2] add a 2-byte header, giving 6.
	totalLength += buffer.EncodeTagAndLength(0x80, 0x20, 2, len);
	totalLength += len;

	buffer.Context.EventDispatcher.EndElement("ranges", -1);
}

if( notEqualTo != null )
{
	buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);

	len = notEqualTo.Encode( buffer, false );
	totalLength += buffer.EncodeTagAndLength(0x80, 0x20, 1, len);
	totalLength += len;

	buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
}

if( equalTo != null )
{
	buffer.Context.EventDispatcher.StartElement("equalTo", -1);

	len = equalTo.Encode( buffer, false );
	totalLength += buffer.EncodeTagAndLength(0x80, 0x20, 0, len);
	totalLength += len;

	buffer.Context.EventDispatcher.EndElement("equalTo", -1);
}


			// Only explicit tagging wraps the components in a SEQUENCE header; with implicit
			// tagging the caller writes the outer tag around totalLength.
			if( explicitTagging )
				totalLength += buffer.EncodeTagAndLength( Asn1Tag.SEQUENCE,  totalLength );

			return totalLength;
		}


		/** Parses an object of this class from a stream encoded in JSON format. */
		public override void Decode(Asn1JsonDecodeBuffer buffer){
			Init();

			// Tracks which of the three member names have been seen, at indices 0, 1 and 2, so
			// that a repeated name is rejected.
			bool[] hasExt = new bool[3];

			buffer.ReadCharacter('{');

			// An empty object {} skips the loop and leaves every component null.
			if( buffer.NextCharacterIsNot('}') ){
				while(true){
				   string elemName = buffer.ReadString();
				   buffer.ReadCharacter(':');



				if( elemName.Equals("equalTo") ){
					if( hasExt[0] ) throw new Asn1SetDuplicateException("equalTo");
					hasExt[0] = true;
					// A JSON null still marks the name as seen, so a later duplicate is rejected,
					// but the field stays null.
					if( buffer.NextCharacterIs('n') ){
						// It's a 'null'
						buffer.ReadNull();
					}else{
						equalTo = new TractorCharacteristics_equalTo();
						equalTo.Decode( buffer );
					}
				}else

				if( elemName.Equals("notEqualTo") ){
					if( hasExt[1] ) throw new Asn1SetDuplicateException("notEqualTo");
					hasExt[1] = true;
					if( buffer.NextCharacterIs('n') ){
						// It's a 'null'
						buffer.ReadNull();
					}else{
						notEqualTo = new TractorCharacteristics_notEqualTo();
						notEqualTo.Decode( buffer );
					}
				}else

				if( elemName.Equals("ranges") ){
					if( hasExt[2] ) throw new Asn1SetDuplicateException("ranges");
					hasExt[2] = true;
					if( buffer.NextCharacterIs('n') ){
						// It's a 'null'
						buffer.ReadNull();
					}else{
						ranges = new TractorCharacteristics_ranges();
						ranges.Decode( buffer );
					}
				}else

				{
					 		// Any member name other than the three known ones ends decoding with
					 		// an exception.
					 		throw new Asn1Exception("unexpected elem: " + elemName);

				}


						// The loop ends at the first member not followed by a comma, after which
						// the closing brace must come next.
						if( !buffer.NextCharacterIs(',') )
							break;

						/* read comma */
						buffer.ReadCharacter(',');
				}
			}

			buffer.ReadCharacter('}');
		}

		/** Writes the content of this object with JSON encoding to the stream. */
		public override void Encode(Asn1JsonOutputStream outstream){
			// Despite its name, first becomes true once any member has been written, and only then
			// is a comma put before the next one. With only ranges present, no comma is written.
			Boolean first = false;
			outstream.Write('{');
			outstream.IncrLevel();  outstream.Indent();


			if( equalTo != null ){
				outstream.Write('"'); outstream.Write("equalTo" ); outstream.Write("\":");
				equalTo.Encode( outstream );
				first = true;
			}
			if( notEqualTo != null ){
				if( first ){  outstream.Write(',');  outstream.Indent();  }
				outstream.Write('"'); outstream.Write("notEqualTo" ); outstream.Write("\":");
				notEqualTo.Encode( outstream );
				first = true;
			}
			if( ranges != null ){
				if( first ){  outstream.Write(',');  outstream.Indent();  }
				outstream.Write('"'); outstream.Write("ranges" ); outstream.Write("\":");
				ranges.Encode( outstream );
				first = true;
			}


			outstream.DecrLevel();  outstream.Indent();
			outstream.Write('}');
			}


		/** Parses/decodes an object from a buffer encoded in the Packed
		  * Encoding Rules (PER). */
		public override void Decode(Asn1PerDecodeBuffer buffer){
			Init();

			// The three presence bits come before any component data and in fixed order, which
			// must match the bits written by the PER Encode.
			Boolean equalToPresent = buffer.DecodeBit("equalToPresent");

			Boolean notEqualToPresent = buffer.DecodeBit("notEqualToPresent");

			Boolean rangesPresent = buffer.DecodeBit("rangesPresent");



if( equalToPresent )
{
	buffer.Context.EventDispatcher.StartElement("equalTo", -1);

	equalTo = new TractorCharacteristics_equalTo();
	equalTo.Decode( buffer );

	buffer.Context.EventDispatcher.EndElement("equalTo", -1);
}
else
{
	// The else branches restate the null that Init already set.
	equalTo = null;
}


if( notEqualToPresent )
{
	buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);

	notEqualTo = new TractorCharacteristics_notEqualTo();
	notEqualTo.Decode( buffer );

	buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
}
else
{
	notEqualTo = null;
}


if( rangesPresent )
{
	buffer.Context.EventDispatcher.StartElement("ranges", -1);

	ranges = new TractorCharacteristics_ranges();
	ranges.Decode( buffer );

	buffer.Context.EventDispatcher.EndElement("ranges", -1);
}
else
{
	ranges = null;
}

		}

		/** Encodes/writes the content of this object to a buffer
		  * using the Packed Encoding Rules (PER). */
		public override void Encode(Asn1PerEncodeBuffer buffer){

// The presence bits are always written, even when all three components are absent, so the decoder
// can always read exactly three.
buffer.EncodeBit(equalTo != null, null );

buffer.EncodeBit(notEqualTo != null, null );

buffer.EncodeBit(ranges != null, null );



if( equalTo != null )
{
	buffer.Context.EventDispatcher.StartElement("equalTo", -1);

	equalTo.Encode( buffer );

	buffer.Context.EventDispatcher.EndElement("equalTo", -1);
}



if( notEqualTo != null )
{
	buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);

	notEqualTo.Encode( buffer );

	buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
}



if( ranges != null )
{
	buffer.Context.EventDispatcher.StartElement("ranges", -1);

	ranges.Encode( buffer );

	buffer.Context.EventDispatcher.EndElement("ranges", -1);
}



		}




		/** Parses an object of this class from an XML file. 
         * @param  reader  The XmlReader that points to a stream containing the XER encoded data.
         * @throws XmlException
         */
		public void DecodeDocument(XmlReader reader){
			// Advances to the first node, which must be a start element; Decode then treats it as
			// the wrapper around the components.
			reader.Read();

		    if( !reader.IsStartElement() )
				throw new Asn1Exception("start tag expected");

			Decode(reader, false);
		}



		/** Decodes the content of this object from the stream.  The first 
		 * element is the current element of XmlReader.
		 * @param  reader  The XmlReader that points to a stream containing the XER encoded data.
		 * @throws XmlException  If thrown by the XmlReader object, e.g. if
		 *					the underlying stream contains invalid XML syntax.
		 * @throws ASN1Exception  If the data's syntax/tags are invalid. */
		public void Decode(XmlReader reader, bool asGroup){
			Init();


			// A self-closing wrapper element decodes to a value with all components absent.
			if( !asGroup && reader.IsEmptyElement ){
				reader.Read();
				return;
			}

			String elemName = null;
			// Unless the components are decoded as a group, the reader first steps inside the
			// wrapper to its first child tag.
			if( !asGroup ){
				reader.Read();
				reader.MoveToContent();
				if( reader.NodeType != XmlNodeType.Element  &&  reader.NodeType != XmlNodeType.EndElement )
					throw new XmlException("tag expected");
			}

			if( reader.NodeType == XmlNodeType.Element ){
				elemName = reader.LocalName;

			// Each check reads the elemName left by the step before it, so children must come in
			// the order equalTo, notEqualTo, ranges. If ranges comes before equalTo, ranges is
			// decoded, elemName becomes equalTo, and the check at the end throws
			// Asn1XmlUnexpElemExc.
			if( elemName.Equals("equalTo")){
				equalTo = new TractorCharacteristics_equalTo();
				equalTo.Decode( reader, false );
				reader.MoveToContent();
				if( reader.NodeType != XmlNodeType.Element  &&  reader.NodeType != XmlNodeType.EndElement )
					throw new XmlException("tag expected");

				if( reader.NodeType == XmlNodeType.Element )
					elemName = reader.LocalName;
			}

			if( elemName.Equals("notEqualTo")){
				notEqualTo = new TractorCharacteristics_notEqualTo();
				notEqualTo.Decode( reader, false );
				reader.MoveToContent();
				if( reader.NodeType != XmlNodeType.Element  &&  reader.NodeType != XmlNodeType.EndElement )
					throw new XmlException("tag expected");

				if( reader.NodeType == XmlNodeType.Element )
					elemName = reader.LocalName;
			}

			if( elemName.Equals("ranges")){
				ranges = new TractorCharacteristics_ranges();
				ranges.Decode( reader, false );
				reader.MoveToContent();
				if( reader.NodeType != XmlNodeType.Element  &&  reader.NodeType != XmlNodeType.EndElement )
					throw new XmlException("tag expected");

				if( reader.NodeType == XmlNodeType.Element )
					elemName = reader.LocalName;
			}

			}

			// Any element still left after the three checks is unexpected; otherwise Read consumes
			// the wrapper's end tag.
			if( !asGroup ){
				if( reader.NodeType == XmlNodeType.Element )
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
		       reader.Read();
			}
	}



		/** Encode the data using the XML Encoding Rules (XER). */
		public override void Encode(Asn1XerEncoder buffer, String elemName){
			// A null element name falls back to the type name for the wrapper tag.
			if( elemName == null )  elemName = "TractorCharacteristics";

		   buffer.EncodeStartElement( elemName );
		   buffer.IncrLevel();


			// Absent components produce no child element, which the XER decoder reads back as
			// null.
			if( equalTo != null ){
				buffer.Context.EventDispatcher.StartElement("equalTo", -1);
				equalTo.Encode( buffer, "equalTo" );
				buffer.Context.EventDispatcher.EndElement("equalTo", -1);
			}


			if( notEqualTo != null ){
				buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);
				notEqualTo.Encode( buffer, "notEqualTo" );
				buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
			}


			if( ranges != null ){
				buffer.Context.EventDispatcher.StartElement("ranges", -1);
				ranges.Encode( buffer, "ranges" );
				buffer.Context.EventDispatcher.EndElement("ranges", -1);
			}

			buffer.DecrLevel();
		   buffer.EncodeEndElement( elemName );
		}




		/** Prints the value of this object in ASN.1 syntax. */
		public override void Print(TextWriter _out, String _varName, int _level){
			// Components are printed one indent level deeper than the wrapper, and absent ones are
			// left out.
			Indent(_out, _level);
			_out.WriteLine( _varName + " {");

			if( equalTo != null ){
				equalTo.Print( _out, "equalTo", _level+1 );
			}
			if( notEqualTo != null ){
				notEqualTo.Print( _out, "notEqualTo", _level+1 );
			}
			if( ranges != null ){
				ranges.Print( _out, "ranges", _level+1 );
			}


			Indent(_out, _level);
			_out.WriteLine( "}" );
		}
	}
}
