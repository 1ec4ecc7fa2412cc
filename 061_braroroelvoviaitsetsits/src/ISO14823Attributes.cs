/*
 * Holds a sequence of ISO14823Attributes_element values and converts it to and from BER, JSON, PER
 * and XML, and also compares, hashes and prints it. Each decoder collects elements in a list and
 * then replaces the elements array with a new array built from that list. Each encoder walks the
 * existing array in place, so the array must be set before encoding. The PER pair limits the
 * normal count to 1 to 8 elements, and the XML decoder accepts only eight child element names.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    public class ISO14823Attributes : Asn1SeqOf, Asn1XerDecodeMethod
    {
	public ISO14823Attributes_element[] elements;

	public string AsnTypeName { get { return "ISO14823Attributes"; } }

	/// <summary>
	/// Runs once, before the type is first used, and passes two values from _IVIValues to the
	/// Asn1Type setters.
	/// </summary>
	static ISO14823Attributes()
	{
	    Asn1Type._SetKey2( _IVIValues._rtkey );
	    Asn1Type._SetLicLocation( _IVIValues._licLocation );
	}

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public ISO14823Attributes() { elements = null; }

        /// <summary>
        ///     Space is allocated to hold the specified number of elements.
        /// </summary>
        public ISO14823Attributes(int numRecords)
        {
            elements = new ISO14823Attributes_element[numRecords];
        }

        /// <summary>
        ///     Assign <c>this</c> array the specified array.
        /// </summary>
        public ISO14823Attributes(ISO14823Attributes_element[] elements_) { elements = elements_; }

	/** get the number of elements this array can hold. */
	public int getLength() {
	    // Reports the array's length, so null slots and unfilled slots from the sized constructor
	    // are counted.
	    return elements.Length;
	}

        /// <summary>
        ///     Compares <c>this</c> object with the specified object and
        ///     indicates if the values of the two objects are equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (! (obj is ISO14823Attributes))
            {
                return false;
            }
            // A null array equals only another null array, and a null slot matches only a null
            // slot at the same index. For example, [a, null] equals [a, null] but not [a, b].
            ISO14823Attributes_element[] arr = ((ISO14823Attributes)obj).elements;
            if (elements == null && arr != null) return false;
            if (elements != null && arr == null) return false;
            if (elements == null && arr == null) return true;
            if (elements.Length != arr.Length) return false;
            for(int i = 0; i < elements.Length; i++)
            {
                if (elements[i] == null && arr[i] != null) return false;
                if (arr[i] == null && elements[i] != null) return false;
                if (arr[i] != null || elements[i] != null)
                {
                    if (!elements[i].Equals(arr[i])) return false;
                }
            }
            return true;
        }

        /// <summary>
        ///     Returns the hash code value for <c>this</c> object.
        /// </summary>
        public override int GetHashCode() 
        {
            // Starts at 1 and folds in each non-null element as result*31+hash, so a null array
            // hashes to 1. Skipping null slots gives [a, null] and [a] the same hash, which is
            // allowed because they are never equal.
            int result = 1;
            if (elements != null)
            {
                for(int i = 0; i < elements.Length; i++)
                {
                    if (elements[i] != null)
                    {
                        result = 31 * result + elements[i].GetHashCode();
                    }
                }
            }
            return result;
        }

	/* get the element values as an array */
	public override Asn1Type[] GetElementValues()
	{
	    // Returns the array itself rather than a copy, so callers see later changes to it.
	    Asn1Type[] values = elements;
	    return values;
	}

        /// <summary>
        ///     Decodes <c>this</c> object from the BER encoded message buffer.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
	    int msgLen;

            // With explicit tagging the SEQUENCE tag is matched here and its length bounds the
            // loop. Otherwise the caller's implicit length is used.
            msgLen = explicitTagging ?
		Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

	    ArrayList array = new ArrayList();
	    Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, msgLen);
	    ISO14823Attributes_element elem;
	    int elemLen = 0;
	    int elemCount = 0;

	    // Decodes elements until the context reaches the end of the message length. Each element
	    // reads its own tag, because it is passed true, so elemLen is never used as a length here.
	    while (!context.Expired())
	    {
		buffer.Context.EventDispatcher.StartElement("elements", elemCount++);
		elem = new ISO14823Attributes_element();
		elem.Decode(buffer, true, elemLen);
		buffer.Context.EventDispatcher.EndElement("elements", elemCount);
		array.Add(elem);
	    }
	    elements = new ISO14823Attributes_element[array.Count];
	    Asn1Util.ToArray(array, elements);

	    // When MatchTag returned -9999, an end-of-contents tag is expected after the last element
	    // and is consumed here.
	    if (explicitTagging && msgLen == -9999)
		Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }

        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
	    int ret = 0;
	    int len;
	    // Elements are encoded from last to first, and the SEQUENCE header is written after its
	    // contents. This is the order a buffer filled from its end needs so that the output reads
	    // first to last. ret sums the element lengths so the header can carry that total.
	    for (int i = elements.Length-1; i >= 0; i--)
	    {
		buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
		len = elements[i].Encode(buffer, true);
		ret += len;
		buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
	    }

            /* encode sequence-of header */
            if (explicitTagging)
                ret += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, ret);
            return ret;
        }

        /// <summary>
        ///     Decodes <c>this</c> object from the JSON encoded message buffer.
        /// </summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
          System.Collections.Generic.List<ISO14823Attributes_element> array = new System.Collections.Generic.List<ISO14823Attributes_element>();
          // The opening bracket is consumed before the check, so "[]" skips the loop and yields an
          // empty array.
          buffer.ReadCharacter ('[');
          if ( buffer.NextCharacterIsNot( ']' ) ) {
            for (;;) {
              ISO14823Attributes_element elem;
              elem = new ISO14823Attributes_element();
              elem.Decode(buffer);
              array.Add (elem);
              // A comma means another element follows. Anything else ends the list, and the
              // closing bracket must then come next.
              if ( buffer.NextCharacterIs(',') )
              {
                buffer.ReadCharacter( ',' );
                continue;
              }
              break;
            }
          }

          buffer.ReadCharacter( ']' );

          elements = new ISO14823Attributes_element[array.Count];
          array.CopyTo( elements );
        }

        /// <summary>
	///   Encodes this <c>ISO14823Attributes</c> to JSON.
        /// </summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
	    outstream.Write('[');
	    outstream.IncrLevel();
	    outstream.Indent();
	    for (int i = 0; i < elements.Length; i++)
	    {
		// The comma comes before every element except the first, and each element goes on its own
		// indented line.
		if (i > 0) {
		    outstream.Write(',');
		    outstream.Indent();
		}
		elements[i].Encode(outstream);
	    }
	    outstream.DecrLevel();
	    outstream.Indent();
	    outstream.Write(']');
        }

        /// <summary>
        ///     Decodes <c>this</c> object from the PER encoded message buffer.
        /// </summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
int len;
// A clear extension bit means the count lies in 1..8 and is read under that size constraint. A set
// bit means the count was written unconstrained.
if ( !buffer.DecodeBit( "extbit" ) )
{
buffer.SetSizeConstraint( 1, 8 );
len = (int)buffer.DecodeLength();
}
else
{
len = (int)buffer.DecodeUnconsLength ();
}
System.Collections.Generic.List<ISO14823Attributes_element> array = new System.Collections.Generic.List<ISO14823Attributes_element>();
for(int i=0; i < len; i++)
{
buffer.Context.EventDispatcher.StartElement("elements", i);
ISO14823Attributes_element elem = new ISO14823Attributes_element();
elem.Decode(buffer);
array.Add(elem);
buffer.Context.EventDispatcher.EndElement("elements", i);
}
elements = array.ToArray();
        }

        /// <summary>
        ///     Encode <c>this</c> object into the PER encoded message buffer.
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
bool extbit;
// The count picks the extension bit. For example, 3 elements give false and a constrained length,
// while 0 or 9 elements give true and an unconstrained length. The decoder above reads them back
// the same way.
if (elements.Length >= 1 && elements.Length <= 8)
{
extbit = false;
}
else
{
extbit = true;
}
	    buffer.EncodeBit( extbit, "extbit" );
if (extbit)
{
buffer.EncodeUnconsLength( elements.Length );
}
else
{
buffer.SetSizeConstraint( 1, 8 );
buffer.EncodeLength( elements.Length );
}
for(int i=0; i < elements.Length; i++)
{
buffer.Context.EventDispatcher.StartElement("element", i);
elements[i].Encode(buffer);
buffer.Context.EventDispatcher.EndElement("element", i);
}

        }

        public void DecodeDocument(XmlReader reader)
        {
	    // Moves to the first node and requires a start tag before the element body is decoded.
	    reader.Read();
	    if (!reader.IsStartElement())
		throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }

	public void Decode(XmlReader reader, bool asGroup)
        {
	    if (!reader.IsEmptyElement)
	    {
			// Steps past the outer start tag to the first child. Text or other content there is
			// rejected.
			reader.Read();
			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
			    throw new XmlException("tag expected");
                        }

		System.Collections.Generic.List<ISO14823Attributes_element> array = new System.Collections.Generic.List<ISO14823Attributes_element>();
		while (reader.NodeType == XmlNodeType.Element)
		{
		    String tag = reader.LocalName;
		    // Only these eight child names are decoded as elements, and any other child name
		    // throws Asn1XmlUnexpElemExc. Each element's decoder is expected to leave the reader
		    // on the next tag.
		    if (tag.Equals("dtm") ||
			tag.Equals("edt") ||
			tag.Equals("dfl") ||
			tag.Equals("ved") ||
			tag.Equals("spe") ||
			tag.Equals("roi") ||
			tag.Equals("dbv") ||
			tag.Equals("ddd"))
		    {
			ISO14823Attributes_element elem;
			elem = new ISO14823Attributes_element();
			elem.Decode(reader, true);

			reader.MoveToContent();
			if (reader.NodeType != XmlNodeType.Element &&
			    reader.NodeType != XmlNodeType.EndElement)
			{
			    throw new XmlException("tag expected");
			}

			array.Add(elem);
		    }
		    else
			throw new Asn1XmlUnexpElemExc(tag);
		}
		elements = new ISO14823Attributes_element[array.Count];
		array.CopyTo(elements);

		if (reader.NodeType == XmlNodeType.Element)
		    throw new Asn1XmlUnexpElemExc(reader.LocalName);
		// Consumes the closing tag of the outer element.
		reader.Read();
	    }
	    else
	    { // empty element
		// An empty element is consumed and yields an empty array.
		elements = new ISO14823Attributes_element[0];
		reader.Read();
	    }
        }

	public override void Encode(Asn1XerEncoder buffer, String elemName)
	{
	    // A null name falls back to the type name. Each element is written with an empty name,
	    // which leaves the element's encoder to choose its own tag.
	    if (elemName == null)
		elemName = "ISO14823Attributes";
	    buffer.EncodeStartElement(elemName);

	    buffer.IncrLevel();
	    for (int i = 0; i < elements.Length; i++)
	    {
		buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
		elements[i].Encode(buffer, "");
		buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
	    }
	    buffer.DecrLevel();
	    buffer.EncodeEndElement(elemName);
	}

        /**
         * Prints the value of this ISO14823Attributes in a human readable format
         * for debugging purposes.
	 * @param _out Output stream to write value to
	 * @param _varName Variable name to use for element name (null for default)
	 * @param _level Current nesting level for indentation (2 spaces per level)
         */
        public override void Print (TextWriter _out, String _varName, int _level)
        {
            if (elements != null) {
              for(int _i=0; _i < elements.Length; _i++)
              {
                 // Each element is printed under the caller's name plus its index, such as "x
                 // [0]", at the same nesting level. A null array prints nothing.
                 String _elemName = _varName + " [" + _i + "]";
                 elements[_i].Print (_out, _elemName, _level);
              }
            }
        }
    }
}
