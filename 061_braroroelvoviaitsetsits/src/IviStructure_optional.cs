/*
 * Holds a variable-length list of IviContainer items and converts it to and from BER, JSON, PER
 * and XML, and also prints it. Every decoder builds a new elements array, and every encoder walks
 * that array, handing each item to IviContainer's own codec. PER encodes the count with an
 * extension bit: counts from 1 to 8 use a size-constrained length, and any other count uses an
 * unconstrained length. Both encoder and decoder apply the same rule, so a change to the bounds
 * has to be made in both places. BER items are written last to first because the encode buffer
 * fills backwards.
 */
namespace braroro.elvovia.its.etsi.ts {
    using Asn1Exception = Com.Garlabex.Asn1.Runtime.Asn1Exception;
    using Asn1BerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer;
    using Asn1BerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer;
    using Asn1ConsVioException = Com.Garlabex.Asn1.Runtime.Asn1ConsVioException;
    using Asn1PerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer;
    using Asn1PerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer;
    using Asn1XerDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeBuffer;
    using Asn1XerEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1XerEncodeBuffer;
    using Asn1LinkedList = Com.Garlabex.Asn1.Runtime.Asn1LinkedList;
    using Asn1XerDecodeMethod = Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod;
    using Asn1JsonDecodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer;
    using Asn1JsonEncodeBuffer = Com.Garlabex.Asn1.Runtime.Asn1JsonEncodeBuffer;
    using Asn1JsonDecodeStream = Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeStream;
    using Asn1JsonOutputStream = Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream;
    using Asn1CharOutputStream = Com.Garlabex.Asn1.Runtime.Asn1CharOutputStream;
    using Asn1BerDecodeContext = Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext;
    using Asn1MessageBufferBase = Com.Garlabex.Asn1.Runtime.Asn1MessageBufferBase;
    using Asn1MissingRequiredException = Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException;
    using Asn1SeqOf = Com.Garlabex.Asn1.Runtime.Asn1SeqOf;
    using Asn1SetDuplicateException = Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException;
    using Asn1Tag = Com.Garlabex.Asn1.Runtime.Asn1Tag;
    using Asn1Type = Com.Garlabex.Asn1.Runtime.Asn1Type;
    using Asn1Length = Com.Garlabex.Asn1.Runtime.Asn1Length;
    using Asn1Util = Com.Garlabex.Asn1.Runtime.Asn1Util;
    using Asn1XerEncoder = Com.Garlabex.Asn1.Runtime.Asn1XerEncoder;
    using Asn1XmlXerEncoder = Com.Garlabex.Asn1.Runtime.Asn1XmlXerEncoder;
    using Asn1XmlUnexpElemExc = Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc;
    using XmlReader = System.Xml.XmlReader;
    using XmlNode = System.Xml.XmlNode;
    using XmlWriter = System.Xml.XmlWriter;
    using XmlNodeType = System.Xml.XmlNodeType;
    using XmlException = System.Xml.XmlException;
    using ICollection = System.Collections.ICollection;
    using ArrayList = System.Collections.ArrayList;
    using String = System.String;

    
    public class IviStructure_optional : Asn1SeqOf, Asn1XerDecodeMethod {
        
        public System.String AsnTypeName {
            get { return "SEQUENCE OF";}
        }
        
        
        /// <summary>
        /// Null after the parameterless constructor. Equals, GetHashCode and Print handle null
        /// here, but the encoders and getLength read Length directly.
        /// </summary>
        public IviContainer[] elements;

        
        static IviStructure_optional()
        {
                Asn1Type._SetKey2(_IVIValues._rtkey);
                Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        
        public IviStructure_optional() {
            elements = null;
        }

        /// <summary>
        /// Allocates numRecords slots that are all null; each slot must be filled before encoding.
        /// </summary>
        public IviStructure_optional(System.Int32 numRecords) {
                elements = new IviContainer[numRecords];
        }
        
        public IviStructure_optional(IviContainer[] elements_) {
            this.elements = elements_;
        }
    
        /// <summary>
        /// Returns the array length; the array must already be set.
        /// </summary>
        public System.Int32 getLength() {
            return (elements.Length);
        }
        
        /// <summary>
        /// Equal when both arrays are null, or when both have the same length and match position by
        /// position. A null slot matches only another null slot.
        /// </summary>
        public override System.Boolean Equals(System.Object obj) {
            if (this == obj) {
                return true;
            }
            if (!(obj is IviStructure_optional)) {
                return false;
            }
            IviContainer[] temp = ((IviStructure_optional)obj).elements;
            if (elements == null && temp != null) {
                return false;
            }
            if (elements != null && temp == null) {
                return false;
            }
            if (elements == null && temp == null) {
                return true;
            }
            if (elements.Length != temp.Length) {
                return false;
            }
            
            for (int i = 0; i < elements.Length; i++) {
            if (elements[i] == null && temp[i] != null) {
                return false;
            }
            if (temp[i] == null && elements[i] != null) {
                return false;
            }
            if (temp[i] != null && elements[i] != null)
                if (!elements[i].Equals(temp[i])) return false;
            } // for i
            return true;
        }

        /// <summary>
        /// Null slots are skipped, not hashed. For example, [null, x] and [x] both give 31 +
        /// hash(x), which is allowed because a shared hash does not require equality.
        /// </summary>
        public override System.Int32 GetHashCode() {
            int result = 1;
            
            if (elements != null) {
                for (int i = 0; i < elements.Length; i++) {
                    if (elements[i] != null) {
                        result = 31 * result + elements[i].GetHashCode();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the elements array itself, viewed as Asn1Type[] through array covariance, so
        /// changes made through the result affect this object.
        /// </summary>
        public override Asn1Type[] GetElementValues() { 
            Asn1Type[] array = elements;
            return array;
        }
        
        /// <summary>
        /// Reads items until the context has consumed msglen bytes, or until the end-of-contents
        /// marker when the length is indefinite, and collects them in a list before copying them
        /// into a fixed array.
        /// </summary>
        public override void Decode(Asn1BerDecodeBuffer buffer, System.Boolean explicitTagging, System.Int32 implicitLength) {
        int msglen = explicitTagging ? 
            MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        
        ArrayList list = new ArrayList();
        
        Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, msglen);
        IviContainer elem__;
            int lenVal = 0;
            
        int count___ = 0;
        while (!context.Expired()) {
            buffer.Context.EventDispatcher.StartElement("elements", count___++);
            
            elem__ = new IviContainer();
            // Each item reads its own tag, so explicitTagging is true here and lenVal is not used.
            elem__.Decode(buffer, true, lenVal);
            
            buffer.Context.EventDispatcher.EndElement("elements", count___);
            
            list.Add(elem__);
        } // while

        // An empty content yields a zero-length array, not null.
        elements = new IviContainer[list.Count];
        Asn1Util.ToArray(list, elements);

        if (explicitTagging && (msglen == Asn1Length.INDEFINITE)) {
            MatchTag(buffer, Asn1Tag.EOC);
        }

        }
        /// <summary>
        /// Goes from the last index down to 0 because the buffer fills backwards, so index 0 comes
        /// first in the output. The returned total covers every item, plus the SEQUENCE header when
        /// explicitTagging is true.
        /// </summary>
        public override System.Int32 Encode(Asn1BerEncodeBuffer buffer, System.Boolean explicitTagging) {
        int totlen = 0;
        for (int i___ = elements.Length - 1; i___ >= 0; i___--) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i___ + "]", -1);
            
            int size = elements[i___].Encode(buffer, true);
            totlen += size;
            
            buffer.Context.EventDispatcher.EndElement("elements[" + i___ + "]", -1);
            
        }
        
        if (explicitTagging) {
            totlen += buffer.EncodeTagAndLength (
                Asn1Tag.SEQUENCE, totlen);
        }
        
        return totlen;
    }
    
    /// <summary>
    /// An empty JSON array "[]" produces a zero-length elements array. Unlike the other decoders,
    /// this one does not call an Init step, and elements is simply replaced.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        
        System.Collections.Generic.List<IviContainer> list = new System.Collections.Generic.List<IviContainer>();
        
        buffer.ReadCharacter('[');
        if (buffer.NextCharacterIsNot(']')) {
            do {
                IviContainer elem__ = new IviContainer();
                elem__.Decode(buffer);
                list.Add(elem__);
                if (!buffer.NextCharacterIs(',')) break;
                buffer.ReadCharacter(',');
            } while (true);
        }
        buffer.ReadCharacter(']');
        
        elements = new IviContainer[list.Count];
        list.CopyTo(elements);
        
    }
    
    /// <summary>
    /// Items are separated by a comma and a newline indent; the array must be non-null.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream) {
        outstream.Write('[');
        outstream.IncrLevel();
        outstream.Indent();
        for (int i = 0; i < elements.Length; i++) {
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
    /// The first bit selects how the count is encoded. When it is clear, the count is a length
    /// constrained to 1..8. When it is set, the count is an unconstrained length, which allows
    /// counts outside that range.
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        int i;

        bool ext_bit_map = buffer.DecodeBit("extbit");
        if (!ext_bit_map) {
            buffer.SetSizeConstraint (1,8);
            i = (int)buffer.DecodeLength ();
        }
        else {
            i = (int)buffer.DecodeUnconsLength ();
        }

        // The decoded count sizes the array directly, and each slot then decodes one IviContainer
        // in order.
        elements = new IviContainer[i];
        for (i = 0; i < elements.Length; i++)
        {
            buffer.Context.EventDispatcher.StartElement("elements", i);
            elements[i] = new IviContainer();
            elements[i].Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("elements", i);
        }
    }
        
    /// <summary>
    /// For example, 3 items give bit 0 and a length constrained to 1..8, while 0 or 9 items give
    /// bit 1 and an unconstrained length.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        bool ext_bit_map;

        if ((elements.Length >= 1) && (elements.Length <= 8))
            ext_bit_map = false;
        else
            ext_bit_map = true;

        buffer.EncodeBit(ext_bit_map, "extbit");
        
        if (ext_bit_map) {
            buffer.EncodeUnconsLength (elements.Length);
        }
        else
        {
            // The size constraint is set just before EncodeLength so the length is encoded
            // relative to 1..8, which matches the decoder.
            buffer.SetSizeConstraint (1,8);
            buffer.EncodeLength ((long)elements.Length);
        }
        for (int i = 0; i < elements.Length; i++) {
            buffer.Context.EventDispatcher.StartElement("element", i);
            elements[i].Encode(buffer);
            buffer.Context.EventDispatcher.EndElement("element", i);
        }
    }

    public void DecodeDocument(XmlReader reader)  {
        reader.Read();  // move to first element
        if (!reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");
        }
        Decode(reader, false);
    }

    /// <summary>
    /// Consumes the whole wrapper element, including its end tag. The asGroup argument is not read
    /// here.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)  {
        // An empty element is consumed and yields an empty array.
        if(!reader.IsEmptyElement) {
            reader.Read(); // move to first element
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) &&
                (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");

            ArrayList list = new ArrayList();
            
            // Each child element becomes one IviContainer. After each one, MoveToContent skips
            // whitespace, and the next node must be another element or the closing tag.
            while(reader.NodeType == XmlNodeType.Element) {
                IviContainer elem__ = new IviContainer();
                elem__.Decode(reader, true);
                reader.MoveToContent();
                if ((reader.NodeType != XmlNodeType.Element) &&
                    (reader.NodeType != XmlNodeType.EndElement)) throw new XmlException("tag expected");
                list.Add(elem__);
            } // while

            elements = new IviContainer[list.Count];
            list.CopyTo(elements);

            if (reader.NodeType == XmlNodeType.Element) {
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            }

            // Consumes the wrapper's end tag so the caller's reader is positioned after this list.
            reader.Read();
        } else {  // empty element
            elements = new IviContainer[0];
            reader.Read();
        }
    }
        
    public override void Encode(Asn1XerEncoder buffer, String elemName) {
        // A null name falls back to "SEQUENCE_OF". Items are passed an empty name, so the tag each
        // item writes is decided by IviContainer's encoder.
        if (elemName == null) elemName = "SEQUENCE_OF";
        buffer.EncodeStartElement(elemName);
        ((Asn1XmlXerEncoder)buffer).IncrLevel();

        for (int i___ = 0; i___ < elements.Length; i___++) {
            buffer.Context.EventDispatcher.StartElement("elements[" + i___ + "]", -1);
            elements[i___].Encode(buffer, "");
            buffer.Context.EventDispatcher.EndElement("elements[" + i___ + "]", -1);
        }
        
        ((Asn1XmlXerEncoder)buffer).DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// No braces are written here. Each item is printed at the same level under the name plus "
    /// [i]", and a null array prints nothing.
    /// </summary>
    public override void Print(System.IO.TextWriter _out, System.String _varName, System.Int32 _level) {
        if (elements != null) {
            for (int i___ = 0; i___ < elements.Length; i___++) {
                String _varName___ = (_varName + " [" + i___ + "]");
                elements[i___].Print(_out, _varName___, _level);
            }
        }
    }
    }
}
