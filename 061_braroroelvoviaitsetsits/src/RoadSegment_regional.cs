/*
 * Holds a list of RegionalExtension values whose length must be between 1 and 4. It converts that
 * list to and from BER, JSON, PER and XML, and can also print it as text. The BER, JSON and XML
 * decoders gather elements into a temporary list, turn it into the elements array and only then
 * check the bound, so an empty or over-long input fails after parsing. The PER decoder and encoder
 * instead give the bound to the buffer, while the other encoders check it before writing any
 * RegionalExtension. Equals and GetHashCode compare and fold the array element by element.
 */
namespace braroro.elvovia.its.etsi.ts
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

using Com.Garlabex.Asn1.Runtime;

public class RoadSegment_regional :
   Asn1SeqOf, Asn1XerDecodeMethod

{
    /***********************************************************************
     * 
     * Public members / methods
     * 
     ***********************************************************************/

    public RegionalExtension[] elements;

    /// <summary>
    /// Runs once before the type is first used and hands _DSRCValues._rtkey and
    /// _DSRCValues._licLocation to the base class setters, as RoadSegmentReferenceID does.
    /// </summary>
    static RoadSegment_regional()
    {
        _SetKey2(_DSRCValues._rtkey);
        _SetLicLocation(_DSRCValues._licLocation);
    }

    /* empty constructor */
    public RoadSegment_regional()
    {
        // Elements stays null until a decoder or the caller assigns it; getLength and the encoders
        // read elements.Length and expect it to be assigned first.
        this.elements = null;
    }   /* RoadSegment_regional() */

    /* numRecord constructor */
    public RoadSegment_regional(int numRecords)
    {
        // Creates numRecords null slots; each must be filled before encoding, since the encoders
        // call methods on every element.
        elements = new RegionalExtension[numRecords];
    }  /* RoadSegment_regional(int) */

    /// <summary>
    /// Keeps a reference to the passed array, so later changes to that array are seen by this
    /// object.
    /// </summary>
    public RoadSegment_regional(RegionalExtension[] elements_)
    {
        this.elements = elements_;
    }  /* RoadSegment_regional(RegionalExtension[]) */

    public int getLength()
    {
        return elements.Length;
    }

    /* field element info */
    public String AsnTypeName
    {
        get
        {
            // Reports the generic "SEQUENCE OF" name rather than this type's own name.
            return "SEQUENCE OF";
        }
    }

    /// <summary>
    /// Two null arrays are equal, while a null and a non-null array, or arrays of different length,
    /// are not. Otherwise positions are compared in order, with a null slot matching only a null
    /// slot; for example, [a, null] equals [b, null] when a.Equals(b).
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (this == obj)
        {
            return true;
        }
        if (!(obj is RoadSegment_regional))
        {
            return false;
        }
        RegionalExtension[] other = ((RoadSegment_regional)obj).elements;
        if (this.elements == null && other != null)
        {
            return false;
        }
        if (this.elements != null && other == null)
        {
            return false;
        }
        if (this.elements == null && other == null)
        {
            return true;
        }
        if (this.elements.Length != other.Length)
        {
            return false;
        }
        for (int i = 0; i < this.elements.Length; i++)
        {
            if (this.elements[i] == null && other[i] != null)
            {
                return false;
            }
            else if (other[i] == null && this.elements[i] != null)
            {
                return false;
            }
            else if (other[i] != null || this.elements[i] != null)
            {
                if (!this.elements[i].Equals(other[i]))
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each non-null element as 31 * hash + element hash. Null slots are
    /// skipped, so [null, x] and [x] both give 31 + hash(x), which is 38 for a hash of 7.
    /// </summary>
    public override int GetHashCode()
    {
        int _hashCode = 1;
        if (this.elements != null)
        {
            for (int i = 0; i < this.elements.Length; i++)
            {
                if (this.elements[i] != null)
                {
                    _hashCode = 31 * _hashCode + this.elements[i].GetHashCode();
                }
            }
        }
        return _hashCode;
    }

    /// <summary>
    /// Returns the array itself, not a copy.
    /// </summary>
    public override Asn1Type[] GetElementValues()
    {
        return elements;
    }



    public override void Decode(Asn1BerDecodeBuffer buffer,
                                Boolean explicitTagging,
                                int implicitLength)
    {
        // Either matches the SEQUENCE tag to get the content length or uses the caller's
        // implicitLength.
        int length = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

        System.Collections.ArrayList list = new System.Collections.ArrayList();

        Asn1BerDecodeContext context =
            new Asn1BerDecodeContext(buffer, length);

        RegionalExtension elemVal;
        int mylen = 0;

        int i = 0;

        // Keeps decoding until the context's byte range is used up, so the data sets the count.
        // Each element is decoded with explicit tagging and reads its own tag and length.
        while (!context.Expired())
        {
            buffer.Context.EventDispatcher.StartElement("elements", i++);/* AIS mod */
            elemVal = new RegionalExtension();
            elemVal.Decode(buffer, true, mylen);
            buffer.Context.EventDispatcher.EndElement("elements", i);/* AIS mod */

            list.Add(elemVal);
        }
        elements = new RegionalExtension[list.Count];
        Asn1Util.ToArray(list, elements);

        // The 1..4 bound is checked only after every element is read, so a fifth element is fully
        // decoded before Asn1ConsVioException is raised.
        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
        }

        // When the length is the -9999 value, the closing end-of-contents tag is consumed here.
        if ((explicitTagging) && (length == -9999))
        {
            MatchTag(buffer, Asn1Tag.EOC);
        }
    }

    public override int Encode(Asn1BerEncodeBuffer buffer, Boolean explicitTagging)
    {
        int encodedLength = 0;

        // Checked before anything is written, so a size outside 1..4 leaves the buffer untouched.
        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
        }
        {
            int contentLength;
            // Elements are written from last to first, the same reversed order
            // RoadSegmentReferenceID's BER encoder uses for its fields. Each element adds its own
            // tag, so contentLength is the element's whole size.
            for (int i = elements.Length - 1; i >= 0; i--)
            {
                buffer.Context.EventDispatcher.StartElement("elements[" + i + "]");/* AIS mod */
                contentLength = elements[i].Encode(buffer, true);
                encodedLength += contentLength;
                buffer.Context.EventDispatcher.EndElement("elements[" + i + "]");/* AIS mod */
            }
        }

        if (explicitTagging)
        {
            // The SEQUENCE header wraps the summed element sizes and is added to the returned
            // total.
            encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
        }

        return encodedLength;
    }

    /***********************************************************************
     * 
     * JSON Support Code
     * 
     ***********************************************************************/

    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {

        List<RegionalExtension> list = new List<RegionalExtension>();
        RegionalExtension elemVal;

        buffer.ReadCharacter('[');

        // An empty array skips the loop and is then rejected by the size check, since at least one
        // element is required.
        if (buffer.NextCharacterIsNot(']'))
        {
            while (true)
            {
                elemVal = new RegionalExtension();
                elemVal.Decode(buffer);

                list.Add(elemVal);

                // Elements are separated by commas; any other next character ends the list, and
                // the closing bracket must then follow.
                if (buffer.NextCharacterIs(','))
                {
                    buffer.ReadCharacter(',');
                    continue;
                }
                else
                {
                    break;
                }
            }
        }

        buffer.ReadCharacter(']');

        elements = new RegionalExtension[list.Count];
        list.CopyTo(elements);

        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
        }

    }   /* Decode() */


    public override void Encode(Asn1JsonOutputStream outstream)
    {

        // The size is checked before the opening bracket is written.
        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
        }
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();

        for (int i = 0; i < elements.Length; i++)
        {
            // Commas go only between elements, so three elements get two commas, each followed by
            // a new indented line.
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

    /***********************************************************************
     * 
     * PER Support Code
     * 
     ***********************************************************************/

    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        // The 1..4 bound is given to the buffer before DecodeLength, so the count is read as a
        // size-constrained length.
        buffer.SetSizeConstraint(1, 4);

        int i;
        int count = (int)buffer.DecodeLength();

        elements = new RegionalExtension[count];
        for (i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("elements", i);
            elements[i] = new RegionalExtension();
            elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", i);
        }
    }

    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        // Must set the same bound as the PER decoder, or the count written here would be read back
        // differently.
        buffer.SetSizeConstraint(1, 4);
        buffer.EncodeLength(elements.Length);

        for (int i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("element", i);
            elements[i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", i);
        }
    }
    /***********************************************************************
     * 
     * XML Support Code
     * 
     ***********************************************************************/

    public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement())
        {
            throw new Asn1Exception("start tag expected");
        }

        Decode(reader, false);
    }

    public void Decode(XmlReader reader, Boolean asGroup)
    {

        // An empty wrapper element yields zero elements, which the final size check then rejects.
        if ((asGroup == false) && (reader.IsEmptyElement))
        {
            elements = new RegionalExtension[0];
            reader.Read();
        }
        else
        {
            /* read next tag or skip */
            if (!asGroup)
            {
                reader.Read();
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
            }

            String _elemName;

            List<RegionalExtension> _elements = new List<RegionalExtension>();
            RegionalExtension _regionalExtension;

            // Collects consecutive RegionalExtension children. In group mode a differently named
            // element ends the list and is left for the caller; otherwise it throws.
            while (reader.NodeType == XmlNodeType.Element)
            {
                /* start element */
                _elemName = reader.LocalName;
                if (_elemName.Equals("RegionalExtension"))
                {
                    _regionalExtension = new RegionalExtension();
                    _regionalExtension.Decode(reader, false);

                    /* read next tag or skip */
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");

                    _elements.Add(_regionalExtension);
                }
                else
                {
                    if (asGroup)
                        break;
                    // if NodeType is Element here then we didn't handle
                    // because of !asGroup and an unexpected element
                    else
                        throw new Asn1XmlUnexpElemExc(_elemName);
                }
            }

            elements = new RegionalExtension[_elements.Count];
            _elements.CopyTo(elements);
            // In non-group mode, the wrapper's end tag must come next and is consumed here.
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element) throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }

        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
        }
    }

    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {

        if (elemName == null)
            elemName = "SEQUENCE_OF";
        buffer.EncodeStartElement(elemName);

        buffer.IncrLevel();

        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Asn1ConsVioException("elements.Length", (long)elements.Length);
        }
        for (int i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]");
            // Each element is written under the name RegionalExtension, the element name the XML
            // decoder looks for.
            elements[i].Encode(buffer, "RegionalExtension");
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]");
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    public override void Print(TextWriter _out, String _varName, int _level)
    {

        // Prints each element at the same level, named by appending its index (for example
        // "regional [1]" for the second), with no enclosing braces; a null array prints nothing.
        if (elements != null)
        {
            for (int i = 0; i < elements.Length; ++i)
            {
                String newVarName = _varName + " [" + i + "]";
                elements[i].Print(_out, newVarName, _level);
            }
        }
    }
}

}
