/*
 * Holds a SEQUENCE OF LaneID as a public array and converts it to and from BER, JSON, PER and XML,
 * with every path held to 1 to 5 elements. The BER, JSON and XER decoders collect elements in a
 * growable list, copy it into a new array, and then check the count. PER reads the count first and
 * sizes the array from it. The BER, JSON and XER encoders throw on a bad count before writing any
 * element, while PER gives the range to the buffer. Equals and GetHashCode go element by element.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;

namespace braroro.elvovia.its.etsi.ts
{


	public class OverlayLaneList : Asn1SeqOf, Asn1XerDecodeMethod {
		public string AsnTypeName { get { return "OverlayLaneList"; } }
		static OverlayLaneList()
		{
	        Asn1Type._SetKey2(_DSRCValues._rtkey);
	        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	   }

		// Inner Contructor
		public OverlayLaneList()
		{
			elements = null;
		}
		// Inner Constructor with the number of records
	   public OverlayLaneList (int numRecords)
	   						: base()
		{
            // Slots start as null and must be filled before encoding, since every encoder calls
            // Encode on each element.
            elements = new LaneID[numRecords];
		}
		// Inner Constructor with all components
		public OverlayLaneList (LaneID[] elements_)
		{
			// Keeps the caller's array itself, not a copy, so later changes to it show up here.
			elements = elements_;
		}

   		public int getLength() {
        	// Throws NullReferenceException when elements is null, as after the default
        	// constructor.
        	return (elements.Length);
		}
		public LaneID[] elements;
		public override bool Equals (object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is OverlayLaneList))
				return false;
	
			LaneID[] elements2= ((OverlayLaneList)obj).elements;
			if (elements == null && elements2 != null)
			  return false;
			if (elements != null && elements2 == null)
			  return false;
			if (elements == null && elements2 == null)
			 return true;
			if (elements.Length != elements2.Length)
				return false;
			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i] == null && elements2[i] != null)
				  return false;
				if (elements2[i] == null && elements[i] != null)
				  return false;
				// Reached only with both entries null or both set; the test is true just when both
				// are set, so Equals is never called on null.
				if (null != elements2[i] || null != elements[i])
				{
					if (!((Asn1Type)elements[i]).Equals((Asn1Type)elements2[i]))
						return false;
				}
			 }


			return true;
		}
		
		public override int GetHashCode ()
		{
			// Null entries are skipped, so [null, a] and [a] hash alike; with entry hashes 5 and 7
			// the result runs 1, 36, 1123.
			int result = 1;
			if(elements != null)
			{
				for (int  i = 0; i < elements.Length; i++)
				{
					if (elements[i] != null)
						result = 31 * result + ((Asn1Type)elements[i]) .GetHashCode ();
				}
			}

			return result;
		}
		public override Asn1Type[] GetElementValues ()
		{
			// Returns the live array through array covariance, so storing a non-LaneID into the
			// result throws ArrayTypeMismatchException.
			Asn1Type[] val = elements;
            return val;
			

		}

		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int totallength;
			// With explicit tagging the SEQUENCE tag is read here and gives the content length;
			// otherwise the caller has read the tag and passes the length.
			if (explicitTagging) {
				totallength = MatchTag (buffer, Asn1Tag.SEQUENCE);
			}
			else totallength = implicitLength;

			System.Collections.ArrayList values_ = new System.Collections.ArrayList();
			Asn1BerDecodeContext lcontext_ = new Asn1BerDecodeContext(buffer, totallength);
			int lcounter_ = 0;
			int elemIndex = 0;
			// Loops until the context reports the content used up; each LaneID reads its own tag
			// because true is passed.
			while (!lcontext_.Expired()) {
				buffer.Context.EventDispatcher.StartElement("elements", elemIndex++);
				LaneID element=new LaneID();
				element.Decode (buffer, true, lcounter_);
				buffer.Context.EventDispatcher.EndElement("elements", elemIndex);

				values_.Add(element);
			}


			elements = new LaneID[values_.Count];
			((System.Collections.ICollection)values_).CopyTo((System.Array)elements, (int)0);

        // The count is tested after all elements are read, so six LaneIDs are fully decoded before
        // the throw.
        if (elements.Length < 1 || elements.Length > 5)
          throw new Asn1ConsVioException("elements.Length", elements.Length);



 	// Indefinite length ends with an end-of-contents marker that must be consumed here to leave
 	// the buffer after this value.
 	if (explicitTagging && totallength == Asn1BerDecodeBuffer.INDEFINITE_LENGTH) {
		MatchTag (buffer, Asn1Tag.EOC);
	}


	}

  public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int implicitLength = 0;
        if (elements.Length < 1 || elements.Length > 5)
          throw new Asn1ConsVioException("elements.Length", elements.Length);
		// Elements go from last to first and the tag and length after them, so implicitLength
		// holds the content size when EncodeTagAndLength needs it; two 3-byte elements give 6
		// before the header bytes are added.
		for (int i = elements.Length - 1; i >= 0; i--) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
			int size = elements[i].Encode (buffer, true);
			implicitLength += size;
			buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
		}
		if (explicitTagging)
			implicitLength+=buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, implicitLength);
		return implicitLength; 
	} // Encode

		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			System.Collections.Generic.List<LaneID> j_elements = new System.Collections.Generic.List<LaneID>();
			buffer.ReadCharacter('[');
			// An empty JSON array skips the loop and leaves zero elements, which the size check
			// below rejects.
			if (buffer.NextCharacterIsNot(']')) {
				while (true) {
					LaneID element = new LaneID();
					element.Decode(buffer);
					j_elements.Add(element);
					// A comma continues the list; anything else ends it and must be the closing
					// bracket.
					if (buffer.NextCharacterIs(','))
						buffer.ReadCharacter(',');
					else break;
				}
			}
			buffer.ReadCharacter(']');
			elements = new LaneID[j_elements.Count];
			j_elements.CopyTo(elements);
        if (elements.Length < 1 || elements.Length > 5)
          throw new Asn1ConsVioException("elements.Length", elements.Length);
		}


		public override void Encode (Asn1JsonOutputStream outstream)
		{
        if (elements.Length < 1 || elements.Length > 5)
          throw new Asn1ConsVioException("elements.Length", elements.Length);
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int t_index = 0; t_index < elements.Length; ++t_index) {
				if (t_index > 0) {
					outstream.Write(',');
					outstream.Indent();
				}
				elements[t_index].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');
		}  // Encode

		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			// The size range must be set before DecodeLength so the count is read against 1 to 5;
			// no further check follows.
			buffer.SetSizeConstraint(1, 5);
			int count = (int)buffer.DecodeLength ();
			elements = new LaneID[count];
			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("elements", i);
				elements[i] = new LaneID ();
				elements[i].Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
			}
		} 

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			// Must match the decoder's range, or the count written here is read back differently.
			buffer.SetSizeConstraint(1, 5);
			buffer.EncodeLength(elements.Length);
			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement("element", i);
				elements[i].Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("element", i);
			}
		} 

		public void DecodeDocument (System.Xml.XmlReader reader)
		{
		    // Move to first data element skipping over whitespace and comments
		    reader.Read ();

		    if (!reader.IsStartElement ())
		    {
		        throw new Asn1Exception ("start tag expected");
		    }
		    Decode (reader, false);
		}

		public void Decode (System.Xml.XmlReader reader, bool asGroup)
		{  // BEGIN-DECODE-XER
		    // An empty element yields zero elements, which the check at the end rejects.
		    if (asGroup == false && reader.IsEmptyElement)
		    {
		        elements = new LaneID[0];
		        reader.Read ();
		        // Consume the start element
		    }
		    else
		    {
		        // As a group the elements sit directly inside the caller's element, so there is no
		        // wrapper start tag to step over.
		        if (!asGroup)
		        {
		            // Move to first data element skipping over whitespace and comments
		            reader.Read ();
		            reader.MoveToContent ();

		            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
		                reader.NodeType != System.Xml.XmlNodeType.EndElement)
		            {
		                throw new System.Xml.XmlException ("tag expected");
		            }
		        }

		        System.Collections.Generic.List<LaneID> j_elements = new System.Collections.Generic.List<LaneID>();

		        while (reader.NodeType == System.Xml.XmlNodeType.Element)
		        {
		            String nodeName = reader.LocalName;

		            // Entries must be named LaneID, the name the XER encoder writes.
		            if (nodeName.Equals ("LaneID"))
		            {
		                LaneID element = new LaneID ();
		                element.Decode (reader, false);
		                reader.MoveToContent ();

		                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
		                    reader.NodeType != System.Xml.XmlNodeType.EndElement)
		                {
		                    throw new System.Xml.XmlException ("tag expected");
		                }

		                j_elements.Add (element);
		            }
		            else
		            {
		                // In group mode a foreign element ends the list and is left for the
		                // caller; otherwise it is an error.
		                if (asGroup)
		                {
		                    break;
		                }
		                else
		                {
		                    throw new Asn1XmlUnexpElemExc (nodeName);
		                }
		            }
		        }

				elements = new LaneID[j_elements.Count];
				j_elements.CopyTo(elements);
		        // A standalone list consumes its own end tag, while a group leaves the reader on
		        // the next element.
		        if (!asGroup)
		        {
		            if (reader.NodeType == System.Xml.XmlNodeType.Element)
		            {
		                throw new Asn1XmlUnexpElemExc (reader.LocalName);
		            }

		            reader.Read ();
		            // Consume the end element
		        }
		    }
	        if (elements.Length < 1 || elements.Length > 5)
	          throw new Asn1ConsVioException("elements.Length", elements.Length);

		}  // END-DECODE-XER


		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{  // BEGIN-ENCODE-XER
		    if (elemName == null)
		        elemName = "OverlayLaneList";

		    buffer.EncodeStartElement (elemName);

		    ((Asn1XmlXerEncoder)buffer).IncrLevel ();
	        if (elements.Length < 1 || elements.Length > 5)
	          throw new Asn1ConsVioException("elements.Length", elements.Length);
	        for (int c_elements = 0; c_elements < elements.Length; c_elements++)
	        {
	            ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + c_elements + "]", -1);
	            // Each entry is written under the name LaneID, which the XML decoder requires.
	            elements[c_elements].Encode (buffer, "LaneID");
	            ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + c_elements + "]", -1);
	        }

		    ((Asn1XmlXerEncoder)buffer).DecrLevel ();

		    buffer.EncodeEndElement (elemName);
		}  // END-ENCODE-XER
		public override void Print (TextWriter _out, string _varName, int _level)
		{

		// A null array prints nothing; each element is printed under the variable name plus its
		// index, such as "x [0]".
		if (elements != null) {
			for (int i = 0; i < elements.Length; ++i) {
				string var_mi = _varName + " [" + i +"]";
				elements[i].Print (_out, var_mi, _level);
			}
		}
		}
	}

}
