/*
 * Holds a pair of Offset_B10 values, x and y, as an ASN.1 sequence and converts it to and from
 * BER, PER, JSON and XML. Each decoder first calls Init to clear both fields, then reads x before
 * y. BER and XML require that exact order, while JSON accepts the two names in either order. Every
 * format treats both fields as required, though only some encoders check for null before use.
 * Element events named "x" and "y" go to the buffer's event dispatcher around each field in the
 * BER, PER and XER paths.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts
{
    public class Node_XY_20b : Asn1Seq, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Runs once before the type is first used, passing two values from _DSRCValues to the
        /// Asn1Type setters.
        /// </summary>
        static Node_XY_20b()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        /// <summary>
        /// Leaves both fields null, so the object is not encodable until x and y are assigned or
        /// decoded.
        /// </summary>
        public Node_XY_20b()
        {
            Init();
        }

        public Node_XY_20b(Offset_B10 x_, Offset_B10 y_)
        {
            x = x_;
            y = y_;
        }

        /// <summary>
        /// Wraps each raw number in a new Offset_B10; no range is checked here.
        /// </summary>
        public Node_XY_20b(long x_, long y_)
        {
            x = new Offset_B10(x_);
            y = new Offset_B10(y_);
        }

        /// <summary>
        /// Decoders call this first so a reused instance keeps no old values; the JSON
        /// missing-field checks rely on the fields being null after it.
        /// </summary>
        public void Init()
        {
            this.x = null;
            this.y = null;
        }

        /// <summary>
        /// Two instances are equal when each field is null on both sides or Equals on that field
        /// returns true; a non-Node_XY_20b argument returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            if (!(obj is Node_XY_20b))
                return false;

            Node_XY_20b other = (Node_XY_20b)obj;
            if (this.x == null)
            {
                if (other.x != null)
                    return false;
            }
            else if (!this.x.Equals(other.x))
                return false;
            if (this.y == null)
            {
                if (other.y != null)
                    return false;
            }
            else if (!this.y.Equals(other.y))
                return false;
            return true;
        }

        /// <summary>
        /// Starts at 1 and folds in each non-null field as 31 * acc + hash. With x hashing to 5 and
        /// y to 7, the value goes 1 → 36 → 1123; both null gives 1.
        /// </summary>
        public override int GetHashCode()
        {
            int retValue = 1;
            if (this.x != null)
                retValue = 31 * retValue + this.x.GetHashCode();
            if (this.y != null)
                retValue = 31 * retValue + this.y.GetHashCode();
            return retValue;
        }

        public override int GetElementCount()
        {
            return 2;
        }

        /// <summary>
        /// Index 0 maps to x and 1 to y, the same mapping GetElementName uses; any other index
        /// yields null.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            switch (index)
            {
                case 0:
                    return x;
                case 1:
                    return y;
            }
            return null;
        }

        public override String GetElementName(int index)
        {
            switch (index)
            {
                case 0:
                    return "x";
                case 1:
                    return "y";
            }
            return null;
        }

        public string AsnTypeName { get { return "Node-XY-20b"; } }

        /* decoder */
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging, the SEQUENCE tag is read here and its length used; otherwise
            // the caller supplies the content length.
            int len = (explicitTagging)
                ? MatchTag(buffer, Asn1Tag.SEQUENCE)
                : implicitLength;
            Init();
            // Confines the element search to len bytes of the buffer.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
            IntHolder lenHolder = new IntHolder();

            // x must come first as context-specific tag [0]; if the next tag is not [0], the
            // required-field exception is thrown.
            if (context.MatchElemTag(0x80, 0, 0, lenHolder, true))
            {
                int startpos = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("x", -1);
                x = new Offset_B10();
                x.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("x", -1);
                // The bytes consumed by the field must equal its declared length, except when that
                // length is -9999, which skips the check.
                if (((buffer.ByteCount - startpos) != lenHolder.mValue) &&
                    (lenHolder.mValue != -9999))
                    throw new Asn1InvalidLengthException();
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer);
            }

            // y follows as context-specific tag [1] and is likewise required.
            if (context.MatchElemTag(0x80, 0, 1, lenHolder, true))
            {
                int startpos = buffer.ByteCount;
                buffer.Context.EventDispatcher.StartElement("y", -1);
                y = new Offset_B10();
                y.Decode(buffer, false, lenHolder.mValue);
                buffer.Context.EventDispatcher.EndElement("y", -1);
                if (((buffer.ByteCount - startpos) != lenHolder.mValue) &&
                    (lenHolder.mValue != -9999))
                    throw new Asn1InvalidLengthException();
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer);
            }


            // When the outer length was -9999 under explicit tagging, an end-of-contents tag
            // closes the sequence and is consumed here.
            if (explicitTagging && len == -9999)
            {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }

        /* encoder */
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Byte counts from each part are summed so the SEQUENCE header can carry the total
            // content length.
            int encodedLength = 0;

            // y is written before x, and each value before its own tag and length. This order
            // matches a buffer filled from the end, so the output reads x then y as Decode
            // expects.
            buffer.Context.EventDispatcher.StartElement("y", -1);
            int byteCnt1 = y.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength(0x80, 0, 1, byteCnt1);
            encodedLength += byteCnt1;
            buffer.Context.EventDispatcher.EndElement("y", -1);
            buffer.Context.EventDispatcher.StartElement("x", -1);
            int byteCnt0 = x.Encode(buffer, false);
            encodedLength += buffer.EncodeTagAndLength(0x80, 0, 0, byteCnt0);
            encodedLength += byteCnt0;
            buffer.Context.EventDispatcher.EndElement("x", -1);


            // The SEQUENCE tag is added last and only with explicit tagging; its length covers
            // both tagged fields.
            if (explicitTagging)
            {
                encodedLength += buffer.EncodeTagAndLength(
                    Asn1Tag.SEQUENCE, encodedLength);
            }

            return encodedLength;
        }

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            Init();
            // Tracks which names have appeared so a repeated key raises a duplicate exception
            // rather than overwriting.
            bool[] elemSeen = new bool[2];
            buffer.ReadCharacter('{');

            // An empty object skips the loop, and the presence checks below then report x as
            // missing.
            if (buffer.NextCharacterIsNot('}'))
            {
                while (true)
                {
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');

                    // Keys may arrive in either order; any name other than x or y is rejected.
                    if (elemName.Equals("x"))
                    {
                        if (elemSeen[0])
                            throw new Asn1SetDuplicateException("x");
                        elemSeen[0] = true;
                        x = new Offset_B10();
                        x.Decode(buffer);
                    }
                    else if (elemName.Equals("y"))
                    {
                        if (elemSeen[1])
                            throw new Asn1SetDuplicateException("y");
                        elemSeen[1] = true;
                        y = new Offset_B10();
                        y.Decode(buffer);
                    }
                    else
                    {
                        throw new Asn1Exception("unexpected elem: " + elemName);
                    }

                    // Ends the member loop when no comma follows; a trailing comma would make the
                    // next ReadString fail.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }

            buffer.ReadCharacter('}');

            // Required-field checks run only after the closing brace, so an absent member is
            // caught whatever the key order.
            if (this.x == null)
                throw new Asn1MissingRequiredException("x");

            if (this.y == null)
                throw new Asn1MissingRequiredException("y");
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            outstream.Write('{');
            outstream.IncrLevel();

            outstream.Indent();

            // Each field is checked just before it is written, so a null y throws after the x
            // member is already in the stream.
            if (x == null)
                throw new Asn1MissingRequiredException("x");

            outstream.Write('"');
            outstream.Write('x');
            outstream.Write("\":");
            x.Encode(outstream);

            if (y == null)
                throw new Asn1MissingRequiredException("y");

            // The separator and a fresh indent come before y, giving one member per line at the
            // increased level.
            outstream.Write(',');
            outstream.Indent();

            outstream.Write('"');
            outstream.Write('y');
            outstream.Write("\":");
            y.Encode(outstream);

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }

        /* decoder */
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // PER carries no tags or presence bits for these fields, so x and y are read back to
            // back in fixed order.
            Init();

            buffer.Context.EventDispatcher.StartElement("x", -1);
            x = new Offset_B10();
            x.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("x", -1);
            buffer.Context.EventDispatcher.StartElement("y", -1);
            y = new Offset_B10();
            y.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("y", -1);
        }

        /* encoder */
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Unlike the BER and XER encoders, this one checks for null and throws the
            // required-field exception.
            if (this.x != null)
            {
                buffer.Context.EventDispatcher.StartElement("x", -1);
                x.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("x", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("x");
            }

            if (this.y != null)
            {
                buffer.Context.EventDispatcher.StartElement("y", -1);
                y.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("y", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("y");
            }

        }

        public void DecodeDocument(XmlReader reader)
        {
            // IsStartElement moves to content first, so leading whitespace or a declaration is
            // skipped before the check.
            reader.Read();
            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");
            Decode(reader, false);
        }

        /// <summary>
        /// With asGroup false the reader sits on this type's own start tag, which is stepped into
        /// here and whose end tag is consumed at the end. With asGroup true the reader is already
        /// on the first child and the enclosing end tag is left for the caller.
        /// </summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            Init();

            // A self-closing element has no children, so it fails on the first required field.
            if (!asGroup && reader.IsEmptyElement)
                throw new Asn1MissingRequiredException("x");

            {
                String elemName = null;

                if (!asGroup)
                {
                    reader.Read();
                    reader.MoveToContent();

                    if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");
                }

                // element "x"
                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = (String)reader.LocalName;

                    // Order is fixed: the first child must be x, and a y here is reported as
                    // unexpected.
                    if (elemName.Equals("x"))
                    {
                        x = new Offset_B10();
                        x.Decode(reader, false);

                        // After the child decoder returns, whitespace is skipped and the next node
                        // must be a tag, either y's start or the parent's end.
                        reader.MoveToContent();
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException("tag expected");
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else  // not optional
                {
                    throw new Asn1MissingRequiredException("x");
                }
                // element "y"
                if (reader.NodeType == XmlNodeType.Element)
                {
                    elemName = (String)reader.LocalName;

                    if (elemName.Equals("y"))
                    {
                        y = new Offset_B10();
                        y.Decode(reader, false);

                        reader.MoveToContent();
                        if ((reader.NodeType != XmlNodeType.Element) &&
                            (reader.NodeType != XmlNodeType.EndElement))
                            throw new XmlException("tag expected");
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(elemName);
                    }
                }
                else  // not optional
                {
                    throw new Asn1MissingRequiredException("y");
                }

                // Any further child element after y is rejected; otherwise the parent's end tag is
                // read past.
                if (!asGroup)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    else
                    {
                        reader.Read();
                    }
                }
            }
        }

        public override void Encode(Asn1XerEncoder buffer, string elemName)
        {
            // A null name falls back to the ASN.1 type name as the enclosing tag.
            if (elemName == null) elemName = "Node-XY-20b";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();

            buffer.Context.EventDispatcher.StartElement("x", -1);
            x.Encode(buffer, "x");
            buffer.Context.EventDispatcher.EndElement("x", -1);
            buffer.Context.EventDispatcher.StartElement("y", -1);
            y.Encode(buffer, "y");
            buffer.Context.EventDispatcher.EndElement("y", -1);

            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        /* print (for debugging purposes only) */
        public override void Print(System.IO.TextWriter _out, String _varName, int _level)
        {
            // Prints a brace-delimited block with fields one level deeper; null fields are left
            // out instead of being shown as empty.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (x != null)
            {
                x.Print(_out, "x", _level + 1);
            }
            if (y != null)
            {
                y.Print(_out, "y", _level + 1);
            }
            Indent(_out, _level);
            _out.WriteLine("}");
        }

        /// <summary>
        /// Both fields are public and required by every encoding.
        /// </summary>
        public Offset_B10 x;
        public Offset_B10 y;
    } /* Node_XY_20b */

}
