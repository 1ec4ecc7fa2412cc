namespace braroro.elvovia.its.etsi.ts
{
    using System;
    using System.IO;
    using Com.Garlabex.Asn1.Runtime;
    using System.Xml;

    public class Node_XY_22b: Asn1Seq, Asn1XerDecodeMethod 
    {
        public Offset_B11 x;
        public Offset_B11 y;

        public string AsnTypeName => "Node-XY-22b";
        static Node_XY_22b()
        {
            // The static constructor runs once before the first use of this type and passes shared
            // runtime settings from _DSRCValues to the base class.
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Node_XY_22b()
        {
            Init();
        }

        /**
         * Constructor that takes values for all elements.
         */
        public Node_XY_22b( Offset_B11 x_,
                            Offset_B11 y_)
        {
            // The given objects are stored as they are, and null is accepted here even though
            // every encoder requires both fields.
            x = x_;
            y = y_;
        }

        /**
         * Constructor that takes int values for all int elements.
         */
        public Node_XY_22b( long x_,
                            long y_)
        {
            // Each long is wrapped in a new Offset_B11; this constructor does not check the range.
            x = new Offset_B11(x_);
            y = new Offset_B11(y_);
        }

        /// <summary>
        /// / FUNCTION: Init
        /// DESCRIPTION: This method initializes all value items and
        /// pointers to absent/null.
        /// </summary>
        public void Init()
        {
            x = null;
            y = null;
        }

        /// <summary>
        /// / FUNCTION: equals
        /// DESCRIPTION: This method compares SEQUENCE/SET values
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
                return (true);
            if (!(obj is Node_XY_22b))
                return (false);

            Node_XY_22b other = (Node_XY_22b)obj;
            // Two absent fields count as equal; an absent field never equals a present one.
            if (x == null) {
                  if (other.x != null)
                    return false;
            }
            else if (!x.Equals(other.x))
                    return false;
            if (y == null) {
                  if (other.y != null)
                    return false;
            }
            else if (!y.Equals(other.y))
                    return false;

            return true;
        }

        /// <summary>
        /// / FUNCTION: hashCode
        /// DESCRIPTION: This method computes a unique hash code for an instance
        /// to be usable in System::Collections::Hashtable.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash combines 31 with each present field, following the same null handling as
            // Equals, so values that are equal always hash alike.
            int result = 1;
            if (x != null)
                result = 31 * result + x.GetHashCode();
            if (y != null)
                result = 31 * result + y.GetHashCode();
            return result;
        }

        /// <summary>
        /// / FUNCTION: GetElementCount
        /// DESCRIPTION: This method returns the number of encodable elements in
        /// the value.  (Inherited from the Asn1Value base class.)  Compound
        /// values are treated as single elements.
        /// </summary>
        public override int GetElementCount()
        {
            return 2;
        }

        /// <summary>
        /// / FUNCTION: GetElementValue
        /// DESCRIPTION: This method returns a reference to a specified value
        /// element within the class.  (Inherited from the Asn1Value base class.)
        /// Compound values are treated as single elements.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index) {
                case 0:
                    return x;
                case 1:
                    return y;
                default:
                    return null;
            }
        }

        /// <summary>
        /// / FUNCTION: GetElementName
        /// DESCRIPTION: This method returns the name of a specified value
        /// element within the class.  (Inherited from the Asn1Value base class.)
        /// Compound values are treated as single elements.
        /// </summary>
        public override String GetElementName(int index)
        {
            switch (index) {
                case 0:
                    return "x";
                case 1:
                    return "y";
                default:
                    return null;
            }
        }

        /// <summary>
        /// BER decode Node-XY-22b
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="explicitTagging"></param>
        /// <param name="implicitLength"></param>
        public override void Decode(Asn1BerDecodeBuffer buffer,
                                        bool explicitTagging,
                                        int implicitLength)
        {
            int elemLen;
            IntHolder actualTag = new IntHolder();

            // With explicit tagging the outer SEQUENCE tag is read here and its length bounds the
            // element context; otherwise the caller has already consumed the tag and passes its
            // length in.
            elemLen = explicitTagging ?
                MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            // Fields are reset before reading so a reused instance never keeps values from an
            // earlier decode when a required element turns out to be missing.
            Init();

            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, elemLen);

            /* --- Element 'x' is required --- */
            if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 0, actualTag, true))
            {
                int x_len = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("x", -1);

                x = new Offset_B11();
                x.Decode(buffer, false, actualTag.mValue);

                buffer.Context.EventDispatcher.EndElement("x", -1);

                // Each element is decoded with its tag's length as the implicit length, so the
                // bytes consumed must match it exactly; -9999 marks an indefinite length, which
                // has no byte count to compare and is skipped.
                if ((buffer.ByteCount - x_len) != actualTag.mValue && actualTag.mValue != -9999)
                    throw new Asn1InvalidLengthException();
            }
            else
                throw new Asn1MissingRequiredException(buffer);

            /* --- Element 'y' is required --- */
            if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 1, actualTag, true))
            {
                int y_len = buffer.ByteCount;

                buffer.Context.EventDispatcher.StartElement("y", -1);

                y = new Offset_B11();
                y.Decode(buffer, false, actualTag.mValue);

                buffer.Context.EventDispatcher.EndElement("y", -1);

                if ((buffer.ByteCount - y_len) != actualTag.mValue && actualTag.mValue != -9999)
                    throw new Asn1InvalidLengthException();

            }
            else
                throw new Asn1MissingRequiredException(buffer);

            // explicit tagging means we have EOC to match, ensure it is present if indefinite length
            if (explicitTagging && elemLen == -9999)
            {
                // throws exception if not present
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        /// <summary>
        /// / FUNCTION: encode
        /// DESCRIPTION: BER encode of value
        /// </summary>
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int encodedLength = 0;

            /* encode y */
            buffer.Context.EventDispatcher.StartElement("y", -1);

            // BER encoding writes backwards into the buffer, so y is written before x to make x
            // come first in the output; swapping the order would reverse the elements on the wire.
            int y_encodedLength = y.Encode(buffer, false);

            // The tag and length are written after the content because the content length must be
            // known first; with reverse writing they still end up ahead of the content.
            encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 1, y_encodedLength);
            encodedLength += y_encodedLength;

            buffer.Context.EventDispatcher.EndElement("y", -1);

            /* encode x */
            buffer.Context.EventDispatcher.StartElement("x", -1);

            int x_encodedLength = x.Encode(buffer, false);

            encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 0, x_encodedLength);
            encodedLength += x_encodedLength;

            buffer.Context.EventDispatcher.EndElement("x", -1);

            if (explicitTagging)
            {
                // The SEQUENCE header wraps the summed lengths of both elements, so it must be
                // written last; for example, two elements of 4 bytes each give a SEQUENCE length
                // of 8.
                encodedLength +=
                    buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
            }

            /* return total encoded length */
            return encodedLength;
        }

        /// <summary>
        /// JSON decode
        /// </summary>
        /// <param name="buffer"></param>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // Each flag records that a member was seen, so a repeated key is rejected instead of
            // quietly overwriting the first value.
            bool[] seqFlags = new bool[2];

            buffer.ReadCharacter('{');
            // An empty object skips the member loop, and the required-element checks below then
            // reject it.
            if (buffer.NextCharacterIsNot('}'))
            {
                for (; ; )
                {
                    String member = buffer.ReadString();
                    buffer.ReadCharacter(':');

                    /* --- Element 'x' is required --- */
                    if (member.Equals("x"))
                    {
                        if (seqFlags[0])
                            throw new Asn1SetDuplicateException("x");
                        seqFlags[0] = true;
                        x = new Offset_B11();
                        x.Decode(buffer);
                    }
                    else
                    /* --- Element 'y' is required --- */
                    if (member.Equals("y"))
                    {
                        if (seqFlags[1])
                            throw new Asn1SetDuplicateException("y");
                        seqFlags[1] = true;
                        y = new Offset_B11();
                        y.Decode(buffer);
                    }
                    else
                        throw new Asn1Exception("unexpected elem: " + member);

                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');

            // Members may come in either order in JSON, so presence is checked only after the
            // whole object has been read.
            if (x == null)
                throw new Asn1MissingRequiredException("x");

            if (y == null)
                throw new Asn1MissingRequiredException("y");

        }

        /// <summary>
        /// JSON encode
        /// </summary>
        /// <param name="outstream"></param>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();
            // The check happens after the opening brace is written, so a missing x leaves a
            // partial object in the output stream.
            if (x == null)
                throw new Asn1MissingRequiredException("x");
            outstream.Write('\"');
            outstream.Write('x');
            outstream.Write("\":");
            x.Encode(outstream);
            if (y == null)
                throw new Asn1MissingRequiredException("y");
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write('y');
            outstream.Write("\":");
            y.Encode(outstream);
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /// <summary>
        /// PER unaligned decode Node-XY-22b
        /// </summary>
        /// <param name="buffer"></param>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {

            // PER carries no tags or lengths for these elements, so x and y are read strictly in
            // order and both are always expected.
            Init();

            /* --- Element 'x' is required --- */
            buffer.Context.EventDispatcher.StartElement("x", -1);

            x = new Offset_B11();
            x.Decode(buffer);

            buffer.Context.EventDispatcher.EndElement("x", -1);

            /* --- Element 'y' is required --- */
            buffer.Context.EventDispatcher.StartElement("y", -1);

            y = new Offset_B11();
            y.Decode(buffer);

            buffer.Context.EventDispatcher.EndElement("y", -1);

        }

        /// <summary>
        /// / FUNCTION: encode
        /// DESCRIPTION: PER unaligned encode of value
        /// </summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            /* encode x */
            if (x != null)
            {
                buffer.Context.EventDispatcher.StartElement("x", -1);
                x.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("x", -1);
            }
            else
                throw new Asn1MissingRequiredException("x");

            /* encode y */
            if (y != null)
            {
                buffer.Context.EventDispatcher.StartElement("y", -1);
                y.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("y", -1);
            }
            else
                throw new Asn1MissingRequiredException("y");
        }

        /// <summary>
        /// / FUNCTION: decoder
        /// DESCRIPTION: XML decoder
        /// </summary>
        public void DecodeDocument(XmlReader reader)
        {
            // The first Read moves the reader onto the document's opening node; the element is
            // then decoded with asGroup false so its own start and end tags are consumed.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// / FUNCTION: decoder
        /// DESCRIPTION: XML decoder
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();

            // An empty non-group element such as a self-closing tag cannot contain x, so it is
            // reported as a missing x.
            if (asGroup || (!reader.IsEmptyElement))
            {
                String elemName = null;
                // With asGroup false the reader is on this type's own start tag and steps into its
                // content; as a group the reader is already on the first child.
                if (asGroup == false)
                {
                    reader.Read();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                }

                /* --- Element 'x' is required --- */
                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = reader.LocalName;

                    if (elemName.Equals("x"))
                    {
                        x = new Offset_B11();
                        x.Decode(reader, false);
                        // After each child, MoveToContent skips whitespace and comments so that
                        // the next check sees an element or the closing tag.
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                    }

                    else
                        throw new Asn1XmlUnexpElemExc(elemName);

                }
                else
                    throw new Asn1MissingRequiredException("x");

                /* --- Element 'y' is required --- */
                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = reader.LocalName;

                    if (elemName.Equals("y"))
                    {
                        y = new Offset_B11();
                        y.Decode(reader, false);
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                            throw new XmlException("tag expected");
                    }

                    else
                        throw new Asn1XmlUnexpElemExc(elemName);

                }
                else
                    throw new Asn1MissingRequiredException("y");

                // After y, any further element is unexpected; otherwise the reader is on the
                // closing tag and Read moves past it.
                if (!asGroup)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    reader.Read();
                }
            }
            else
                throw new Asn1MissingRequiredException("x");

        }

        /// <summary>
        /// / FUNCTION: encoder
        /// DESCRIPTION: XML encoder
        /// </summary>
        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // With no name given, the ASN.1 type name is used as the element tag.
            if (elemName == null)
                elemName = "Node-XY-22b";

            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement("x", -1);
            // x and y are not checked for null, so a missing element throws during the call.
            x.Encode(buffer, "x");
            buffer.Context.EventDispatcher.EndElement("x", -1);

            buffer.Context.EventDispatcher.StartElement("y", -1);
            y.Encode(buffer, "y");
            buffer.Context.EventDispatcher.EndElement("y", -1);

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /// <summary>
        /// / FUNCTION: print
        /// DESCRIPTION: Screen print utility method
        /// </summary>
        public override void Print(TextWriter _out,
                                   String _varName,
                                   int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            // Print skips absent fields instead of failing, so it also works on a partly filled or
            // freshly initialized value.
            if (x != null)
                x.Print(_out, "x", _level + 1);

            if (y != null)
                y.Print(_out, "y", _level + 1);

            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }
}
