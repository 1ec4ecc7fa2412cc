/*
 * Holds an ASN.1 SEQUENCE of three optional components, equalTo, notEqualTo and ranges, and
 * converts it to and from BER, PER, JSON and XML, plus a readable text dump. A null field means
 * the component is absent. Each encoder acts only on non-null fields: BER, JSON and XML leave
 * absent ones out, and PER records them as a cleared presence bit. Each decoder first calls Init,
 * so anything not found in the input stays null. Every format keeps the declared order equalTo,
 * notEqualTo, ranges, except that BER encoding writes components backwards and JSON decoding takes
 * keys in any order, and the work on each component is handed to that component's own type, with
 * start and end events sent to the buffer's event dispatcher around it.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;


public class TrailerCharacteristics : Asn1Seq, Asn1XerDecodeMethod
{
    public string AsnTypeName { get { return "TrailerCharacteristics"; }}

    /// <summary>
    /// Null means absent; carried under BER context tag [0] and handled first in the other formats.
    /// </summary>
    public TrailerCharacteristics_equalTo equalTo = default;
    /// <summary>
    /// Null means absent; carried under BER context tag [1].
    /// </summary>
    public TrailerCharacteristics_notEqualTo notEqualTo = default;
    /// <summary>
    /// Null means absent; carried under BER context tag [2], and written first by the BER encoder
    /// because that encoder works in reverse.
    /// </summary>
    public TrailerCharacteristics_ranges ranges = default;


    /// <summary>
    /// Runs once, before the first instance or static member is used, handing two values from
    /// _IVIValues to Asn1Type.
    /// </summary>
    static TrailerCharacteristics()
    {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
    /// <summary>
    /// Leaves all three components absent.
    /// </summary>
    public TrailerCharacteristics()
    {
        Init();
    }
    /// <summary>
    /// Stores the given components as they are, without calling Init; any argument may be null to
    /// leave that component absent.
    /// </summary>
    public TrailerCharacteristics(TrailerCharacteristics_equalTo equalTo_, TrailerCharacteristics_notEqualTo notEqualTo_, TrailerCharacteristics_ranges ranges_)
    {
        equalTo = equalTo_;
        notEqualTo = notEqualTo_;
        ranges = ranges_;
    }

    /// <summary>
    /// Each Decode calls this first, so a reused instance keeps nothing from an earlier value and
    /// components missing from the input read as absent.
    /// </summary>
    public void Init()
    {
        equalTo = default;
        notEqualTo = default;
        ranges = default;
    }

    /// <summary>
    /// Two instances are equal when each component is either absent in both or present in this one
    /// and equal by that component's own Equals; the reference check short-circuits when both are
    /// the same object.
    /// </summary>
    public override bool Equals(Object obj)
    {
        if (this == obj)
        {
            return true;
        }
        if (!(obj is TrailerCharacteristics))
        {
            return false;
        }
        TrailerCharacteristics other = (TrailerCharacteristics)obj;
        if (this.equalTo == null)
        {
            if (other.equalTo != null)
            {
                return false;
            }
        } else {
            if (!this.equalTo.Equals(other.equalTo))
                return false;
        }
        if (this.notEqualTo == null)
        {
            if (other.notEqualTo != null)
            {
                return false;
            }
        } else {
            if (!this.notEqualTo.Equals(other.notEqualTo))
                return false;
        }
        if (this.ranges == null)
        {
            if (other.ranges != null)
            {
                return false;
            }
        } else {
            if (!this.ranges.Equals(other.ranges))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Starts at 1 and folds in each present component as 31 * hash + component hash, in field
    /// order; absent components are skipped rather than counted as zero. Example: only ranges set
    /// with hash 7 gives 31 * 1 + 7 = 38, and nothing set gives 1.
    /// </summary>
    public override int GetHashCode()
    {
        int hashcode = 1;
        if (equalTo != null)
            hashcode = 31 * hashcode + this.equalTo.GetHashCode();
        if (notEqualTo != null)
            hashcode = 31 * hashcode + this.notEqualTo.GetHashCode();
        if (ranges != null)
            hashcode = 31 * hashcode + this.ranges.GetHashCode();
        return hashcode;
    }

    ///*
    // * Returns the count of elements in the given sequence type.
    // */
    public override int GetElementCount()
    {
        // Fixed at 3, matching the indices that GetElementValue and GetElementName handle.
        return (3);
    }

    ///*
    // * Returns the value of the indexed element.
    // */
    public override Object GetElementValue(int index)
    {

        // Indices follow declared order, the same order as BER tags [0], [1], [2]; any other
        // index, negatives included, yields null, as does an absent component.
        switch (index)
        {
            case 0:  return equalTo;
            case 1:  return notEqualTo;
            case 2:  return ranges;
            default : break;
        }
        return null;
    }


    ///*
    // * Returns the name of the indexed element.
    // */
    public override string GetElementName(int index)
    {

        // Uses the same index mapping as GetElementValue; an out-of-range index returns null.
        switch (index)
        {
            case 0:  return "equalTo";
            case 1:  return "notEqualTo";
            case 2:  return "ranges";
            default : break;
        }
        return null;
    }

    public override void Decode(Asn1BerDecodeBuffer buffer,
        			        bool explicitTagging, int implicitLength)
    {
        // With explicit tagging the outer SEQUENCE tag is read here and its length returned;
        // otherwise the caller has already consumed the tag and passes the content length in.
        // Either value may be Asn1Type.Indefinite.
        int len = explicitTagging ?
            Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

        Init();


        // The context limits the component search to len bytes of content. Each component tag is
        // tried once, in the order 0, 1, 2, so components are picked up only in that order.
        Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
        IntHolder lenHolder = new IntHolder();
        int startPos;
        // Component [0] must be context-specific and constructed; lenHolder receives its content
        // length.
        if (context.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 0, lenHolder, true))
        {
            startPos = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("equalTo", -1);
            equalTo = new TrailerCharacteristics_equalTo();
            equalTo.Decode(buffer, false, lenHolder.mValue);
            buffer.Context.EventDispatcher.EndElement("equalTo", -1);
            // For a definite length, the bytes the component decoder consumed must equal the
            // declared length: declaring 5 but reading 4 throws. For an indefinite length, the
            // component's end-of-contents marker is read here instead.
            if (buffer.ByteCount - startPos != lenHolder.mValue &&
                lenHolder.mValue != Asn1Type.Indefinite)
                throw new Asn1InvalidLengthException();
            else if (lenHolder.mValue == Asn1Type.Indefinite)
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }
        if (context.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 1, lenHolder, true))
        {
            startPos = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);
            notEqualTo = new TrailerCharacteristics_notEqualTo();
            notEqualTo.Decode(buffer, false, lenHolder.mValue);
            buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
            if (buffer.ByteCount - startPos != lenHolder.mValue &&
                lenHolder.mValue != Asn1Type.Indefinite)
                throw new Asn1InvalidLengthException();
            else if (lenHolder.mValue == Asn1Type.Indefinite)
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }
        if (context.MatchElemTag(Asn1Tag.CONTEXT, Asn1Tag.CONSTRUCTED, 2, lenHolder, true))
        {
            startPos = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("ranges", -1);
            ranges = new TrailerCharacteristics_ranges();
            ranges.Decode(buffer, false, lenHolder.mValue);
            buffer.Context.EventDispatcher.EndElement("ranges", -1);
            if (buffer.ByteCount - startPos != lenHolder.mValue &&
                lenHolder.mValue != Asn1Type.Indefinite)
                throw new Asn1InvalidLengthException();
            else if (lenHolder.mValue == Asn1Type.Indefinite)
                Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
        }

        // The outer end-of-contents marker is consumed here only when this method read the outer
        // tag itself and that tag had the indefinite form.
        if (explicitTagging && len == Asn1Type.Indefinite)
            Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
    }

    /// <summary>
    /// Returns the number of bytes written: each present component with its tag and length, plus
    /// the SEQUENCE header when explicitTagging is set.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        int encodeLength = 0;
        int componentLen;


        /* encode components in reverse order */
        if (ranges != null)
        {
            /* user-defined field */
            buffer.Context.EventDispatcher.StartElement("ranges", -1);
            // Because components are written last to first, the content is encoded before its tag
            // and length, which prefix it once its length is known. Example: 5 content bytes get a
            // one-byte [2] constructed tag and a one-byte length, adding 7 to encodeLength.
            componentLen = ranges.Encode(buffer, false);
            encodeLength += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, 
                                                  Asn1Tag.CONSTRUCTED,
                                                  2, componentLen);
            encodeLength += componentLen;

            buffer.Context.EventDispatcher.EndElement("ranges", -1);
        }
        if (notEqualTo != null)
        {
            /* user-defined field */
            buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);
            componentLen = notEqualTo.Encode(buffer, false);
            encodeLength += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, 
                                                  Asn1Tag.CONSTRUCTED,
                                                  1, componentLen);
            encodeLength += componentLen;

            buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
        }
        if (equalTo != null)
        {
            /* user-defined field */
            buffer.Context.EventDispatcher.StartElement("equalTo", -1);
            componentLen = equalTo.Encode(buffer, false);
            encodeLength += buffer.EncodeTagAndLength(Asn1Tag.CONTEXT, 
                                                  Asn1Tag.CONSTRUCTED,
                                                  0, componentLen);
            encodeLength += componentLen;

            buffer.Context.EventDispatcher.EndElement("equalTo", -1);
        }

        // The outer header covers the summed length of all present components; with nothing
        // present it encloses zero bytes.
        if (explicitTagging)
            encodeLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodeLength);

        return encodeLength;
    }

    /// <summary>
    /// Accepts an object whose keys may come in any order. Each key may appear once, a JSON null
    /// leaves that component absent, and an unknown key throws. An empty object {} leaves all three
    /// absent.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer)
    {
        Init();
        // Records which keys were already read, indexed like GetElementValue, so that duplicates
        // are rejected.
        bool[] seen = new bool[3];
        buffer.ReadCharacter('{');
        if (buffer.NextCharacterIsNot('}'))
        {
            while (true)
            {
	            string tmp = buffer.ReadString();
	            buffer.ReadCharacter(':');
			if (tmp.Equals("equalTo"))
			{
	                	if (seen[0])
	                    	    throw new Asn1SetDuplicateException("equalTo");
				seen[0] = true;
                    	        // A leading 'n' is taken as the null literal.
                    	        if (buffer.NextCharacterIs('n'))
                        		buffer.ReadNull();
                    		else
                    		{
                        	equalTo = new TrailerCharacteristics_equalTo();
                        	equalTo.Decode(buffer);
                    		}
			}
							
            		else if (tmp.Equals("notEqualTo"))
			{
	                	if (seen[1])
	                    	    throw new Asn1SetDuplicateException("notEqualTo");
				seen[1] = true;
                    	        if (buffer.NextCharacterIs('n'))
                        		buffer.ReadNull();
                    		else
                    		{
                        	notEqualTo = new TrailerCharacteristics_notEqualTo();
                        	notEqualTo.Decode(buffer);
                    		}
			}
							
            		else if (tmp.Equals("ranges"))
			{
	                	if (seen[2])
	                    	    throw new Asn1SetDuplicateException("ranges");
				seen[2] = true;
                    	        if (buffer.NextCharacterIs('n'))
                        		buffer.ReadNull();
                    		else
                    		{
                        	ranges = new TrailerCharacteristics_ranges();
                        	ranges.Decode(buffer);
                    		}
			}
							
            		else
                		throw new Asn1Exception("unexpected elem: " + tmp);
                        // A comma means another key follows; anything else ends the loop, and the
                        // closing brace must come next.
                        if (buffer.NextCharacterIs(',')) 
                            buffer.ReadCharacter(',');
                        else
                            break;
                    }
                }
                    buffer.ReadCharacter('}');
    
    }
    
    /// <summary>
    /// Writes only present components, in declared order, with a comma before each one after the
    /// first written. Example: with only notEqualTo and ranges set the output is
    /// {"notEqualTo":...,"ranges":...}; with none set it is an object with no keys.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream)
    {
        bool encodedit = false;
        outstream.Write('{');			
        outstream.IncrLevel();

        // This first Indent serves whichever component is written first; later components indent
        // after their comma.
        outstream.Indent();
            if (equalTo != null)
            {
                outstream.Write('"'); outstream.Write("equalTo"); outstream.Write("\":");
                equalTo.Encode(outstream); 
                encodedit = true;
            }

        if (notEqualTo != null)
        {
            if (encodedit) 
            {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"'); outstream.Write("notEqualTo"); outstream.Write("\":");
            notEqualTo.Encode(outstream); 
            encodedit = true;
        }

        if (ranges != null)
        {
            if (encodedit) 
            {
                outstream.Write(',');
                outstream.Indent();
            }
            outstream.Write('"'); outstream.Write("ranges"); outstream.Write("\":");
            ranges.Encode(outstream); 
            encodedit = true;
        }
    // The closing brace goes on its own indented line at the outer level.
    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
    }

    /// <summary>
    /// Reads three presence bits first, in the order equalTo, notEqualTo, ranges, then the present
    /// components in that same order. This layout must match Encode exactly, since PER carries no
    /// tags to resynchronise on.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        Init();


        bool equalToPresent = buffer.DecodeBit("equalToPresent");
        bool notEqualToPresent = buffer.DecodeBit("notEqualToPresent");
        bool rangesPresent = buffer.DecodeBit("rangesPresent");

        if (equalToPresent)
        {
            buffer.Context.EventDispatcher.StartElement("equalTo", -1);
            equalTo = new TrailerCharacteristics_equalTo();
            equalTo.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("equalTo", -1);
        }
        else
        {
            // Restates the absent state that Init already left.
            equalTo = null;
        }

        if (notEqualToPresent)
        {
            buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);
            notEqualTo = new TrailerCharacteristics_notEqualTo();
            notEqualTo.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
        }
        else
        {
            notEqualTo = null;
        }

        if (rangesPresent)
        {
            buffer.Context.EventDispatcher.StartElement("ranges", -1);
            ranges = new TrailerCharacteristics_ranges();
            ranges.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("ranges", -1);
        }
        else
        {
            ranges = null;
        }
    
    }

    /// <summary>
    /// Writes the three presence bits as a preamble before any component; their order, and the
    /// order of the components below, must match Decode.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {

        buffer.EncodeBit(equalTo != null, null);
        buffer.EncodeBit(notEqualTo != null, null);
        buffer.EncodeBit(ranges != null, null);


        if (equalTo != null)
        {
            buffer.Context.EventDispatcher.StartElement("equalTo", -1);
            equalTo.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("equalTo", -1);
        }

        if (notEqualTo != null)
        {
            buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);
            notEqualTo.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
        }

        /* user-defined field */

        if (ranges != null)
        {
            buffer.Context.EventDispatcher.StartElement("ranges", -1);
            ranges.Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("ranges", -1);
        }
    
    }

    public void DecodeDocument(XmlReader reader)
    {
        // Advances to the first node; IsStartElement then skips non-content nodes such as a
        // declaration and fails unless an element start follows.
        reader.Read();

        if (reader.IsStartElement() == false)
        {
            throw new Asn1Exception("start tag expected");
        }

        Decode(reader, false);
    }

    /// <summary>
    /// When asGroup is false, the reader sits on this type's own wrapper element, which is consumed
    /// here together with its end tag. When it is true, the reader is already at the children, and
    /// any wrapper is left to the caller.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        Init();
    
        string curTag;
    
        // An empty wrapper holds no components, so all stay absent and only the element itself is
        // consumed.
        if (!asGroup && reader.IsEmptyElement) {
            reader.Read();
            return;
        }
    

        curTag = null;
    
        if (!asGroup) 
        {
            // Steps past the wrapper's start tag to its first child or its end tag; MoveToContent
            // skips whitespace and comments.
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
            {
                throw new XmlException("tag expected");
            }
        
        }

        // Children are matched only in the order equalTo, notEqualTo, ranges, and each missing one
        // is skipped. A child out of that order is left unread for the check after this block.
        if (reader.NodeType == XmlNodeType.Element)
        {
            curTag = reader.LocalName;
            bool atEndTag = false;

            if (curTag.Equals("equalTo"))
            {            equalTo = new TrailerCharacteristics_equalTo();
                equalTo.Decode(reader, false);
                // After the child decoder returns, the reader must be on the next sibling or on
                // the wrapper's end tag; atEndTag stops the later name checks once the end tag is
                // reached.
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new XmlException("tag expected");
                }
        

                if (reader.NodeType != XmlNodeType.Element)
                    atEndTag = true;   /* end tag */
                else
                    curTag = reader.LocalName;
	        }

            if (!atEndTag && curTag.Equals("notEqualTo"))
            {            notEqualTo = new TrailerCharacteristics_notEqualTo();
                notEqualTo.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new XmlException("tag expected");
                }
        

                if (reader.NodeType != XmlNodeType.Element)
                    atEndTag = true;   /* end tag */
                else
                    curTag = reader.LocalName;
	        }

            if (!atEndTag && curTag.Equals("ranges"))
            {            ranges = new TrailerCharacteristics_ranges();
                ranges.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new XmlException("tag expected");
                }
        

                if (reader.NodeType == XmlNodeType.Element)
                    curTag = reader.LocalName;
	        }
        }
    
        if (!asGroup)
        {
    
            // Any element still under the reader here is an unknown or out-of-order child, and it
            // is rejected.
            if (reader.NodeType == XmlNodeType.Element)
            {
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }
    
            // Consumes the wrapper's end tag.
            reader.Read();
        }
    }

    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {

        // A null elemName falls back to the type name. Children are written as elements named
        // after their fields, in declared order, and absent ones are left out.
        if (elemName == null)
        {
            elemName = "TrailerCharacteristics";
        }

        buffer.EncodeStartElement(elemName);

        buffer.IncrLevel();

        /* a user-defined element */
        if (equalTo != null)
        {
            buffer.Context.EventDispatcher.StartElement("equalTo", -1);
            equalTo.Encode(buffer, "equalTo");
            buffer.Context.EventDispatcher.EndElement("equalTo", -1);
        }

        /* a user-defined element */
        if (notEqualTo != null)
        {
            buffer.Context.EventDispatcher.StartElement("notEqualTo", -1);
            notEqualTo.Encode(buffer, "notEqualTo");
            buffer.Context.EventDispatcher.EndElement("notEqualTo", -1);
        }

        /* a user-defined element */
        if (ranges != null)
        {
            buffer.Context.EventDispatcher.StartElement("ranges", -1);
            ranges.Encode(buffer, "ranges");
            buffer.Context.EventDispatcher.EndElement("ranges", -1);
        }

        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    public override void Print(TextWriter _out, string _varName, int _level) 
    {
        // Writes the value as name { ... }, with each present component printed one level deeper;
        // absent components produce no lines.
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");

        /* user-defined field */
        if (equalTo != null)
        {
            equalTo.Print(_out, "equalTo", _level + 1);
        }

        /* user-defined field */
        if (notEqualTo != null)
        {
            notEqualTo.Print(_out, "notEqualTo", _level + 1);
        }

        /* user-defined field */
        if (ranges != null)
        {
            ranges.Print(_out, "ranges", _level + 1);
        }

        Indent(_out, _level);
        _out.WriteLine("}");
    }
}
}
