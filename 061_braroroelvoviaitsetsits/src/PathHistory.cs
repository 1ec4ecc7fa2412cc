/*
 * Holds a list of up to 40 PathPoint entries and converts it to and from BER, JSON, PER and XER
 * (XML) forms, with each codec passing the work for a single entry to the matching PathPoint
 * method. Every codec keeps the count within 0..40. The BER, JSON and XER paths throw
 * Asn1ConsVioException when it falls outside. The PER path gives the range to the buffer before
 * the length is read or written. The BER, JSON and XER decoders collect entries in a growable list
 * and then replace elements with a new array, so they never append to an earlier value.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts { 
public class PathHistory : Asn1SeqOf, Asn1XerDecodeMethod
{
    /// <summary>
    /// Backing array for the sequence. The parameterless constructor leaves it null, so getLength
    /// and the encoders need it set first, by a decode or an assignment.
    /// </summary>
    public PathPoint[] elements;

    public string AsnTypeName
    {
        get { return "PathHistory"; }
    }

    /// <summary>
    /// Runs once, before the type is first used, and passes values from _ITS_ContainerValues to
    /// Asn1Type.
    /// </summary>
    static PathHistory()
    {
        Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
        Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
    }
        
    // constructors
    public PathHistory()
    {
        elements = null;
    }

    /// <summary>
    /// Allocates numRecords slots that all start null. Each slot must be filled before encoding,
    /// because the encoders call into every entry.
    /// </summary>
    public PathHistory(int numRecords)
    {
        elements = new PathPoint[numRecords];
    }

    /// <summary>
    /// Stores the caller's array itself, not a copy, so later changes to that array show up in this
    /// object.
    /// </summary>
    public PathHistory(PathPoint[] elements_)
    {
        elements = elements_;
    }

    // public methods

    public int getLength()
    {
        return elements.Length;
    }

    /// <summary>
    /// Two histories are equal when both arrays are null, or when the arrays have the same length
    /// and each pair of entries is either both null or equal by PathPoint.Equals.
    /// </summary>
    public override bool Equals(Object obj)
    {

    if ((Object)this == obj) return true;

        if (!(obj is PathHistory))
        {
            return false;
        }

        PathPoint[] lObjArray = ((PathHistory)obj).elements;
       
        if (elements == null && lObjArray != null)
            return false;

        if (elements != null && lObjArray == null)
            return false;

        if (elements == null && lObjArray == null)
            return true;

        if (elements.Length != lObjArray.Length)
            return false;

        for (int i = 0; i < elements.Length; i++)
        {
            if (elements[i] == null && lObjArray[i] != null)
                return false;

            if (lObjArray[i] == null && elements[i] != null)
                return false;

            // This line is reached only when both entries are null or both are set. The guard
            // skips a pair of nulls, so Equals is only ever called on a non-null entry.
            if ((lObjArray[i] != null || elements[i] != null) && !elements[i].Equals(lObjArray[i]))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Folds the entries in order with the multiplier 31 and skips null entries without changing
    /// the running value. For example, entries hashing to 5 and 7 give (31*1+5)*31+7 = 1123.
    /// </summary>
    public override int GetHashCode()
    {
        int hashCode = 1;
        if (elements != null)
        {
            for (int __i = 0; __i < elements.Length; __i++)
            {
                if (elements[__i] != null)
                    hashCode = 31 * hashCode + elements[__i].GetHashCode();
            }
        }

        return hashCode;
    }

    /* retrieves the components as a collection */
    public override Asn1Type[] GetElementValues()
    {
        // Hands out the same array, not a copy, viewed as Asn1Type[] through array covariance.
        Asn1Type[] _arr = elements;

        return _arr;
    } 

    public override void Decode(Asn1BerDecodeBuffer buffer,
        bool explicitTagging, int implicitLength)
    {

        // With explicit tagging, the universal SEQUENCE tag is matched and its length read.
        // Otherwise the caller passes in the length it already parsed from an implicit tag.
        int BlkSize = explicitTagging ?
            MatchTag (buffer, Asn1Tag.SEQUENCE) :
            implicitLength;

        ArrayList lObjArray = new ArrayList();
        // The context tracks the block set by BlkSize, and the loop below ends once that block is
        // used up.
        Asn1BerDecodeContext context1 = new Asn1BerDecodeContext (buffer,  BlkSize);
        PathPoint element;

        // This value is passed in the length slot, but PathPoint.Decode is called with explicit
        // tagging, so it matches its own SEQUENCE tag and does not use the value.
        short lElemTag = 0;
        int idx = 0;

        while (!context1.Expired())
        {

			buffer.Context.EventDispatcher.StartElement("elements", idx++);
                element = new PathPoint();
                element.Decode(buffer, true, lElemTag);

			buffer.Context.EventDispatcher.EndElement("elements", idx);

                lObjArray.Add(element);
        }

        // The 40-entry limit is checked only after all entries are decoded, so an oversized list
        // is read in full before it is rejected.
        elements = new PathPoint[lObjArray.Count];
        var temp_elements = lObjArray;
        object[] _arrelements = (object[])elements;
        Asn1Util.ToArray(temp_elements, _arrelements);
        if (elements.Length < 0
          || elements.Length > 40)
        {
            throw new Asn1ConsVioException("elements.Length", (Int64)elements.Length);
        }

        // An indefinite-length outer SEQUENCE ends with an end-of-contents marker, which must be
        // consumed here so the buffer sits after this value.
        if (explicitTagging && BlkSize == Asn1Type.INDEFINITE_LENGTH)
        {
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    /*
     * encode method
     */
    public override int Encode(Asn1BerEncodeBuffer buffer,
        bool explicitTagging)
    {
        int len = 0;
        if (elements.Length < 0
          || elements.Length > 40)
        {
            throw new Asn1ConsVioException("elements.Length", (Int64)elements.Length);
        }

        {
            int llen;

            // BER content is written backwards into the buffer. Entries therefore go from last to
            // first, and the SEQUENCE header is added after the loop, once the total content
            // length is known.
            for (int i1 = elements.Length - 1; i1 >= 0; i1--)
            {

				buffer.Context.EventDispatcher.StartElement("elements[" + i1 + "]", -1);
                    llen = elements[i1].Encode(buffer, true);
                    len += llen;

				buffer.Context.EventDispatcher.EndElement("elements[" + i1 + "]", -1);
            }
        }

        if (explicitTagging)
        {
            // The returned count includes the header only with explicit tagging. For example,
            // three 10-byte entries give 30, or 32 with a one-byte tag and a one-byte length.
            len += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, len);
        }
        return len;
    } // of Encode



    /* decode  JSON method */
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {

        // Reads a JSON array of PathPoint objects until no comma follows an entry. An empty '[]'
        // skips the loop and yields a zero-length array.
        System.Collections.Generic.List<PathPoint> lElements = new System.Collections.Generic.List<PathPoint>();
        buffer.ReadCharacter('[');

        if (buffer.NextCharacterIsNot(']'))
        {

            PathPoint element;

            while (true)
            {
                element = new PathPoint();
                element.Decode(buffer);
                lElements.Add(element);
                if (buffer.NextCharacterIs(','))
                    buffer.ReadCharacter(',');
                else
                    break;
            }
        }
        buffer.ReadCharacter(']');

        elements = new PathPoint[lElements.Count];
        lElements.CopyTo(elements);
        if (elements.Length < 0
          || elements.Length > 40)
        {
            throw new Asn1ConsVioException("elements.Length", (Int64)elements.Length);
        }
    } // of Decode method - json type

    /* Encode JSON method */
    public override void Encode(Asn1JsonOutputStream outstream)
    {
        if (elements.Length < 0
          || elements.Length > 40)
        {
            throw new Asn1ConsVioException("elements.Length", (Int64)elements.Length);
        }

        // Entries after the first are each preceded by a comma and a new indented line. The
        // closing bracket goes on its own line, one level back.
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();

        for (int i = 0; i < elements.Length; i++)
        {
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

    } // Encode method

	/* decode  per  methods */
	public override void Decode(Asn1PerDecodeBuffer buffer)
	{

		// The size range is set on the buffer before the length is decoded, so the count is read
		// as a length limited to 0..40.
		buffer.SetSizeConstraint(0, 40);

		int elemCount = (int)buffer.DecodeLength();
		elements = new PathPoint[elemCount];
		for (int i = 0; i < elements.Length; i++)
		{

			buffer.Context.EventDispatcher.StartElement("elements", i);

			elements[i] = new PathPoint();
			elements[i].Decode(buffer);

			buffer.Context.EventDispatcher.EndElement("elements", i);
		}

	} // of decode method


	/* encode  per  methods */
	public override void Encode(Asn1PerEncodeBuffer buffer)
	{

		// Must mirror the PER decoder: the same size range, then the count, then each entry in
		// order, with no framing around single entries.
		buffer.SetSizeConstraint(0, 40);

		buffer.EncodeLength(elements.Length);
		for (int i = 0; i < elements.Length; i++)
		{

			buffer.Context.EventDispatcher.StartElement("element", i);

			elements[i].Encode(buffer);

			buffer.Context.EventDispatcher.EndElement("element", i);
		}

	} // of Encode


	/* decode as XML */
	public void DecodeDocument(XmlReader reader)
	{
		// Moves to the first node of the document and requires a start tag there, then decodes
		// with the wrapping element expected.
		reader.Read();
		if (!reader.IsStartElement())
		    throw new Asn1Exception("start tag expected");
		Decode (reader, false);
	}

	/// <summary>
	/// asGroup means the entries sit directly in the caller's content with no PathHistory wrapper.
	/// In that mode a non-PathPoint element ends the list instead of raising an error, and no outer
	/// tags are consumed.
	/// </summary>
	public void Decode(XmlReader reader, bool asGroup)
	{

        // An empty element such as <PathHistory/> skips this block and takes the else branch,
        // leaving elements as an empty array.
        if (asGroup || !reader.IsEmptyElement)
        {

            if (!asGroup)
            {
                // Steps past the wrapper's start tag to its first child element or its end tag.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            }

            System.Collections.Generic.List<PathPoint> lElements = new System.Collections.Generic.List<PathPoint>();
            // The loop runs while the reader is on an element. Each one must be named PathPoint,
            // and the loop stops at the first non-element node, such as the wrapper's end tag.
            while (reader.NodeType == XmlNodeType.Element)
            {
                string startName = reader.LocalName;
				if (startName.Equals("PathPoint")) {

                PathPoint element = new PathPoint();
                element.Decode(reader, false);
                    // After each entry the reader must rest on the next element or on an end tag.
                    // Any other node there raises XmlException.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    lElements.Add(element);

				}
				else {
                    if (asGroup)
                        break;
					throw new Asn1XmlUnexpElemExc(startName);
				}
            }

            elements = new PathPoint[lElements.Count];
            lElements.CopyTo (elements);
            if (!asGroup)
            {
                // Without asGroup, an element still waiting here was not a PathPoint. Otherwise
                // the wrapper's end tag is consumed.
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    
                reader.Read();
            }
        }
        else
        {
            elements = new PathPoint[0];
            reader.Read();
        }
        // Both the populated and the empty-element branches leave elements set before this
        // check.
        if (elements.Length < 0
          || elements.Length > 40)
        {
            throw new Asn1ConsVioException("elements.Length", (Int64)elements.Length);
        }

	} // of Decode method - xer type


    /* Encode XER method */
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
        // A null name falls back to PathHistory, so the list is wrapped in a PathHistory element
        // when encoded at the top level.
        if (elemName == null)
        {
            elemName = "PathHistory";
        }

        buffer.EncodeStartElement(elemName);

        buffer.IncrLevel();


        if (elements.Length < 0
          || elements.Length > 40)
        {
            throw new Asn1ConsVioException("elements.Length", (Int64)elements.Length);
        }
        // Each entry is written as a PathPoint element, which is the name the XER decoder
        // requires.
        for (int i = 0; i < elements.Length; i++)
        {

			buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
				elements[i].Encode(buffer, "PathPoint");

			buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
        }

        buffer.DecrLevel();

        buffer.EncodeEndElement(elemName);

    } // Encode method


    /*
    * This function prints this object to the specified  text output stream.
    */
    public override void Print(TextWriter _out, string _varName, int _level)
    {

        // Writes no header line for the list itself. Each entry prints its own block, labelled
        // with the variable name and its index, for example 'path [0]', at the same level.
        if (elements != null)
        {
            string varName;
            for (int i = 0; i < elements.Length; i++)
            {
                varName = _varName + " [" + i + "]";
                elements[i].Print(_out, varName, _level);
            }
        }

    }
}
}
