/*
 * Holds a list of TrailerCharacteristics values for an ASN.1 SEQUENCE OF and converts it to and
 * from BER, PER, JSON and XML. Each format's encoder or decoder hands every entry to
 * TrailerCharacteristics' own method for the same format and enforces a size of one to three
 * entries; PER passes that range to the buffer instead. The elements array is the only instance
 * state: decoders replace it with a newly built array, and encoders and Print read it. Equals and
 * GetHashCode work entry by entry, so two lists that match position by position compare equal and
 * hash alike.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
	public class CompleteVehicleCharacteristics_trailer : Asn1SeqOf, Asn1XerDecodeMethod {

        /// <summary>
        /// Runs once, before the type is first used, and hands two values from _IVIValues to the
        /// Asn1Type base so they are in place before any encode or decode.
        /// </summary>
        static CompleteVehicleCharacteristics_trailer() {
            
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
         }

        /// <summary>
        /// Stays null after the parameterless constructor; getLength, GetElementValues and every
        /// encoder read it without a null check, so it must be assigned first.
        /// </summary>
        public TrailerCharacteristics[] elements;

        public string AsnTypeName
        {
            get
        	{ 
        		return "SEQUENCE OF" ;
        	}
        }

        public CompleteVehicleCharacteristics_trailer () 
        {
            elements = null;
        }

        public CompleteVehicleCharacteristics_trailer (int numRecords)
        {
            // The array's slots start as null, and the encoders call a method on each entry, so
            // every slot must be filled before encoding.
            elements = new TrailerCharacteristics[numRecords];        
        }

        public CompleteVehicleCharacteristics_trailer (
            TrailerCharacteristics[] elements_)
        {
            elements = elements_;        
        }

        // Get the number of records in this sequence

        public int getLength() 
        {
            // Throws NullReferenceException while elements is still null.
            return elements.Length;
        }

        /////////////////////////////////////////
        // Methods to support Asn1Type base class
        /////////////////////////////////////////

        /////////////////////////////////////////
        //
        // Equals()
        //
        /////////////////////////////////////////
        public override bool Equals(System.Object obj)
        {
        	// Check for object address equality

        	if (this == obj)
        	    return true;

        	// Check for equivalent field values

        	if (!(obj is CompleteVehicleCharacteristics_trailer))
        	    return false;

            TrailerCharacteristics[] val = ((CompleteVehicleCharacteristics_trailer)obj).elements;

            // A null array equals only another null array; the next three checks settle every null
            // combination before lengths are compared.
            if ((elements == null) && (val != null))
                return false;

            if ((elements != null) && (val == null))
                return false;
            
            if ((elements == null) && (val == null))
                return true;
            

            if (elements.Length != val.Length)
                return false;
            for (int i0 = 0; i0 < elements.Length; i0++)
            {
                if ((elements[i0] == null) && (val[i0] != null))
                    		return false;
                		if ((val[i0] == null) && (elements[i0] != null))
                    		return false;
                		// The two checks above rule out a null on just one side, so this branch
                		// runs only when both entries are non-null; two null entries at the same
                		// index count as equal.
                		if ((elements[i0] != null) || (val[i0] != null))
                		{
                    		if (!elements[i0].Equals(val[i0]))
                        		return false;
                		}
            }
            return true;        
        }

        /////////////////////////////////////////
        //
        // GetHashCode()
        //
        /////////////////////////////////////////

        public override int GetHashCode()
        {
            // Starts at 1 and folds in each non-null entry as 31 * result + hash; with one entry
            // whose hash is 5 this gives 36. A null array, an empty array and an array of only
            // nulls all give 1, and skipping nulls makes [null, a] hash the same as [a].
            int result = 1;
            
            if (elements != null)
            {
                for (int i0 = 0; i0 < elements.Length; i0++)
                {
                    if (elements[i0] != null)
                    {
                        result = 31 * result + elements[i0].GetHashCode();
                    }
                }
            }
            return result;        
        }

        /////////////////////////////////////////
        //
        // Getting record values
        //
        /////////////////////////////////////////

        public override Asn1Type[] GetElementValues()
        {
            // This is an array reference conversion, not a copy, so the caller sees the same
            // array. Storing a value that is not a TrailerCharacteristics into it throws
            // ArrayTypeMismatchException.
            Asn1Type[] list = (Asn1Type[])this.elements;

            return list;
        }

        /////////////////////////////////////////
        //
        // Decode  (methods to support BER)
        //
        /////////////////////////////////////////
        public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {

            int totalLen;
            int elemLen;

            // With explicit tagging the SEQUENCE tag is matched here and its length is taken from
            // the buffer; otherwise the caller has already read the tag and passes the content
            // length in.
            if (explicitTagging)
                totalLen = Asn1Type.MatchTag (buffer, Asn1Tag.SEQUENCE);
            else
                totalLen = implicitLength;


                    ArrayList listEl = new ArrayList();

                    TrailerCharacteristics elem;

                    // Stays 0, because each entry is decoded with explicitTagging true.
                    elemLen = 0;

                    // The context bounds the loop to totalLen bytes, so entries are read until
                    // this SEQUENCE's content is used up, whatever their number.
                    Asn1BerDecodeContext lcontext = 
                        new Asn1BerDecodeContext (buffer, totalLen);
            
                    int elemNum = 0;

                    while (! lcontext.Expired())
                    {
                        // The post-increment means StartElement gets the zero-based index and
                        // EndElement the next one: the first entry reports 0, then 1.
                        buffer.Context.EventDispatcher.StartElement ("elements", elemNum++);

            		    elem = new TrailerCharacteristics();
                        
            		    elem.Decode(buffer, true, elemLen);

                        buffer.Context.EventDispatcher.EndElement ("elements", elemNum);

                        listEl.Add(elem);
                    }
                    this.elements = new TrailerCharacteristics[listEl.Count];
                    Asn1Util.ToArray(listEl, this.elements);

            // The count is checked only after all entries are read, so empty content yields 0 and
            // a fourth entry yields 4, and both throw.
            if (elements.Length < 1 || elements.Length > 3)
            {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
            // When the length value read with the tag was -9999, an EOC tag is also matched after
            // the last entry.
            if (explicitTagging && (totalLen == -9999))
                Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
        }

        /////////////////////////////////////////
        //
        // Encode  (methods to support BER)
        //
        /////////////////////////////////////////

    	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
        	int encodedLength = 0;
            // Encoding value constraint
            if (elements.Length < 1 || elements.Length > 3)
            {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
            {
                int lenlen;

                // Entries are encoded from the last index to the first, and the SEQUENCE header is
                // added only after all of them. encodedLength adds up each entry's size, so
                // entries of 10 and 12 bytes give 22.
                for (int i = elements.Length - 1; i >= 0; i--)
                {
                    buffer.Context.EventDispatcher.StartElement ("elements[" + i + "]", -1);

                    lenlen = elements[i].Encode (buffer, true);

                    encodedLength += lenlen;

                    buffer.Context.EventDispatcher.EndElement ("elements[" + i + "]", -1);
                }
            }

            if (explicitTagging)
            {
                // At this point encodedLength is the content length and becomes the SEQUENCE
                // length; the tag and length bytes are then added to the returned total.
                encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
            }

            return encodedLength;
        }

        /////////////////////////////////////////
        //
        // JSON Decode
        //
        /////////////////////////////////////////

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
        	List<TrailerCharacteristics> listEl = new List<TrailerCharacteristics>();
        		buffer.ReadCharacter('[');
        		// An input of "[]" skips the loop and leaves zero entries, which the range check
        		// below rejects.
        		if (buffer.NextCharacterIsNot(']')) {
            		while (true) {
						TrailerCharacteristics elem = new TrailerCharacteristics();
                		elem.Decode(buffer);
						listEl.Add(elem);
						// After each entry, reading continues only if a comma follows, so "[a,b]"
						// yields two entries and stops at the closing bracket.
						if (!buffer.NextCharacterIs(',')) {
							break;
						}
						buffer.ReadCharacter(',');
            		}
				}
				buffer.ReadCharacter(']');
        		this.elements = new TrailerCharacteristics[listEl.Count];
				listEl.CopyTo(this.elements);
            if (elements.Length < 1 || elements.Length > 3)
            {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
        }

        /////////////////////////////////////////
        //
        // JSON Encode
        //
        /////////////////////////////////////////
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Encoding value constraint

            if (elements.Length < 1 || elements.Length > 3)
            {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
        	outstream.Write('[');
        	outstream.IncrLevel();
				outstream.Indent();
				// A comma and a new indent come before every entry except the first, and each
				// entry sits one level deeper than the brackets.
				for (int _i = 0; _i < elements.Length; _i++) {
					if (_i > 0) {
						outstream.Write(',');
						outstream.Indent();
					}
					elements[_i].Encode(outstream);
				}
        	outstream.DecrLevel();
				outstream.Indent();
        	outstream.Write(']');
        }

        /////////////////////////////////////////
        //
        // PER Decode
        //
        /////////////////////////////////////////

    	public override void Decode (Asn1PerDecodeBuffer buffer) 
    	{
    		// The 1..3 range must be set before DecodeLength so the count is read in the same
    		// constrained form the encoder wrote.
    		buffer.SetSizeConstraint(1, 3);
            int numElements = (int) buffer.DecodeLength();
            elements = new TrailerCharacteristics[numElements];
            for (int i = 0; i < elements.Length; i++) {
                buffer.Context.EventDispatcher.StartElement ("elements", i);

                elements[i] = new TrailerCharacteristics();
                elements[i].Decode(buffer);

                buffer.Context.EventDispatcher.EndElement ("elements", i);
            }
        }

        /////////////////////////////////////////
        //
        // PER Encode 
        //
        /////////////////////////////////////////

    	public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            // Sets the same 1..3 range the decoder uses, so that the length written here can be
            // read back by it.
            buffer.SetSizeConstraint (1, 3);
            buffer.EncodeLength (elements.Length);

            for (int i = 0; i < elements.Length; i++) {
                buffer.Context.EventDispatcher.StartElement ("element", i);

                elements[i].Encode(buffer);

                buffer.Context.EventDispatcher.EndElement ("element", i);
            }
        }

        /////////////////////////////////////////
        //
        // XmlDecode
        //
        /////////////////////////////////////////
        public void DecodeDocument(XmlReader reader)
        {
            // Advances to the document's first node, which must be a start tag; it is then decoded
            // as a wrapping element, not as a group.
            reader.Read();
            if (!reader.IsStartElement())
            {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {

            // As a group, entries are read from the current position with no wrapping element.
            // Otherwise the wrapper is required, and an empty one such as <X/> yields zero
            // entries, which fails the range check.
            if (asGroup || !reader.IsEmptyElement)
            {
                if (!asGroup)
                {
                    // Steps past the wrapper's start tag to its first child or its end tag.
                    reader.Read();               

                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element
                        && reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new XmlException("tag expected");
                    }
                }

                List<TrailerCharacteristics> listEl = new List<TrailerCharacteristics>();

                // Each TrailerCharacteristics child is decoded and kept. Any other name throws
                // outside a group, but inside a group it ends the loop and leaves the reader on
                // that element for the caller.
                while (reader.NodeType == XmlNodeType.Element)
                {

                    String tagName = reader.LocalName;

                    if (tagName.Equals("TrailerCharacteristics"))
                    {
                        TrailerCharacteristics elem 
                            = new TrailerCharacteristics();  
                        elem.Decode(reader, false);

                        // read next tag

                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element
                            && reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new XmlException("tag expected");
                        }

                        listEl.Add(elem);
                        continue; 
                    }
                    if (!asGroup)
                    {
                        throw new Asn1XmlUnexpElemExc (tagName);
                    }
                    break;
                }
                this.elements = new TrailerCharacteristics[listEl.Count];
                listEl.CopyTo(this.elements);

                // Outside a group the reader must now be on the wrapper's end tag, and Read
                // consumes it.
                if (!asGroup)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        throw new Asn1XmlUnexpElemExc (reader.LocalName);
                    }
                    reader.Read();     
                }
            }
            else
            {
                this.elements = new TrailerCharacteristics[0];
                reader.Read();
            }
            // Runs on every path, including the empty-element one.
            if (elements.Length < 1 || elements.Length > 3)
            {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
        }

    	/////////////////////////////////////////
        //
        // XerEncode
        //
        /////////////////////////////////////////

        public override void Encode (Asn1XerEncoder buffer, string elemName)
        {

            // A null name falls back to "SEQUENCE_OF". Each entry is written as a
            // TrailerCharacteristics element, the only child name the XML decoder accepts.
            if (elemName == null)
                elemName = "SEQUENCE_OF";
            // The casts below require the encoder to be an Asn1XmlXerEncoder, or an
            // InvalidCastException is thrown.
            buffer.EncodeStartElement(elemName);
            ((Asn1XmlXerEncoder) buffer).IncrLevel ();
            // Encoding value constraint

            if (elements.Length < 1 || elements.Length > 3)
            {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
            for (int i0 = 0; i0 < elements.Length; i0++)
            {
                    ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.StartElement ("elements[" + i0 + "]", -1);
                    elements[i0].Encode(buffer, "TrailerCharacteristics");
                    ((Asn1XmlXerEncoder) buffer).Context.EventDispatcher.EndElement ("elements[" + i0 + "]", -1);
            }
            ((Asn1XmlXerEncoder) buffer).DecrLevel ();
            buffer.EncodeEndElement(elemName);
        }

        /////////////////////////////////////////
        //
        // Printing Value
        //
        /////////////////////////////////////////

        public override void Print(TextWriter _out, String _varName, int _level)
        {
            // A null array prints nothing. Each entry prints at the same level under a name such
            // as "trailer [0]".
            if (elements != null) {
                    for (int i = 0; i < elements.Length; i++) {
                        String _newName = _varName + " [" + i + "]";
                        elements[i].Print(_out, _newName, _level);
                    }
            }
        }

	} // End of CompleteVehicleCharacteristics_trailer
}
