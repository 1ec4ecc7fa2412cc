/*
 * Holds an ASN.1 SEQUENCE OF RegionalExtension that must have 1 to 4 entries, and converts it to
 * and from BER, JSON, PER and XML (XER). It also provides equality, hashing and printing. Every
 * codec reads or writes the one public elements array and hands each entry to RegionalExtension's
 * matching method, so entries always use the same codec as their container. Decoders replace
 * elements as a whole. Encoders call elements.Length without a null check, so the null array left
 * by the parameterless constructor must be filled before any encoding.
 */
using Com.Garlabex.Asn1.Runtime;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System;

namespace braroro.elvovia.its.etsi.ts
{
    public  class ConnectionManeuverAssist_regional : Asn1SeqOf,Asn1XerDecodeMethod
    {
        public override string AsnTypeName
        {
            get
            {
                return "SEQUENCE OF";
            }
        }

        /// <summary>
        /// Runs once, before the type is first used, and registers with Asn1Type the key and
        /// license location values taken from _DSRCValues.
        /// </summary>
        static ConnectionManeuverAssist_regional()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Leaves elements null; Equals, GetHashCode and Print accept that, but getLength and every
        /// encoder dereference it.
        /// </summary>
        public ConnectionManeuverAssist_regional()
        {
            elements =  null;
        }
        /// <summary>
        /// Creates numRecords empty slots; each must hold a non-null RegionalExtension before
        /// encoding, because the encoders call methods on every entry.
        /// </summary>
        public ConnectionManeuverAssist_regional(int numRecords)
        {
            elements = new RegionalExtension[numRecords];
        }

        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so later changes to that array show
        /// up in this object.
        /// </summary>
        public  ConnectionManeuverAssist_regional(RegionalExtension[] elements_)
        {
            elements = elements_;
        }
        /// <summary>
        /// Throws NullReferenceException when elements is null, for example after the parameterless
        /// constructor.
        /// </summary>
        public int getLength()
        {
            return elements.Length;
        }
        /// <summary>
        /// Compares element by element: the same reference is equal, two null arrays are equal, one
        /// null array is not, and arrays of different length are not; matching positions must both
        /// be null or compare equal with RegionalExtension.Equals.
        /// </summary>
        public override  bool Equals(object obj) 
        {
            if (this == obj)
            {
                return true;
            }

            if (!(obj is ConnectionManeuverAssist_regional))
            {
                return false;
            }

            ConnectionManeuverAssist_regional other = (ConnectionManeuverAssist_regional)obj;

            if (elements == null && other.elements != null)
            {
                return false;
            }
            if (elements != null && other.elements == null)
            {
                return false;
            }
            if (elements == null && other.elements == null)
            {
                return true;
            }
            if (elements.Length != other.elements.Length)
            {
                return false;
            }
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] == null && other.elements[i] != null)
                {
                    return false;
                }
                if (other.elements[i] == null && elements[i] != null)
                {
                    return false;
                }
                // Both entries are non-null here, because the two checks above already returned on
                // a one-sided null.
                if (other.elements[i] != null || elements[i] != null)
                {
                    if (!elements[i].Equals(other.elements[i]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Folds element hashes in order with the factor 31 and skips null entries, so equal arrays
        /// hash alike; for example, hashes 5 then 7 give (31*1+5)*31+7 = 1123, and a null array
        /// gives 1.
        /// </summary>
        public override int GetHashCode() 
        {
            int result = 1;
            if (elements != null)
            {
		        for (int i = 0; i < elements.Length; i++)
		        {
			        if (elements[i] != null)
				        result = 31 * result + elements[i].GetHashCode();
		        }
            }
		    return result;
	    }

        /// <summary>
        /// Backing storage shared by all codecs; the size rule is 1 to 4 entries.
        /// </summary>
        public RegionalExtension[] elements;

        /// <summary>
        /// Returns the same array typed as the base Asn1Type[], through array covariance, so the
        /// runtime can walk the entries generically.
        /// </summary>
        public override Asn1Type[] GetElementValues() 
        {
            Asn1Type[] values = elements;
            return values;
        }

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) 
        {
            // With explicit tagging, this first consumes the universal constructed SEQUENCE tag
            // (class 0, form 0x20, number 16) and uses the length read with it; otherwise the
            // caller supplies the length from an outer tag.
            int implLen = explicitTagging ? MatchTag(buffer, 0, 0x20, 0x10) : implicitLength;

            ArrayList tmpArray = new ArrayList();
	        // The context tracks how many content bytes of implLen are left, so the loop stops at
	        // the end of this value.
	        Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(buffer, implLen);
	        int l__1 = 0;
	        RegionalExtension tmp__1;
	        // The count is not known in advance, so entries are read until the context expires;
	        // each entry carries its own tag and decodes with explicitTagging true.
	        while (!ctxt.Expired()) {
		        buffer.Context.EventDispatcher.StartElement("elements", l__1++);
		        tmp__1 = new RegionalExtension(); tmp__1.Decode(buffer, true, 0);
		        buffer.Context.EventDispatcher.EndElement("elements", l__1);
		        tmpArray.Add(tmp__1);
            } // end while

            elements = new RegionalExtension[tmpArray.Count];
            Asn1Util.ToArray(tmpArray, elements);

		    // The size is checked only after every entry has been read, so five entries are fully
		    // decoded before Asn1ConsVioException reports length 5.
		    if (elements.Length < 1 || elements.Length > 4)
		        throw new Asn1ConsVioException("elements.Length", elements.Length);
		
            // For the -9999 length marker, the content ends with end-of-contents octets, which are
            // consumed here as a zero tag.
            if (explicitTagging && implLen == -9999)
                    MatchTag(buffer, 0, 0x00, 0x00);
        }
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) 
        {
	        int encodedLength = 0;
	        int tmp__2;

            // Checked before anything is written, so an array out of range adds no bytes for this
            // value.
            if (elements.Length < 1 || elements.Length > 4)
                    throw new Asn1ConsVioException("elements.Length", elements.Length);
            {
                int i ;
                // The BER buffer fills from the back, so entries are written last to first and the
                // outer tag and length land in front of them; the output still reads in normal
                // order.
                for (i = elements.Length-1; i >= 0 ; i--) 
                {
                    buffer.Context.EventDispatcher.StartElement("elements[" + i + "]",-1);
                    tmp__2 = elements[i].Encode(buffer, true); encodedLength += tmp__2;
                    buffer.Context.EventDispatcher.EndElement("elements[" + i + "]",-1);
                }
            }
	
	        // encodedLength also counts the tag and length bytes, so the caller receives the full
	        // size written.
	        if (explicitTagging)
	            encodedLength += buffer.EncodeTagAndLength(0, 0x20, 0x10, encodedLength);

	        return encodedLength;
        }
        /// <summary>
        /// Reads a JSON array of the form '[' entry (',' entry)* ']'; an empty '[]' is read without
        /// error but then fails the size check.
        /// </summary>
        public override  void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) 
        {
	        List<RegionalExtension> tmpArray = new List<RegionalExtension> ();

	        buffer.ReadCharacter('[');
	        if (buffer.NextCharacterIsNot(']')) 
	        {
		        while (true) {
			        RegionalExtension tmp__3 = new RegionalExtension();
			        tmp__3.Decode(buffer);
			        tmpArray.Add(tmp__3);
			        if (!buffer.NextCharacterIs(','))
			            break;
			        buffer.ReadCharacter(',');
		        }
	        }
	        buffer.ReadCharacter(']');

	        elements = new RegionalExtension[tmpArray.Count];
	        tmpArray.CopyTo(elements);

	        if (elements.Length < 1 || elements.Length > 4)
	            throw new Asn1ConsVioException("elements.Length", elements.Length);
        
        }
        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) 
        {

            if (elements.Length < 1 || elements.Length > 4)
                    throw new Asn1ConsVioException("elements.Length", elements.Length);

	        outstream.Write('[');
	        outstream.IncrLevel();
	        outstream.Indent();

	        for (int i = 0; i < elements.Length; i++) {
		        if (i > 0) 
                {
			        outstream.Write(','); 
			        outstream.Indent();
		        }
		
		        elements[i].Encode(outstream);
	        }
	
	        outstream.DecrLevel();
	        outstream.Indent();
	        outstream.Write(']');

		
        }
        public override  void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) 
        {
            // The bounds go to the buffer before the count is read, so the count is decoded in
            // constrained form; under PER, a 1..4 count takes two bits, and 3 is sent as 3-1 = 2.
            buffer.SetSizeConstraint((long)1,(long)4);
            int count = (int) buffer.DecodeLength();
            elements = new RegionalExtension[count] ;
            
            // No separate size check follows here; the bound comes from the constraint set above.
            for (int i = 0; i < elements.Length; i++) {
                buffer.Context.EventDispatcher.StartElement("elements", i);

                elements[i] = new RegionalExtension();
                elements[i].Decode(buffer);

                buffer.Context.EventDispatcher.EndElement("elements", i);
            } 

        }
        public override  void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) 
        {
            // Must mirror the PER decoder exactly (same bounds, then the count, then the entries
            // in order), because PER carries no tags to resynchronise on.
            buffer.SetSizeConstraint((long)1, (long)4);
            buffer.EncodeLength(elements.Length);
            for (int i = 0; i < elements.Length; i++) {
                
                buffer.Context.EventDispatcher.StartElement("element", i);
                elements[i].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", i);
            }  
        }


        
        
        /// <summary>
        /// Entry point for a whole XML document: moves from the document start to the first element
        /// and decodes it as the wrapper, not as a group.
        /// </summary>
        public   void DecodeDocument(System.Xml.XmlReader reader) 
        {
	        reader.Read();
	        if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
	        Decode(reader, false);
        }


        
  
        
        /// <summary>
        /// With asGroup false, the reader sits on this type's own wrapper element and steps into
        /// and out of it. With asGroup true, entries are read from the current position, and the
        /// first element that is not RegionalExtension ends the list instead of raising an error.
        /// </summary>
        public void Decode(System.Xml.XmlReader reader, bool asGroup) 
        {
	        // An empty element yields an empty array, which then fails the 1..4 rule in the range
	        // check below.
	        if (!asGroup && reader.IsEmptyElement) 
            { // empty
                elements = new RegionalExtension[0];
                reader.Read();
	        }
	        else
	        {
	            if (!asGroup) 
                {
		            reader.Read();
		            reader.MoveToContent();
		            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
		                throw new XmlException("tag expected");
	            }
         
                List<RegionalExtension> tmpArray = new List<RegionalExtension> ();
	            // Each child must be named RegionalExtension; after each one is decoded, the
	            // reader moves on to the next element or to the closing tag.
	            while (reader.NodeType == XmlNodeType.Element) 
                {
		            string tagName = reader.LocalName;
		            if (tagName.Equals("RegionalExtension"))
                    {
                             RegionalExtension tmp__4 = new RegionalExtension();
                             tmp__4.Decode(reader, false);
                             reader.MoveToContent();
                             if(reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
		                     throw new XmlException("tag expected");
                            tmpArray.Add(tmp__4);
                    } 
                    else
                    {
		                if (asGroup) break;
		                else throw new Asn1XmlUnexpElemExc(tagName);
		            } 
	            }

	            elements = new RegionalExtension[tmpArray.Count];
	            tmpArray.CopyTo(elements);
         

                // Any element still waiting here is unexpected; otherwise the wrapper's end tag is
                // consumed.
                if (!asGroup) 
                {
            
		            if (reader.NodeType == XmlNodeType.Element)
		                throw new Asn1XmlUnexpElemExc(reader.LocalName);

		            reader.Read();
	            }
	        }

	        if (elements.Length < 1 || elements.Length > 4)
	            throw new Asn1ConsVioException("elements.Length", elements.Length);
         
        }

        public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) 
        {
	        // Without a given name, the wrapper element is named SEQUENCE_OF; the level changes
	        // around the entries control indentation.
	        if (elemName == null)
		        elemName = "SEQUENCE_OF";
	        buffer.EncodeStartElement(elemName);
	        ((Asn1XmlXerEncoder)buffer).IncrLevel();

            if (elements.Length < 1 || elements.Length > 4)
                        throw new Asn1ConsVioException("elements.Length", elements.Length);
              // Entries are written in array order, each under the fixed element name
              // RegionalExtension that the XML decoder requires.
              for (int i = 0; i < elements.Length; i++) {
                ((Asn1XmlXerEncoder)(buffer)).Context.EventDispatcher.StartElement("elements" + "[" + i + "]");
                elements[i].Encode(buffer,"RegionalExtension");
                ((Asn1XmlXerEncoder)(buffer)).Context.EventDispatcher.EndElement("elements" + "[" + i + "]");
              } 
	
	        ((Asn1XmlXerEncoder)buffer).DecrLevel();
	        buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// Prints each entry at the same level, under the variable name followed by its bracketed
        /// index; a null array prints nothing.
        /// </summary>
        public override void Print(System.IO.TextWriter _out, string _varName, int _level) 
        {
         
              string elemId;
	          if (elements != null) 
              {
	            for (int i = 0; i < elements.Length; i++) 
                {
	              elemId= _varName + " " + "["+i+"]";
	              elements[i].Print(_out,elemId, _level);
	            }
	          }
	 
        }
    }
}
