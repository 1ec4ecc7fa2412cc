/*
 * Holds an ASN.1 SEQUENCE OF GlcPart values in the public elements array and converts it to and
 * from BER, JSON, PER and XER/XML, plus a text dump. Each decoder builds a new array from items
 * read by GlcPart's matching decoder and then replaces elements with it. Each encoder walks
 * elements and hands every item to GlcPart. PER uses a size range of 1 to 16, with an extension
 * bit for counts outside it. The encoders, getLength and the JSON and XER paths read
 * elements.Length, so elements must be set first.
 */
using System;
using System.IO;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class GeographicLocationContainer_parts : Asn1SeqOf, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Null after the default constructor; the sized constructor fills it with null slots that
		/// must be assigned before encoding.
		/// </summary>
		public GlcPart [] elements;

		/// <summary>
		/// Runs once, before the type is first used, and passes two values from _IVIValues to
		/// Asn1Type through _SetKey2 and _SetLicLocation.
		/// </summary>
		static GeographicLocationContainer_parts()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}
	    /*  Default constructor */
	    public GeographicLocationContainer_parts()
	    {
	        /* initialize elements */
	        elements = null;
	    }

	    /*  Constructor with size */
	    public GeographicLocationContainer_parts (int numRecords)
	    {
	       /* Initialize elements */
	       elements = new GlcPart [numRecords];
	    }

	    /*  Constructor from element array */
	    public GeographicLocationContainer_parts (GlcPart [] elements_)
	    {
	      /* Copy element array */
	      elements = elements_;
	    }

	    public int getLength ()
	    {
	       return (elements.Length);
	    }

	    /// <summary>
	    /// Compares item by item. Two null arrays are equal, a null slot matches only another null
	    /// slot, and arrays of different lengths never match.
	    /// </summary>
	    override public bool Equals (Object obj)
	    {
	      if (this == obj) return true;
	      if (!(obj is GeographicLocationContainer_parts)) return false;
	       GlcPart [] arr2 =
	         ((GeographicLocationContainer_parts)obj).elements;
	      if (elements == null && arr2 != null) return false;
	      if (elements != null && arr2 == null) return false;
	      if (elements == null && arr2 == null) return true;
	      if (elements.Length != arr2.Length) return false;
	      for (int i = 0; i < elements.Length; i++) {

	        if (elements [i] == null && arr2 [i] != null) return false;
	        else if (arr2 [i] == null && elements [i] != null) return false;
	        else if (arr2 [i] != null || elements [i] != null) {
	          if (!(elements [i]).Equals (arr2 [i]))
	            return false;
	        }
	      }
	      return true;
	    }

	    /// <summary>
	    /// Folds item hashes with a factor of 31, starting at 1. Null slots are skipped, so one
	    /// item hashing to 5 gives 31*1+5 = 36.
	    /// </summary>
	    override public int GetHashCode ()
	    {
	      int hashCode = 1;

	      if (elements != null) {
	      for (int i = 0; i < elements.Length; i++) {
	        if (elements [i] != null) hashCode = 31*hashCode + (elements [i]).GetHashCode ();
	      }    
	      }
	      return hashCode;
	    }

		public override Com.Garlabex.Asn1.Runtime.Asn1Type[] GetElementValues ()
		{
			// Array covariance lets the GlcPart array be returned as Asn1Type[] without a copy, so
			// changes through the result change elements.
			Asn1Type [] arr = elements;
			return arr;
		}

	    /// <summary>
	    /// The content length comes from the SEQUENCE tag match when tagging is explicit, otherwise
	    /// from implicitLength. Items are read until the decode context for that length runs out.
	    /// </summary>
	    public override void Decode (Asn1BerDecodeBuffer buffer,
	                                 bool explicitTagging,
	                                 int implicitLength)
	    {

	      int elmLength;
	      if (explicitTagging) {
	        elmLength = MatchTag (buffer, Asn1Tag.SEQUENCE);
	      }
	      else elmLength = implicitLength;

	      ArrayList list = new ArrayList();
	      Asn1BerDecodeContext lcxt =
	        new Asn1BerDecodeContext (buffer, elmLength);
	      int numRead = 0;
	      while (!(lcxt.Expired ())) {
	        buffer.Context.EventDispatcher.StartElement("elements", numRead++);
	        GlcPart elem = new GlcPart ();
	        elem.Decode (buffer, true, 0);
	        buffer.Context.EventDispatcher.EndElement("elements", numRead);
	        list.Add (elem);
	      }
	      elements = new GlcPart [list.Count];
	      Asn1Util.ToArray (list, elements);

	      // A -9999 length marks content closed by an end-of-contents tag, which is matched here
	      // so the buffer ends up past this value.
	      if (explicitTagging && elmLength == -9999)
	        MatchTag (buffer, Asn1Tag.EOC);
	    }

	    /// <summary>
	    /// Items are encoded last to first and the tag and length after them, which suits a buffer
	    /// filled from its end, so the bytes come out in order.
	    /// </summary>
	    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	    {
	      int totalLength = 0;
	      int encodedLength;

	      /* Encode sequence of */
	      for (int i = elements.Length-1; i >= 0; i--)
	      {
	        buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
	        encodedLength = elements [i].Encode (buffer, true);

	        totalLength += encodedLength;
	        buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
	      }

	      if (explicitTagging) {
	        totalLength +=
	          buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLength);
	      }
	      // Content bytes plus any tag-and-length bytes.
	      return totalLength;
	    }

	    /// <summary>
	    /// Expects a JSON array. "[]" gives a zero-length array, and each comma must be followed by
	    /// another item.
	    /// </summary>
	    public override void Decode (Asn1JsonDecodeBuffer buffer)
	    {
	         System.Collections.Generic.List<GlcPart> list = new System.Collections.Generic.List<GlcPart>();
	         buffer.ReadCharacter ('[');
	         if (buffer.NextCharacterIsNot (']')) {
	            while (true) {
	                GlcPart t = new GlcPart ();
	                t.Decode (buffer);
	                list.Add (t);
	                if (!buffer.NextCharacterIs (',')) break;
	                buffer.ReadCharacter (',');
	            }
	         }
	         buffer.ReadCharacter (']');
	         elements = new GlcPart [list.Count];
	         list.CopyTo (elements);
	    }

	    /// <summary>
	    /// An empty array still writes the brackets with the indents between them.
	    /// </summary>
	    public override void Encode (Asn1JsonOutputStream outstream)
	    {
	          outstream.Write ('[');
	          outstream.IncrLevel ();
	          outstream.Indent ();
	          for (int i = 0; i < elements.Length; i++) {
	             if (i > 0) {
	                   outstream.Write (',');
	                   outstream.Indent ();
	             }
	             elements [i].Encode (outstream);
	          }
	          outstream.DecrLevel ();
	          outstream.Indent ();
	          outstream.Write (']');
	    }

	    /// <summary>
	    /// The leading bit chooses the length form. Clear means a count in 1 to 16; set means an
	    /// unconstrained length read on its own.
	    /// </summary>
	    public override void Decode (Asn1PerDecodeBuffer buffer)
	    {
	      int seqOfCount;
	      /* Decode extension bit */
	      bool extbit = buffer.DecodeBit ("extbit");
	      if (!extbit) {
	        // The constraint must be set before DecodeLength so the count is read in the 1 to 16
	        // form the encoder wrote.
	        buffer.SetSizeConstraint (1, 16);
	        seqOfCount = (int) buffer.DecodeLength ();
	      }
	      else {
	        seqOfCount = (int) buffer.DecodeUnconsLength ();
	      }

	      System.Collections.Generic.List<GlcPart> list = new System.Collections.Generic.List<GlcPart>();

	      /* Decode sequence of */
	      for (int i = 0; i < seqOfCount; i++) {
	        buffer.Context.EventDispatcher.StartElement("elements", i);
	        GlcPart elem = new GlcPart ();
	        elem.Decode (buffer);
	        list.Add (elem);
	        buffer.Context.EventDispatcher.EndElement("elements",i);
	      }

	      elements = new GlcPart [list.Count];
	      list.CopyTo (elements);

	    } /* SequenceOf:Decode() */

	    /// <summary>
	    /// The bit is set for counts outside 1 to 16. For example, 0 or 17 items set it and take
	    /// the unconstrained length, while 3 items clear it.
	    /// </summary>
	    public override void Encode (Asn1PerEncodeBuffer buffer)
	    {
	      bool extbit;

	      /*Encode extension bit */

	      if (elements.Length >= 1 && elements.Length <= 16) {
	        extbit = false;
	      }
	      else {
	        extbit = true;
	      }

	      buffer.EncodeBit (extbit, "extbit");

	      if (extbit) {
	        buffer.EncodeUnconsLength (elements.Length);
	      }
	      else {
	        // Sets the same 1 to 16 range the decoder applies, so both sides agree on the length
	        // field.
	        buffer.SetSizeConstraint (1, 16);
	        buffer.EncodeLength (elements.Length);
	      }

	      /* Encode sequence of */
	      for (int i = 0; i<elements.Length; i++) {
	        buffer.Context.EventDispatcher.StartElement("element", i);
	        elements [i].Encode (buffer);
	        buffer.Context.EventDispatcher.EndElement("element",i);
	      }

	    } /* SequenceOf:Encode() */

	    /// <summary>
	    /// Steps to the first node, which must be a start tag, then decodes it as the wrapping
	    /// element.
	    /// </summary>
	    public void DecodeDocument (System.Xml.XmlReader reader)
	    
	    {
	        if (reader.Read() == false || reader.IsStartElement() == false)
	            throw new Asn1Exception("start tag expected");
	        Decode(reader, false);
	    }

	    /// <summary>
	    /// When asGroup is false the reader sits on a wrapper element whose children are the items.
	    /// When it is true the items are read straight from the current position.
	    /// </summary>
	    public void Decode (System.Xml.XmlReader reader, bool asGroup)
	    
	    {
	        // An empty standalone element decodes to an empty array; the read just steps past it.
	        if (asGroup == false && reader.IsEmptyElement) {
	            elements = new GlcPart[0];
	            reader.Read();
	        }
	        else {
	            if (asGroup == false) {
	                reader.Read();
	                reader.MoveToContent ();
	                if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	                   reader.NodeType != System.Xml.XmlNodeType.EndElement)
	                    throw new System.Xml.XmlException("tag expected");
	            }
	            System.Collections.Generic.List<GlcPart> list = new System.Collections.Generic.List<GlcPart>();
	            // The loop stops at the wrapper's end tag or any non-element node. Every child
	            // must be named GlcPart, except in group mode, where another name just ends the
	            // list.
	            while (reader.NodeType == System.Xml.XmlNodeType.Element) {
	                string nameOfThisXmlNode = reader.LocalName;
	                if (nameOfThisXmlNode.Equals("GlcPart")) {
	                    GlcPart t = new GlcPart ();
	                    t.Decode (reader, false);
	                    reader.MoveToContent ();
	                    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
	                       reader.NodeType != System.Xml.XmlNodeType.EndElement)
	                        throw new System.Xml.XmlException("tag expected");
	                    list.Add (t);
	                }
	                else {
	                    // As we can not find any valid element(or rather nothing at all here), hence break from while loop.
	    				        if(asGroup == true) {
	      						        break;
	    				        }
	    				        throw new Asn1XmlUnexpElemExc(nameOfThisXmlNode);
	                }
	            }
	            elements = new GlcPart [list.Count];
	            list.CopyTo(elements);

	            // An element still open here is an unexpected child. Otherwise the reader sits on
	            // the wrapper's end tag, which Read consumes.
	            if (asGroup == false) {
	                if (reader.NodeType == System.Xml.XmlNodeType.Element)
	                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
	                reader.Read();
	            }
	        }
	    }

	    /// <summary>
	    /// Uses SEQUENCE_OF as the wrapper name when none is given, and writes each item as a
	    /// GlcPart element, the only child name the XML decoder accepts.
	    /// </summary>
	    public override void Encode (Asn1XerEncoder buffer, string elemName)
	    {
	        if (elemName == null) elemName = "SEQUENCE_OF";
	        buffer.EncodeStartElement (elemName);
	        buffer.IncrLevel ();
	        for (int i = 0; i < elements.Length; i++) {
	          buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
	          elements [i].Encode (buffer, "GlcPart");
	          buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
	        }
	        buffer.DecrLevel ();
	        buffer.EncodeEndElement(elemName);
	    }

	    /// <summary>
	    /// Labels each item as the variable name followed by " [i]". A null array prints nothing.
	    /// </summary>
	    public override void Print (TextWriter _out, string _varName, int _level)
	    {
	      if (elements != null) {
	        for (int i = 0; i < elements.Length; i++) {
	          string _localvarName = _varName + " [" + i + "]";
	          elements[i].Print (_out, _localvarName, _level);
	        } 
	      } 
	    } /* Print Method */


		public string AsnTypeName{ get { return "SEQUENCE OF";}}


	}

}
