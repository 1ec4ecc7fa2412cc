/*
 * Holds a two-member ASN.1 sequence of Offset_B13 values, x then y, and converts it to and from
 * BER, JSON, PER and XML, and also prints it as indented text. Every decoder first calls Init to
 * clear both fields, then fills x before y, so a decoder that fails partway leaves only the
 * members read so far. The encoders and decoders for one format must agree on member order and
 * tagging. The BER and PER encoders throw or fail when either field is null. Equals and
 * GetHashCode compare the two fields by value.
 */
using System;
using System.IO;
using System.Numerics;
using System.Text;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
 namespace braroro.elvovia.its.etsi.ts {

    public class Node_XY_26b : Asn1Seq, Asn1XerDecodeMethod
    {
        //
        //Constructors.
        //
        static Node_XY_26b()
        {
            // Runs once, before the type is first used, and passes two values from _DSRCValues to
            // Asn1Type's static setters.
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }

        public Node_XY_26b()
        {
            // Leaves both members null, so encoding this instance fails until x and y are
            // assigned.
            Init();
        }

        public Node_XY_26b(Offset_B13 x_,Offset_B13 y_)
        {
            x = x_;
            y = y_;
        }

        public Node_XY_26b(long x_,long y_)
        {
            // Wraps each raw number in its own Offset_B13, so the two members never share an
            // instance.
            x = new Offset_B13(x_);
            y = new Offset_B13(y_);
        }




        //
        //Factory method.
        //
        public void Init()
        {
            // Resets both members so a decoder that reuses an instance never keeps values from a
            // previous decode.
            x = null;
            y = null;
        }



        //
        //C# - AsnType interface.
        //
        public string AsnTypeName => "Node-XY-26b";

        // Equality Comparator
        public override bool Equals(System.Object obj)
        {
            // If we are checking against ourself
            if (this == obj) {
                return true;
            }
            // The is test is also false for null, so Equals(null) returns false without touching
            // the fields.
            if (!(obj is Node_XY_26b)) {
                return false;
            }

            Node_XY_26b that = (Node_XY_26b)obj;

            // A null member equals only a null member; otherwise comparison is delegated to
            // Offset_B13's own Equals.
            if (this.x == null) {
                if (that.x != null) {
                    return false;
                }
            } else if (!((Asn1Type)(this.x)).Equals((Asn1Type)(that.x))) {
                return false;
            }

            if (this.y == null) {
                if (that.y != null) {
                    return false;
                }
            } else if (!((Asn1Type)(this.y)).Equals((Asn1Type)(that.y))) {
                return false;
            }

            return true;
        }

        // Hash Code Generator
        public override int GetHashCode()
        {
            // Null members are skipped, so an instance with both members null hashes to 1; with x
            // hashing to 5 and y to 7 the result is 31*(31*1+5)+7 = 1123.
            int result=1;

            if (this.x != null) {
                result = 31 * result + (this.x).GetHashCode();
            }
            if (this.y != null) {
                result = 31 * result + (this.y).GetHashCode();
            }
            return (result);
        }

        //
        //Filtered accessors
        //
        public override int GetElementCount()
        {
            // Reports both members even when they are null, matching the two indexes handled by
            // GetElementValue and GetElementName.
            int elemCnt = 2;

            return elemCnt;
        }

        public override System.Object GetElementValue(int index)
        {
            switch (index) {
            case 0: return this.x;
            case 1: return this.y;
            // Any index other than 0 or 1 yields null instead of throwing.
            default: return null;
            }
        }

        public override String GetElementName(int index)
        {
            switch (index) {
            case 0: return "x";
            case 1: return "y";
            default: return null;
            }
        }



        //
        //Coding/decoding methods.
        //

        /* Decoder Methods */
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
                        int implicitLength)
        {
            int decodedLength;

            // With explicit tagging the outer SEQUENCE tag is consumed here and its length
            // returned; otherwise the caller has already read the tag and passes the length in.
            decodedLength = explicitTagging ?
                MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

            Init();

            Asn1BerDecodeContext context =
                new Asn1BerDecodeContext (buffer, decodedLength);

            IntHolder holder = new IntHolder();

        // x must carry context-specific tag [0], and holder receives the length read from that
        // tag's header.
        if (context.MatchElemTag(0x0080, 0, 0, holder, true)) {
            int startingByteCount = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("x", -1);
            this.x = new Offset_B13();
            this.x.Decode(buffer, false, holder.mValue);
            buffer.Context.EventDispatcher.EndElement ("x", -1);
            // The bytes consumed by the member decoder must equal the header length, except when
            // the length is -9999, the value the code uses for an indefinite length.
            if ((buffer.ByteCount - startingByteCount) !=
                holder.mValue && holder.mValue != -9999)
                throw new Asn1InvalidLengthException();
        }
        else {
            // Members are matched strictly in order, so a missing or misplaced [0] tag fails here
            // before y is tried.
            throw new Asn1MissingRequiredException(buffer); 
        }

        // y must follow x with context-specific tag [1].
        if (context.MatchElemTag(0x0080, 0, 1, holder, true)) {
            int startingByteCount = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("y", -1);
            this.y = new Offset_B13();
            this.y.Decode(buffer, false, holder.mValue);
            buffer.Context.EventDispatcher.EndElement ("y", -1);
            if ((buffer.ByteCount - startingByteCount) !=
                holder.mValue && holder.mValue != -9999)
                throw new Asn1InvalidLengthException();
        }
        else {
            throw new Asn1MissingRequiredException(buffer); 
        }
            // An explicitly tagged sequence with indefinite length ends with an end-of-contents
            // marker that must be consumed.
            if (explicitTagging && decodedLength == -9999)
                MatchTag (buffer, Asn1Tag.EOC);
        }

        public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int totalLen = 0, encodedLength = 0;

            // y is encoded before x, and each tag and length is written after its contents, so the
            // buffer is filled from the end and x comes out first.
            buffer.Context.EventDispatcher.StartElement ("y", -1);
            encodedLength = this.y.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength (0x0080,
                                                   0, 1,
                                                   encodedLength);
            totalLen += encodedLength;
            buffer.Context.EventDispatcher.EndElement ("y", -1);

            buffer.Context.EventDispatcher.StartElement ("x", -1);
            encodedLength = this.x.Encode(buffer, false);
            totalLen += buffer.EncodeTagAndLength (0x0080,
                                                   0, 0,
                                                   encodedLength);
            totalLen += encodedLength;
            buffer.Context.EventDispatcher.EndElement ("x", -1);

            if (explicitTagging) {
                // The outer SEQUENCE header wraps the combined length of both tagged members, for
                // example 3 bytes for x plus 3 for y gives a content length of 6.
                totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
            }

            return totalLen;
        }

        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
            // One flag per member, indexed 0 for x and 1 for y, so a member name that appears
            // twice is rejected.
            bool[] myset = new bool[2];
            string token;

            Init();

            /* go past opening brace */
            buffer.ReadCharacter ('{');

            // An empty object skips the loop and then fails the required-member check for x.
            if (buffer.NextCharacterIsNot('}')) {
            // Members may arrive in either order, so {"y":2,"x":1} decodes the same as
            // {"x":1,"y":2}.
            while (true) {

                /* read the element type */
                token = buffer.ReadString();

                /* read the colon separator */
                buffer.ReadCharacter (':');


                /* compare the retrieved element type with
                   the ones contained in the sequence. */

                if (token.Equals("x")) {
                    if (myset[0]) /* duplicate */
                        throw new Asn1SetDuplicateException("x");
                    myset[0] = true;

                    this.x = new Offset_B13();
                    this.x.Decode(buffer);
                }



                else if (token.Equals("y")) {
                    if (myset[1]) /* duplicate */
                        throw new Asn1SetDuplicateException("y");
                    myset[1] = true;

                    this.y = new Offset_B13();
                    this.y.Decode(buffer);
                }



                else
                    throw new Asn1Exception ("unexpected elem: " +
                                             token);

                /* if we are still not matching the closing
                   brace in the sequence, a comma indicates that
                   we are expecting more element */
                if (!buffer.NextCharacterIs(','))
                    break;

                // A trailing comma must be followed by another member name, since the loop reads a
                // string next.
                buffer.ReadCharacter (',');
            }
            }
            // The closing brace is consumed before the required-member checks run.
            buffer.ReadCharacter ('}');
            /* error checking for all required element */

            if (this.x == null) {/* missing x */
                throw new Asn1MissingRequiredException ("x");
            }

            if (this.y == null) {/* missing y */
                throw new Asn1MissingRequiredException ("y");
            }
        }

        public override void Encode (Asn1JsonOutputStream outstream)
        {
            /* start with opening brace */
            outstream.Write('{');
            // Raising the level before indenting nests the members one step deeper than the
            // braces.
            outstream.IncrLevel();
            outstream.Indent();

            /* encode element, field name, if any */
		if (this.x == null) throw new Asn1MissingRequiredException("x");
            outstream.Write('"');
            outstream.Write("x");
            outstream.Write("\":");
            this.x.Encode (outstream);
		if (this.y == null) throw new Asn1MissingRequiredException("y");
            outstream.Write(',');
            // Both members start on an indented line; the comma before y is written on the line
            // that ends x.
            outstream.Indent(); /* emits indentation if indent is TRUE */
            outstream.Write('"');
            outstream.Write("y");
            outstream.Write("\":");
            this.y.Encode (outstream);
            // The closing brace goes back to the outer level so it lines up with the opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');

        }

        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            // Neither tags nor presence bits appear here, so both members are read back to back
            // and the order must match the PER Encode.
            Init();
            buffer.Context.EventDispatcher.StartElement ("x", -1);
            this.x = new Offset_B13();
            this.x.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("x", -1);
            buffer.Context.EventDispatcher.StartElement ("y", -1);
            this.y = new Offset_B13();
            this.y.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement ("y", -1);
        }

        public override void Encode (Asn1PerEncodeBuffer buffer)
        {

            // Both members are required, so a null member throws instead of being skipped.
            if (this.x != null) {
                buffer.Context.EventDispatcher.StartElement ("x", -1);
                this.x.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement ("x", -1);
            } else {
                throw new Asn1MissingRequiredException ("x");
            }
            if (this.y != null) {
                buffer.Context.EventDispatcher.StartElement ("y", -1);
                this.y.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement ("y", -1);
            } else {
                throw new Asn1MissingRequiredException ("y");
            }

        }

        public void DecodeDocument(XmlReader reader)
        {
            // Moves to the first node of the document, which must be the start tag of the wrapper
            // element.
            reader.Read();
            if (!reader.IsStartElement()){
               throw new Asn1Exception("start tag expected");
            }
            // Passing false makes Decode consume the wrapper element as well as its children.
            this.Decode(reader, false);
        }

        /// <summary>
        /// With asGroup true the reader is expected to sit already on the first child and no
        /// wrapper tags are read.
        /// </summary>
        public void Decode (XmlReader reader, bool asGroup)
        {
            Init();

            if (!asGroup) {
                // An empty wrapper such as <Node-XY-26b/> has no children, so the first required
                // member is reported missing.
                if (reader.IsEmptyElement) {
                    /* Mandatory element should not be empty */
                    throw new Asn1MissingRequiredException("x");
                }
            }

            String elementName = null;
            if (!asGroup) {
                // Steps past the wrapper start tag and any whitespace or comments to the first
                // child or the end tag.
                reader.Read();
                reader.MoveToContent();

                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            }

            if (reader.NodeType == XmlNodeType.Element) {

                elementName = reader.LocalName;
                // Child elements must appear as x then y; any other name in the first position is
                // rejected.
                if (elementName.Equals ("x")) {
                    this.x = new Offset_B13();
                    this.x.Decode(reader, false);
                    // After x is decoded the reader must sit on the next element or on the
                    // wrapper's end tag.
                    reader.MoveToContent();

                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                }
                else {
                    /* unknown element */
                    throw new Asn1XmlUnexpElemExc (elementName);
                }
            } else { /* Missing required element */
                // Reaching the end tag before any child means x is missing.
                throw new Asn1MissingRequiredException ("x");
            }

            if (reader.NodeType == XmlNodeType.Element) {

                elementName = reader.LocalName;
                if (elementName.Equals ("y")) {
                    this.y = new Offset_B13();
                    this.y.Decode(reader, false);
                    reader.MoveToContent();

                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                }
                else {
                    /* unknown element */
                    throw new Asn1XmlUnexpElemExc (elementName);
                }
            } else { /* Missing required element */
                // Reaching the end tag right after x means y is missing.
                throw new Asn1MissingRequiredException ("y");
            }



            if (!asGroup) {
                // A third child element is rejected; otherwise the read moves past the wrapper's
                // end tag.
                if(reader.NodeType == XmlNodeType.Element) /* unexpected element */
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }

        public override void Encode (Asn1XerEncoder buffer, string elemName)
        {
            // A null name falls back to the ASN.1 type name, so the outer element is
            // <Node-XY-26b>.
            if (elemName == null) elemName = "Node-XY-26b";
            buffer.EncodeStartElement (elemName);
            buffer.IncrLevel ();

            buffer.Context.EventDispatcher.StartElement ("x", -1);
            // Each member is written as a child element named after the member, in the order the
            // XML decoder expects.
            this.x.Encode(buffer, "x");
            buffer.Context.EventDispatcher.EndElement ("x", -1);

            buffer.Context.EventDispatcher.StartElement ("y", -1);
            this.y.Encode(buffer, "y");
            buffer.Context.EventDispatcher.EndElement ("y", -1);
            buffer.DecrLevel ();
            buffer.EncodeEndElement (elemName);
        }

        public override void Print(TextWriter _out, String _varName, int _level)
        {
            Indent(_out, _level);
            // Prints the given variable name and the members one level deeper; null members are
            // left out.
            _out.WriteLine(_varName + " {");

            /* print out the elements contained in the sequence */
            if (this.x != null)
                this.x.Print(_out, "x", _level+1);

            if (this.y != null)
                this.y.Print(_out, "y", _level+1);

            Indent(_out, _level);
            _out.WriteLine("}");

        }

        //
        //Fields.
        //
        public Offset_B13 x;
        /// <summary>
        /// Second member of the sequence; it always follows x in every encoding.
        /// </summary>
        public Offset_B13 y;
    }
}
