/*
 * Holds a list of RegionalExtension values and converts it to and from BER, aligned PER, JSON and
 * XML, plus a text printout. Every codec works on the public elements array: decoders build a
 * fresh array from the input and replace the old one, and encoders read it. Most paths require one
 * to four entries and throw Asn1ConsVioException otherwise. The PER paths instead give those
 * bounds to the buffer before the length is read or written. Equals and GetHashCode work entry by
 * entry, so lists with equal contents in the same order match.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
public class SignalStatusMessage_regional : Asn1SeqOf, Asn1XerDecodeMethod
{
    /* An array of RegionalExtension */
    public RegionalExtension [] elements;
    public string AsnTypeName { get { return "SEQUENCE OF"; } }

    /// <summary>
    /// Runs once, before the type is first used, and passes two values from _DSRCValues to the base
    /// type's static setters.
    /// </summary>
    static SignalStatusMessage_regional()
    {
        _SetKey2(_DSRCValues._rtkey);
        _SetLicLocation(_DSRCValues._licLocation);
    }

    /* Default constructor */
    public SignalStatusMessage_regional()
    {
        // Leaves the list unset, so elements must be assigned before getLength or any encoder
        // runs, because they dereference it without a null check.
        elements = null;
    }

    public SignalStatusMessage_regional(int numRecords)
    {
        // Every slot starts as null and must be filled before encoding, since the encoders call
        // methods on each entry.
        elements = new RegionalExtension[numRecords];
    }

    public SignalStatusMessage_regional(RegionalExtension[] elements_)
    {
        // Stores the caller's array itself rather than a copy, so later changes to that array show
        // through this object.
        elements = elements_;
    }

    public int getLength()
    {
        return elements.Length;
    }

    public override bool Equals(System.Object obj)
    {
        if (this == obj)
        {
            return true;
        }
        if (!(obj is SignalStatusMessage_regional))
        {
            return false;
        }

        RegionalExtension[] other = ((SignalStatusMessage_regional)obj).elements;
        // A null list equals only another null list, and these three checks settle every case
        // where either side is null.
        if (elements == null && other != null)
        {
            return false;
        }
        if (elements != null && other == null)
        {
            return false;
        }
        if (elements == null && other == null)
        {
            return true;
        }

        if( elements.Length != other.Length)
        {
            return false ;
        }

        // Entries are compared by index, and two null entries at the same index count as equal.
        for (int i = 0; i < elements.Length; i++)
        {
            if (elements[i] == null && other[i] != null)
            {
                return false;
            }
            if (other[i] == null && elements[i] != null)
            {
                return false;
            }
            if (elements[i] != null && other[i] != null)
            {
                if (!elements[i].Equals((RegionalExtension)other[i]))
                {
                    return false;
                }
            }
        }

        return true;
    }

    public override int GetHashCode()
    {
        int result = 1;
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] != null) {
                    // Null entries are skipped, and each other entry folds into the running value.
                    // For example, entry hashes 5 and 7 give 31*(31*1+5)+7 = 1123.
                    result = 31 * result + elements[i].GetHashCode();
                }
            }
        }
        return result;
    }

    /* Returns the list of elements in an array of Asn1Type. */
    public override Asn1Type[] GetElementValues()
    {
        // Returns the same array instance as elements, so writing through the result changes this
        // object.
        Asn1Type[] retval = (Asn1Type[])elements;
        return retval;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer, bool
						      explicitTagging, int implicitLength)
    {
        int implicitLenSaved;

        if (explicitTagging)
        {
            /* Match sequence tag */
            implicitLenSaved = MatchTag (buffer, Asn1Tag.SEQUENCE);
        }
        else
        {
            implicitLenSaved = implicitLength;
        }

        System.Collections.ArrayList vec = new System.Collections.ArrayList();
        Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext context =
            new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext (buffer, implicitLenSaved);
        RegionalExtension dummy;
        int itmp_len = 0;
        int index = 0;

        // Decodes entries one after another until the context bounded by that length has no
        // content left, and each entry reads its own tag.
        while ( !context.Expired() )
        {
            buffer.Context.EventDispatcher.StartElement ("elements",index++);
            dummy = new RegionalExtension ();
            dummy.Decode (buffer, true, itmp_len);
            buffer.Context.EventDispatcher.EndElement ("elements",index);
            vec.Add (dummy);
        }
        elements = new RegionalExtension[vec.Count];
        Asn1Util.ToArray (vec, elements);

        // The count is checked only after every entry has been read, so an oversized list is fully
        // decoded before it is rejected.
        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException (
                "elements.Length", elements.Length);
        }

        // When the saved length equals this value, an end-of-content tag must follow the entries
        // and is consumed here.
        if (explicitTagging && implicitLenSaved == -9999)
        {
            /* Match end-of-content marker */
            MatchTag (buffer, Asn1Tag.EOC);
        }
    }

    /* Encodes ASN.1 value into encode buffer */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool
						       explicitTagging)
    {
        int totalSize=0;

        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException (
                "elements.Length", elements.Length);
        }
        // Entries are encoded from last to first, and each call returns the number of bytes it
        // added, which is summed into totalSize.
        for (int xx = elements.Length-1; xx >= 0; xx--)
        {
            buffer.Context.EventDispatcher.StartElement ("elements[" + xx.ToString () + "]",-1);
            int size_ = elements[xx].Encode (buffer, true);
            totalSize += size_;
            buffer.Context.EventDispatcher.EndElement ("elements[" + xx.ToString () + "]",-1);
        }
        if (explicitTagging)
        {
            // The SEQUENCE tag and length are written after the contents, because the length is
            // the summed content size; the returned total includes the header bytes.
            totalSize += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalSize);
        }
        return totalSize;
    }

    /* Decodes ASN.1 value from the JSON input stream. */
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer)
    {
        System.Collections.Generic.List<RegionalExtension> vec =
            new System.Collections.Generic.List<RegionalExtension>();

        buffer.ReadCharacter('[');
        // An empty array "[]" skips the loop and yields zero entries, which the size check below
        // then rejects.
        if (buffer.NextCharacterIsNot (']'))
        {
            for ( ; ; )
            {
                RegionalExtension dummy = new RegionalExtension();
                dummy.Decode(buffer);
                vec.Add(dummy);
                
                // Entries must be separated by commas, and the first position without a comma ends
                // the list before the closing bracket is read.
                if (!buffer.NextCharacterIs (','))
                    break;
                buffer.ReadCharacter (',');
            }
        }
        buffer.ReadCharacter(']');

        elements = new RegionalExtension[vec.Count];
        vec.CopyTo(elements);

        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException(
                    "elements.Length", elements.Length);
        }
    }

    /* Encodes the ASN.1 value and places it in the JSON output stream. */
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream)
    {
        if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException (
                "elements.Length", elements.Length);
        }

        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();

        for (int xx = 0; xx < elements.Length; xx++)
        {
            // Writes a comma and a fresh indent before every entry except the first. For example,
            // three entries produce "[ a, b, c ]" across indented lines.
            if (xx > 0) {
                outstream.Write(',');
                outstream.Indent();
            }
            elements[xx].Encode(outstream);
        }
        
        outstream.DecrLevel();
        outstream.Indent();
        outstream.Write(']');
    }

    /* Decodes ASN.1 value from an aligned PER encoded data. */
    public override void Decode(Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
    {
        // The size bounds are set before the length so that the length is decoded against them,
        // and the entry count comes only from that length.
        buffer.SetSizeConstraint(1,4);
        int _numElements = (int)buffer.DecodeLength();

        elements = new RegionalExtension[_numElements];
        for (int _i = 0; _i < elements.Length; _i++) {
            buffer.Context.EventDispatcher.StartElement ("elements",_i);
            elements[_i] = new RegionalExtension();
            elements[_i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("elements",_i);
        }
    }

    /* Encodes ASN.1 value into an aligned PER encoded data. */
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
    {
        // Uses the same one-to-four bounds as decoding, so both sides agree on how the length
        // field is laid out.
        buffer.SetSizeConstraint(1,4);
        buffer.EncodeLength((long)elements.Length);

        for (int _i = 0; _i < elements.Length; _i++)
        {
            buffer.Context.EventDispatcher.StartElement ("element",_i);
            elements[_i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement ("element",_i);
        }
    }

    /* Decodes ASN.1 value from the input XML Document */
    public void DecodeDocument(System.Xml.XmlReader reader)
    {
        // Moves to the first node, which must be a start tag; the list is then decoded as a
        // wrapped, non-group element.
        reader.Read ();
        if (!reader.IsStartElement())
        {
            throw new Asn1Exception ("start tag expected");
        }
        Decode (reader, false);
    }

    /* Decodes ASN.1 value from the input XML stream. */
    public void Decode(System.Xml.XmlReader reader, bool asGroup)
    {
        // An empty element like <x/> has no children and yields an empty array, which the size
        // check below then rejects.
        if (!asGroup && reader.IsEmptyElement) {
            elements = new RegionalExtension[0];
            reader.Read ();
        }
	else {
	    // Without group mode, the wrapper's start tag is consumed and the reader must land on a
	    // child tag or the wrapper's end tag.
	    if (!asGroup) {
		reader.Read ();
		reader.MoveToContent ();
		if (reader.NodeType != System.Xml.XmlNodeType.Element &&
		    reader.NodeType != System.Xml.XmlNodeType.EndElement) {
		    throw new System.Xml.XmlException ("tag expected");
		}
	    }
	    System.Collections.Generic.List<RegionalExtension> vec =
		new System.Collections.Generic.List<RegionalExtension>();

	    // Collects consecutive RegionalExtension children. In group mode, a differently named
	    // element ends the list, and outside group mode it raises an error.
	    while (reader.NodeType == System.Xml.XmlNodeType.Element) {
		string name = reader.LocalName;
		if (name.Equals ("RegionalExtension")) {
		    RegionalExtension dummy = new RegionalExtension();
		    dummy.Decode (reader, false);
		    reader.MoveToContent ();
		    if (reader.NodeType != System.Xml.XmlNodeType.Element &&
			reader.NodeType != System.Xml.XmlNodeType.EndElement) {
			throw new System.Xml.XmlException ("tag expected");
		    }
		    vec.Add (dummy);
		} else {
		    if (asGroup) {
			break;
		    } else {
			throw new Asn1XmlUnexpElemExc (name);
		    }
		}
	    }
	    elements = new RegionalExtension[vec.Count];
	    vec.CopyTo(elements);
	    if (!asGroup) {
		// Outside group mode, the reader must now be on the wrapper's end tag, which is consumed
		// so the caller resumes after the list.
		if (reader.NodeType == System.Xml.XmlNodeType.Element) {
		    throw new Asn1XmlUnexpElemExc (reader.LocalName);
		} else {
		    reader.Read ();
		}
	    }
	}
	if (elements.Length < 1 || elements.Length > 4)
        {
            throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException(
                "elements.Length", elements.Length);
        }
    }

    /* Encodes ASN.1 value using XMLEncoder */
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
	// The cast requires the encoder to be an Asn1XmlXerEncoder, which supplies the level and event
	// calls below.
	Asn1XmlXerEncoder xmlEncoder = (Asn1XmlXerEncoder)buffer;
	if (elemName == null) {
	  elemName = "SEQUENCE_OF";
	}
	buffer.EncodeStartElement (elemName);
	xmlEncoder.IncrLevel();
	// This check runs after the start tag has been written, so a rejected list leaves an unmatched
	// start tag in the output.
	if (elements.Length < 1 || elements.Length > 4)
	  {
            throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException(
            "elements.Length",elements.Length);
	  }
	for (int xx = 0; xx < elements.Length; xx++)
	  {
	    xmlEncoder.Context.EventDispatcher.StartElement ("elements[" + xx.ToString () + "]", -1);
	    // Each entry is wrapped in a RegionalExtension element, which is the only child name the
	    // XML decoder accepts.
	    elements[xx].Encode (buffer, "RegionalExtension");
	    xmlEncoder.Context.EventDispatcher.EndElement ("elements[" + xx.ToString () + "]", -1);
	  }
	xmlEncoder.DecrLevel();
	buffer.EncodeEndElement(elemName);
    }

    /* Prints ASN.1 value. */
    public override void Print(System.IO.TextWriter _out, string _varName, int _level)
    {
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++)
            {
                // Each entry is printed under an indexed name. For example, _varName "regional"
                // gives "regional [0]", "regional [1]".
                string fieldName = _varName + " [" + i + "]";
                elements[i].Print(_out, fieldName, _level);
            }
        }
    }
}
}
