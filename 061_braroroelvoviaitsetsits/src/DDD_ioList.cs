/*
 * Holds a SEQUENCE OF DDD_IO values in a public array and reads and writes that array in BER,
 * JSON, PER and XML, with value-based Equals and GetHashCode and a text dump. Decoders collect
 * items into a temporary list, then swap in a new array of exactly that size. Encoders iterate the
 * current array and delegate each item to DDD_IO. PER treats one to eight items as the normal
 * range and uses an extension bit with an unconstrained length for any other count. XML items use
 * the element name DDD-IO.
 */
namespace braroro.elvovia.its.etsi.ts
{
public class DDD_ioList : Com.Garlabex.Asn1.Runtime.Asn1SeqOf, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
{
    /// <summary>
    /// Static setup that runs before the first instance or static member use; it passes two
    /// _IVIValues fields to the runtime's Asn1Type setters.
    /// </summary>
    static DDD_ioList()
    {
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_IVIValues._rtkey);
        Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }

    /// <summary>
    /// Starts with no array; getLength, GetElementValues and the encoders all expect elements to be
    /// assigned by a constructor, a decoder or the caller.
    /// </summary>
    public DDD_ioList() {
        this.elements = null;
    }

    /// <summary>
    /// Creates numRecords empty slots; each must hold a DDD_IO before any Encode or Print call,
    /// since those call methods on every item.
    /// </summary>
    public DDD_ioList(int numRecords) {
        this.elements = new DDD_IO[numRecords];
    }

    /// <summary>
    /// Stores the given array reference directly, so the caller and this object share it.
    /// </summary>
    public DDD_ioList(DDD_IO[] elements_) {
        this.elements = elements_;
    }

    public int getLength() {
        return elements.Length;
    }

    /// <summary>
    /// Equality is by content: null arrays match only each other, lengths must agree, and each
    /// position must be null on both sides or equal by DDD_IO.Equals; for example [x, y] and [x, z]
    /// differ when y does not equal z.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (this == obj)
            return true;
        if (! (obj is DDD_ioList))
            return false;
        DDD_IO[] elements1 = ((DDD_ioList)obj).elements;
        if (this.elements == null && elements1 != null)
            return false;
        if (this.elements != null && elements1 == null)
            return false;
        if (this.elements == null && elements1 == null)
            return true;
        if (this.elements.Length != elements1.Length)
            return false;
        for (int i = 0; i < this.elements.Length; i++)
        {
            if (this.elements[i] == null && elements1[i] != null)
                return false;
            if (elements1[i] == null && this.elements[i] != null)
                return false;
            // Only both-null or both-non-null pairs reach this test, so Equals is called only when
            // both sides hold an item.
            if (elements1[i] != null || this.elements[i] != null)
            {
                if (!this.elements[i].Equals(elements1[i]))
                    return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Combines item hashes as hash = 31*hash + item, starting at 1; items hashing to 2 and 3 give
    /// 31*(31+2)+3 = 1026, and null slots are skipped.
    /// </summary>
    public override int GetHashCode()
    {
        int hashCode = 1;
        if (this.elements != null)
        {
            for (int i = 0; i < this.elements.Length; i++)
            {
                if (this.elements[i] != null)
                    hashCode = 31 * hashCode + this.elements[i].GetHashCode();
            }
        }
        return hashCode;
    }

    /// <summary>
    /// Hands out the live array typed as Asn1Type[] through array covariance, not a copy.
    /// </summary>
    public override Com.Garlabex.Asn1.Runtime.Asn1Type[] GetElementValues() {
        Com.Garlabex.Asn1.Runtime.Asn1Type[] _retVal = elements;
        return _retVal;
    }

    /// <summary>
    /// The content length is taken from the SEQUENCE tag when explicitTagging is true, or from
    /// implicitLength otherwise. Items are then decoded one after another until that length is
    /// consumed.
    /// </summary>
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int llen = explicitTagging ?
             Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE)
            : implicitLength;
        System.Collections.ArrayList list = new System.Collections.ArrayList();
        Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext lcontext = new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext(buffer, llen);
        DDD_IO _val;
        int lindex = 0;
        int lcount = 0;
        // The loop stops when the decode context over llen reports that the content is used up;
        // zero content bytes give an empty array.
        while (! lcontext.Expired())
        {
            buffer.Context.EventDispatcher.StartElement("elements", lcount++);
            _val = new DDD_IO();
            _val.Decode(buffer, true, lindex);
            buffer.Context.EventDispatcher.EndElement("elements", lcount);
            list.Add(_val);
        }
        this.elements = new DDD_IO[list.Count];
        list.CopyTo(this.elements);

        if (explicitTagging && llen == -9999)
            Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag(buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
    }

    /// <summary>
    /// Works from the last item back to the first and writes the tag and length last, since the
    /// length field must count the content that is already in the buffer.
    /// </summary>
    public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        int totlen = 0;
        for (int i = elements.Length-1; i >= 0; i--)
        {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]",-1);
            int len = elements[i].Encode(buffer, true);
            totlen += len;
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]",-1);
        }
        if (explicitTagging)
        {
            // Wraps the content with a SEQUENCE header whose length is the content total; the
            // header's own size is added to the returned byte count.
            totlen += buffer.EncodeTagAndLength(Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, totlen);
        }
        return totlen;
    }

    /// <summary>
    /// An empty JSON array is detected by peeking for the closing bracket, so no item decode is
    /// tried; otherwise items are read until no comma follows.
    /// </summary>
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {
        System.Collections.Generic.List<DDD_IO> list = new System.Collections.Generic.List<DDD_IO>();
        buffer.ReadCharacter('[');
        if (buffer.NextCharacterIsNot(']'))
        {
            for(;;)
            {
                DDD_IO _val = new DDD_IO();
                _val.Decode(buffer);
                list.Add(_val);
                if (!buffer.NextCharacterIs(','))
                    break;
                buffer.ReadCharacter(',');
            }
        }
        // Requires the closing bracket, so input such as a trailing comma followed by the bracket
        // fails in the DDD_IO decode instead.
        buffer.ReadCharacter(']');

        this.elements = new DDD_IO[list.Count];
        list.CopyTo(this.elements);
    }

    /// <summary>
    /// Opens the array, raises the indent level, and writes each item on its own line with a
    /// leading comma from the second item on, then closes at the outer level.
    /// </summary>
    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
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
    }

    /// <summary>
    /// The leading bit selects the count's form: clear means a length constrained to 1 to 8, set
    /// means an unconstrained length.
    /// </summary>
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer)
    {
        int size;
        if (!buffer.DecodeBit("extbit"))
        {
            buffer.SetSizeConstraint(1, 8);
            size = (int)buffer.DecodeLength();
        }
        else
        {
            size = (int)buffer.DecodeUnconsLength();
        }
        elements = new DDD_IO[size];
        for (int i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("elements", i);
            elements[i] = new DDD_IO();
            elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", i);
        }
    }

    /// <summary>
    /// A count of 1 to 8 writes a clear bit and a constrained length; any other count, such as 0 or
    /// 9, writes a set bit and an unconstrained length, which matches the decoder's branch.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer)
    {
        bool onlyOneByteEncodingNeeded;
        if (elements.Length >= 1 && elements.Length <= 8)
        {
            onlyOneByteEncodingNeeded = false;
        }
        else
        {
            onlyOneByteEncodingNeeded = true;
        }
        // Must come before the length, because the decoder reads this bit first to choose how to
        // read the count.
        buffer.EncodeBit(onlyOneByteEncodingNeeded, "extbit");
        if (onlyOneByteEncodingNeeded)
        {
            buffer.EncodeUnconsLength(elements.Length);
        }
        else
        {
            // Applies the 1 to 8 range just before EncodeLength, matching the decoder's
            // SetSizeConstraint.
            buffer.SetSizeConstraint(1, 8);
            buffer.EncodeLength(elements.Length);
        }

        for (int i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("element", i);
            elements[i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", i);
        }
    }

    /// <summary>
    /// Moves to the first node, rejects anything but a start tag, then decodes that element as the
    /// list wrapper.
    /// </summary>
    public void DecodeDocument(System.Xml.XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement())
        {
            throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    /// <summary>
    /// Outside group mode, the method enters the wrapper, reads DDD-IO children until the end tag,
    /// rejects any other child, and consumes the end tag. In group mode, it reads DDD-IO elements
    /// in place and returns at the first element with another name.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup)
    {
        if (asGroup || !reader.IsEmptyElement)
        {
            if (!asGroup)
            {
                // Moves inside the wrapper; after whitespace only a child element or the end tag
                // is allowed.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != System.Xml.XmlNodeType.Element
                     && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                {
                    throw new System.Xml.XmlException("tag expected");
                }
            }
            System.Collections.Generic.List<DDD_IO> list =
                new System.Collections.Generic.List<DDD_IO>();
            while(reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                string tagName;
                tagName = reader.LocalName;
                if (tagName.Equals("DDD-IO"))
                {
                    DDD_IO _val;
                    _val = new DDD_IO();
                    _val.Decode(reader, false);
                    // Only another element or the end tag may follow an item.
                    reader.MoveToContent();
                    if (reader.NodeType != System.Xml.XmlNodeType.Element
                         && reader.NodeType != System.Xml.XmlNodeType.EndElement)
                    {
                        throw new System.Xml.XmlException("tag expected");
                    }
                    list.Add(_val);
                }
                else
                {
                    if (asGroup)
                    {
                        break;
                    }
                    else
                    {
                        throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(tagName);
                    }
                }
            }
            this.elements = new DDD_IO[list.Count];
            list.CopyTo(this.elements);
            if (!asGroup)
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc
                        (reader.LocalName);
                }
                // Steps over the wrapper's end tag, so the caller resumes after the list.
                reader.Read();
            }
        }
        else
        {
            // An empty wrapper such as <x/> is stepped over and yields an empty array.
            this.elements = new DDD_IO[0];
            reader.Read();
        }
    }

    /// <summary>
    /// Opens elemName, or SEQUENCE_OF when it is null, writes each item as a DDD-IO child one level
    /// deeper, and closes elemName.
    /// </summary>
    public override void Encode(Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, string elemName) {
        if (elemName == null)
            elemName = "SEQUENCE_OF";
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
        for (int i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("elements[" + i + "]",-1);
            elements[i].Encode(buffer, "DDD-IO");
            buffer.Context.EventDispatcher.EndElement("elements[" + i + "]",-1);
        }
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Labels each item with the variable name plus its bracketed index, such as "list [1]", at the
    /// same level; a null array prints nothing.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, string _varName,
        int _level)
    {
        if (elements != null) {
            for (int i = 0; i < elements.Length; i++) {
                System.String _vName = _varName + " [" + i + "]";
                elements[i].Print(_out, _vName, _level);
            }
        }
    }

    public string AsnTypeName
    {
        get
        {
            return "SEQUENCE OF";
        }
    }

    /// <summary>
    /// Shared by every method; decoding replaces it with a newly sized array.
    /// </summary>
    public DDD_IO[] elements;
}
}
