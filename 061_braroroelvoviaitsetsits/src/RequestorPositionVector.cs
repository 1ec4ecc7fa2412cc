/*
 * Models a sequence with a required position, an optional heading and speed, and an extensible
 * tail of additions this type does not know, and converts it to and from BER, PER, JSON and XML,
 * plus an indented text dump. Each decoder calls Init first, so a reused instance keeps no earlier
 * values, and then fills the fields in declared order. Each encoder/decoder pair for a format must
 * agree on field order, tags and presence bits. Every decoder collects unknown content into
 * extElem1, and every encoder writes extElem1 back out, so additions are kept. Each field is
 * bracketed by start and end events on the buffer context's event dispatcher.
 */
using System;
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// Besides the Asn1Seq codec overrides, DecodeDocument and Decode(XmlReader, bool) provide the XML
/// decoding entry points named by Asn1XerDecodeMethod.
/// </summary>
public class RequestorPositionVector : Asn1Seq, Asn1XerDecodeMethod
{
    public string AsnTypeName
{
    get { 
        return "RequestorPositionVector";
    }
}
            

    /// <summary>
    /// Required: the BER and XML decoders throw when it is absent, JSON decoding throws if it is
    /// still null after the closing brace, and the JSON and PER encoders throw
    /// Asn1MissingRequiredException when it is null.
    /// </summary>
    public Position3D position;
    public Angle heading;
    public TransmissionAndSpeed speed;
    /// <summary>
    /// Holds the extension additions as open types, indexed in the order they were met. It stays
    /// null when the input has none.
    /// </summary>
    public Asn1OpenExt extElem1;


    /// <summary>
    /// Runs once, before the first use of the type, and passes two values from _DSRCValues to the
    /// runtime's Asn1Type setup calls.
    /// </summary>
    static RequestorPositionVector() {
        Asn1Type._SetKey2(_DSRCValues._rtkey);
        Asn1Type._SetLicLocation(_DSRCValues._licLocation);
    }

    public RequestorPositionVector() {
        Init();
    }

    /// <summary>
    /// These constructors do not call Init; any field they leave unset keeps its default null, the
    /// same state Init produces.
    /// </summary>
    public RequestorPositionVector
                    (Position3D position_
                    ,Angle heading_
                    ,TransmissionAndSpeed speed_
) { 
        position = position_;
        heading = heading_;
        speed = speed_;
    
    }

    public RequestorPositionVector
                    (Position3D position_
) { 
        position = position_;
    
    }

    /// <summary>
    /// Wraps the raw number in a new Angle, so callers need not build the Angle themselves.
    /// </summary>
    public RequestorPositionVector
                    (Position3D position_
                    ,long heading_
                    ,TransmissionAndSpeed speed_
) { 
        position = position_;
        heading = new Angle(heading_
);
        speed = speed_;
    
    }

    public void Init() {
        position = null;
        heading = null;
        speed = null;
        extElem1 = null;
    }

    /// <summary>
    /// Compares field by field, with a null field equal only to a null field; extElem1 is included,
    /// so two values that differ only in extension content are not equal.
    /// </summary>
    public override bool Equals(Object obj) {
        if (this == obj) {
            return true;
        }
        if (!(obj is RequestorPositionVector)) {
            return false;
        }
        RequestorPositionVector that = (RequestorPositionVector)obj;
        if (position == null) {
            if (that.position != null) {
                return false;
            }
        }
        else if (!position.Equals(that.position)) {
            return false;
        }
        if (heading == null) {
            if (that.heading != null) {
                return false;
            }
        }
        else if (!heading.Equals(that.heading)) {
            return false;
        }
        if (speed == null) {
            if (that.speed != null) {
                return false;
            }
        }
        else if (!speed.Equals(that.speed)) {
            return false;
        }
        if (extElem1 == null) {
            if (that.extElem1 != null) {
                return false;
            }
        }
        else if (!extElem1.Equals(that.extElem1)) {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Folds the hashes of non-null fields with multiplier 31 and skips null ones. For example,
    /// with only position set and a position hash of 5, the result is 31*1+5 = 36. It uses the same
    /// four fields as Equals, so equal values hash alike.
    /// </summary>
    public override int GetHashCode() {
        int result = 1;
        if (position != null) {
            result = 31 * result + position.GetHashCode();
        }
        if (heading != null) {
            result = 31 * result + heading.GetHashCode();
        }
        if (speed != null) {
            result = 31 * result + speed.GetHashCode();
        }
        if (extElem1 != null) {
            result = 31 * result + extElem1.GetHashCode();
        }
        return result;
    }

    /// <summary>
    /// The count includes the extension slot at index 3, whose GetElementName is null because it
    /// has no schema name.
    /// </summary>
    public override int GetElementCount() { return 4; }
    public override Object GetElementValue(int index)
    {
        switch (index)
        {
        case 0:
            return position;
        case 1:
            return heading;
        case 2:
            return speed;
        case 3:
            return extElem1;
        default:
            return null;
        }
    }
    public override String GetElementName(int index)
    {
        switch (index)
        {
        case 0:
            return "position";
        case 1:
            return "heading";
        case 2:
            return "speed";
        case 3:
            return null;
        default:
            return null;
        }
    }

    /// <summary>
    /// With explicit tagging the outer SEQUENCE tag is matched here and its length used; otherwise
    /// the enclosing type has already read the tag and passes implicitLength. A length of -9999
    /// marks the indefinite form, which ends with end-of-content octets instead of a byte count.
    /// </summary>
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        int elemLength = explicitTagging ?
            MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

        Init();

        Asn1BerDecodeContext context = 
            new Asn1BerDecodeContext(buffer, elemLength);

        IntHolder data = new IntHolder();


        // 0x80 is the context-specific class and 0x20 the constructed bit, so this matches [0]
        // constructed. Position is required, so a missing tag throws instead of leaving it null.
        if (context.MatchElemTag(0x80, 0x20, 0, data, true)) {
            {
            int startByteCount = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement(@"position",-1);


            position = new Position3D();

            position.Decode(buffer, false, data.mValue); 

            buffer.Context.EventDispatcher.EndElement(@"position",-1);


            // The bytes the child consumed must equal the length read from its tag. Only the
            // indefinite form skips this check, and it must then be closed by an end-of-content
            // tag.
            if (((buffer.ByteCount - startByteCount) != data.mValue) &&
                (data.mValue != -9999)) {
                throw new Asn1InvalidLengthException();
            }

            if (data.mValue == -9999) {
                /* read end-of-content octets */
                MatchTag(buffer, Asn1Tag.EOC);
            }
        } 
        }
        else {
        {
        throw new Asn1MissingRequiredException(buffer);
        }
        }

        // Heading uses primitive tag [1] (no 0x20 bit), so only the length check applies and there
        // is no end-of-content branch.
        if (context.MatchElemTag(0x80, 0, 1, data, true)) {
            {
            int startByteCount = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement(@"heading",-1);


            heading = new Angle();

            heading.Decode(buffer, false, data.mValue); 

            buffer.Context.EventDispatcher.EndElement(@"heading",-1);


            if (((buffer.ByteCount - startByteCount) != data.mValue) &&
                (data.mValue != -9999)) {
                throw new Asn1InvalidLengthException();
            }

        } 
        }


        // Speed is optional and constructed [2]. When its tag does not match, speed stays null
        // from Init and decoding moves on.
        if (context.MatchElemTag(0x80, 0x20, 2, data, true)) {
            {
            int startByteCount = buffer.ByteCount;

            buffer.Context.EventDispatcher.StartElement(@"speed",-1);


            speed = new TransmissionAndSpeed();

            speed.Decode(buffer, false, data.mValue); 

            buffer.Context.EventDispatcher.EndElement(@"speed",-1);


            if (((buffer.ByteCount - startByteCount) != data.mValue) &&
                (data.mValue != -9999)) {
                throw new Asn1InvalidLengthException();
            }

            if (data.mValue == -9999) {
                /* read end-of-content octets */
                MatchTag(buffer, Asn1Tag.EOC);
            }
        } 
        }


        /* decode extension additions */
        if (!context.Expired()) {
            // Whatever content remains inside the sequence after the three known fields is treated
            // as extension additions and read one component at a time until the context runs out.
            extElem1 = new Asn1OpenExt();
            while (!context.Expired()) {
                extElem1.DecodeEventComponent(buffer);
            }
        }
        else {
            extElem1 = null;
        }

        // The outer indefinite form needs its own end-of-content tag, matched only when this call
        // also matched the SEQUENCE tag.
        if (explicitTagging && elemLength == -9999) {
            /* read end-of-content octets */
            MatchTag(buffer, Asn1Tag.EOC);
        }
    }

    /// <summary>
    /// Fields are encoded in reverse (extElem1, speed, heading, position), and each value is
    /// written before its tag and length. This matches a buffer that fills from the end, so the
    /// finished bytes read in declared order with each tag ahead of its content.
    /// </summary>
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
        int totalLength = 0; 
        int seqLength; 

        /* encode extension additions */
        if (extElem1 != null) {
            {
                buffer.Context.EventDispatcher.StartElement(@"extElem1",-1);


                /* encode octet-aligned open type */
                seqLength = extElem1.Encode(buffer, false); 
                totalLength = totalLength + seqLength;


                buffer.Context.EventDispatcher.EndElement(@"extElem1",-1);
            }
        }


        if (speed != null) {
            {
                buffer.Context.EventDispatcher.StartElement(@"speed",-1);


                seqLength = speed.Encode(buffer, false); 
                // EncodeTagAndLength returns the number of tag and length bytes it wrote. For
                // example, a 5-byte speed value with a 2-byte tag and length adds 7 to
                // totalLength.
                totalLength = totalLength 
                    + buffer.EncodeTagAndLength(0x80, 0x20, 2, seqLength);
                totalLength = totalLength + seqLength;


                buffer.Context.EventDispatcher.EndElement(@"speed",-1);
            }

        }


        if (heading != null) {
            {
                buffer.Context.EventDispatcher.StartElement(@"heading",-1);


                seqLength = heading.Encode(buffer, false); 
                totalLength = totalLength 
                    + buffer.EncodeTagAndLength(0x80, 0, 1, seqLength);
                totalLength = totalLength + seqLength;


                buffer.Context.EventDispatcher.EndElement(@"heading",-1);
            }

        }


        {
            buffer.Context.EventDispatcher.StartElement(@"position",-1);


            seqLength = position.Encode(buffer, false); 
            totalLength = totalLength 
                + buffer.EncodeTagAndLength(0x80, 0x20, 0, seqLength);
            totalLength = totalLength + seqLength;


            buffer.Context.EventDispatcher.EndElement(@"position",-1);
        }

        if (explicitTagging) {
            // The SEQUENCE tag covers everything encoded so far, and is added only when explicit;
            // under implicit tagging the caller writes its own tag around the returned length.
            totalLength = totalLength + buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
        }

        return totalLength;
    }

    /// <summary>
    /// Accepts the members of the JSON object in any order. components_present records which known
    /// names were already seen, so a repeated name such as a second "position" throws
    /// Asn1SetDuplicateException.
    /// </summary>
    public override void Decode(Asn1JsonDecodeBuffer buffer) 
    {
        Init();



        bool[] components_present = new bool[3];



        buffer.ReadCharacter('{');


        // For an empty object {} the loop is skipped, and the required-position check after the
        // closing brace throws.
        if (buffer.NextCharacterIsNot('}')) {

            while (true) {

                String componentName = buffer.ReadString();

                buffer.ReadCharacter(':');
                if (componentName.Equals(@"position")) {

                    if (components_present[0]) {
                        throw new Asn1SetDuplicateException("position");
                    }
                    components_present[0] = true;

                    {

                        position = new Position3D();

                        position.Decode(buffer);


                    }
                }
                else if (componentName.Equals(@"heading")) {

                    if (components_present[1]) {
                        throw new Asn1SetDuplicateException("heading");
                    }
                    components_present[1] = true;

                    {

                        // A literal null for heading or speed is consumed and leaves the field
                        // null, the same as omitting the member.
                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            heading = new Angle();

                            heading.Decode(buffer);


                        }
                    }
                }
                else if (componentName.Equals(@"speed")) {

                    if (components_present[2]) {
                        throw new Asn1SetDuplicateException("speed");
                    }
                    components_present[2] = true;

                    {

                        if (buffer.NextCharacterIs('n')) {
                            buffer.ReadNull();
                        }
                        else {
                            speed = new TransmissionAndSpeed();

                            speed.Decode(buffer);


                        }
                    }
                }
                else {
                    /* evaluate extension addition */
                    if (extElem1 == null) {
                        // Any unknown member name is passed with its value to extElem1, which is
                        // created only when the first such member appears.
                        extElem1 = new Asn1OpenExt();
                    }
                    extElem1.DecodeExtension(buffer, componentName);
                }
                // Members are read only while a comma follows; anything else ends the loop, and
                // the closing brace must come next.
                if (!buffer.NextCharacterIs(',')) break;
                buffer.ReadCharacter(',');



            }
            
        }

        buffer.ReadCharacter('}');



        if (position == null) {
            throw new Asn1MissingRequiredException("position");
        }
    }

    /// <summary>
    /// Position is written first with no leading comma, so each later member begins with a comma
    /// before its indented name.
    /// </summary>
    public override void Encode(Asn1JsonOutputStream outstream)
    {
        
        outstream.Write('{'); outstream.IncrLevel();


        outstream.Indent();
        if (position == null) {
            throw new Asn1MissingRequiredException("position");
        }
        outstream.Write('"');outstream.Write("position");outstream.Write("\":");

        position.Encode(outstream);


        if (heading != null ) {
            outstream.Write(',');
            outstream.Indent();

            outstream.Write('"');outstream.Write("heading");outstream.Write("\":");

            heading.Encode(outstream);


        }


        if (speed != null ) {
            outstream.Write(',');
            outstream.Indent();

            outstream.Write('"');outstream.Write("speed");outstream.Write("\":");

            speed.Encode(outstream);


        }


        if (extElem1 != null) {
            outstream.Write(',');
            outstream.Indent();

            extElem1.Encode(outstream, false);

        }


        outstream.DecrLevel(); outstream.Indent();
        outstream.Write('}');
    }

    /// <summary>
    /// Reads, in order: the extension bit, presence bits for heading and then speed, the position
    /// value, any present heading and speed values, and finally the extension block. This order
    /// must match Encode(Asn1PerEncodeBuffer).
    /// </summary>
    public override void Decode(Asn1PerDecodeBuffer buffer)
    {
        Init();

        bool optionalsPresent;

        // Decode root sequence extension bit
        bool extBit = buffer.DecodeBit(@"extbit");

        // decode optionals present bitmap
        optionalsPresent = buffer.DecodeBit(@"headingPresent");
        bool speedPresent = buffer.DecodeBit(@"speedPresent");


        {
            buffer.Context.EventDispatcher.StartElement(@"position",-1);


            position = new Position3D();

            position.Decode(buffer);


            buffer.Context.EventDispatcher.EndElement(@"position",-1);
        }


        if (optionalsPresent)
        {
            buffer.Context.EventDispatcher.StartElement(@"heading",-1);


            heading = new Angle();

            heading.Decode(buffer);


            buffer.Context.EventDispatcher.EndElement(@"heading",-1);
        }
        else {
            heading = null;
        }



        if (speedPresent)
        {
            buffer.Context.EventDispatcher.StartElement(@"speed",-1);


            speed = new TransmissionAndSpeed();

            speed.Decode(buffer);


            buffer.Context.EventDispatcher.EndElement(@"speed",-1);
        }
        else {
            speed = null;
        }



        if (extBit == true) {

        // The extension block starts with the number of addition slots. One presence bit follows
        // for each slot, and then the value of each present slot.
        int    extPresenceBitmapC0 = buffer.DecodeSmallLength();



            int extCount = extPresenceBitmapC0;



            int bit = 0;
            bool[] extBitStatus_c0 = new bool[extCount];


            while (bit < extCount) {
                extBitStatus_c0[bit++] = buffer.DecodeBit(@"unknown");

            }



            bit = 0;
            // When the count is zero, no Asn1OpenExt is created and extElem1 stays null.
            if (bit < extCount) {

                extElem1 = new Asn1OpenExt();


                int    extc = 0;
                // Absent slots are stored as null so that each addition keeps its index. For
                // example, with a count of 3 and bits 1,0,1, slots 0 and 2 are decoded and slot 1
                // is set to null.
                for (;bit < extCount; bit++) {

                    if (extBitStatus_c0[bit] == true) {

                        buffer.Context.EventDispatcher.StartElement(@"...",-1);


                        extElem1.DecodeOpenType(buffer, true, extc++);

                        buffer.Context.EventDispatcher.EndElement(@"...",-1);

                    }
                    else {
                        extElem1.SetOpenType(null, extc++);
                    }
                }
            }

            // Realigns to a byte boundary after the extension block.
            buffer.ByteAlign();
        }
    }

    /// <summary>
    /// The extension bit is set only when extElem1 holds at least one entry, so an empty extElem1
    /// is encoded the same as a null one.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        bool extBit = false;

        if (extElem1 != null && extElem1.mValue.Count > 0) {
            extBit = true;
        }




        buffer.EncodeBit(extBit, "extbit");
        // encode optionals present
        {
                // These presence bits go out in the order the PER decoder reads them: heading,
                // then speed.
                buffer.EncodeBit(heading != null, null);

        buffer.EncodeBit(speed != null, null);
        }



        if (position != null ) {
            buffer.Context.EventDispatcher.StartElement(@"position",-1);


            position.Encode(buffer);


            buffer.Context.EventDispatcher.EndElement(@"position",-1);
        }
        else {
                throw new Asn1MissingRequiredException("position");
        }


        if (heading != null ) {

            buffer.Context.EventDispatcher.StartElement(@"heading",-1);


            heading.Encode(buffer);


            buffer.Context.EventDispatcher.EndElement(@"heading",-1);
        }


        if (speed != null ) {

            buffer.Context.EventDispatcher.StartElement(@"speed",-1);


            speed.Encode(buffer);


            buffer.Context.EventDispatcher.EndElement(@"speed",-1);
        }




        /* encode extension if present */
        if (extBit) {
            int extCount = 0;

            // Encode extension bit map length
            if (extElem1 != null) {
                extCount = extElem1.mValue.Count;
            }

            // The slot count, then one bit per slot, then the values, which mirrors the three
            // steps of the PER decoder.
            buffer.EncodeSmallLength(extCount);
            if (extElem1 != null && extElem1.mValue.Count > 0) {
                extElem1.EncodeExtBits(buffer);
            }




            /* encode extension additions if any are present */
            if (extElem1 != null && extElem1.mValue.Count > 0) {
                extElem1.Encode(buffer);
            }
        }

    }


    /// <summary>
    /// Moves to the first node, requires it to be a start tag, and decodes it as the wrapper
    /// element of this type.
    /// </summary>
    public void DecodeDocument(XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement())
            throw new Asn1Exception("start tag expected");
        Decode(reader, false);
    }

    /// <summary>
    /// With asGroup false the reader sits on this type's wrapper element, which is stepped into
    /// here and closed at the end. With asGroup true the child elements are read where the reader
    /// stands. Children must come in the order position, heading, speed; an empty wrapper or a
    /// missing first position element throws.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        Init();

        if (!asGroup && reader.IsEmptyElement) {
            throw new Asn1MissingRequiredException("position");
        }



        String elementName = null;
        if (!asGroup) {
            reader.Read();
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                throw new XmlException("tag expected");
        }

        if (reader.NodeType == XmlNodeType.Element) {
            elementName = reader.LocalName;
        }
        else {
            throw new Asn1MissingRequiredException("position");
        }


        if (elementName.Equals(@"position")) {


            position = new Position3D();

            position.Decode(reader, false);


            // After each child, the reader must stand on another element or on an end tag; any
            // other node throws.
            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                throw new XmlException("tag expected");
        }
        else {
            throw new Asn1XmlUnexpElemExc(elementName);
        }

        /* find next element */

        if (reader.NodeType == XmlNodeType.Element) {
            elementName = reader.LocalName;
        }


        if (elementName.Equals(@"heading")) {


            heading = new Angle();

            heading.Decode(reader, false);


            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                throw new XmlException("tag expected");
        }
        /* find next element */
        if (reader.NodeType == XmlNodeType.Element) {
            elementName = reader.LocalName;
        }

        if (elementName.Equals(@"speed")) {


            speed = new TransmissionAndSpeed();

            speed.Decode(reader, false);


            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                throw new XmlException("tag expected");
        }
        /* find next element */
        if (reader.NodeType == XmlNodeType.Element) {
            elementName = reader.LocalName;
        }


        int extCount = 0;
        // Every further element is captured whole as raw character data and stored as the next
        // open-type slot of extElem1, starting at index 0.
        while (reader.NodeType == XmlNodeType.Element) {
            Asn1OpenType openType = new Asn1OpenType();
            openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 
                3);

            reader.MoveToContent();
            if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                throw new XmlException("tag expected");

            if (extElem1 == null) {
                extElem1 = new Asn1OpenExt();
            }
            extElem1.SetOpenType(openType, extCount++);

        }


        // For a wrapped value, any element still left is unexpected. The final Read consumes the
        // wrapper's end tag.
        if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element)
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
            reader.Read();
        }
    }

    /// <summary>
    /// With no element name given, the type name is used. Nested fields are written one level
    /// deeper, between IncrLevel and DecrLevel.
    /// </summary>
    public override void Encode(Asn1XerEncoder buffer, String elemName)
    {
        if (elemName == null) elemName = @"RequestorPositionVector";
        
        buffer.EncodeStartElement(elemName);
        
                buffer.IncrLevel();


        buffer.Context.EventDispatcher.StartElement(@"position",-1);


        position.Encode(buffer, @"position");


        buffer.Context.EventDispatcher.EndElement(@"position",-1);



        if (heading != null ) {

            buffer.Context.EventDispatcher.StartElement(@"heading",-1);


            heading.Encode(buffer, @"heading");


            buffer.Context.EventDispatcher.EndElement(@"heading",-1);
        }


        if (speed != null ) {

            buffer.Context.EventDispatcher.StartElement(@"speed",-1);


            speed.Encode(buffer, @"speed");


            buffer.Context.EventDispatcher.EndElement(@"speed",-1);
        }


        if (extElem1 != null) {
            extElem1.Encode(buffer);
        }

                buffer.DecrLevel();

        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Writes the name and an opening brace at _level, each non-null field at _level + 1, and then
    /// the closing brace.
    /// </summary>
    public override void Print(TextWriter _out, String _varName, int _level)
    {
        Indent(_out, _level);_out.WriteLine(_varName + " {");


        if (position != null) {
            position.Print(_out, @"position", _level + 1);
        }





        if (heading != null) {
            heading.Print(_out, @"heading", _level + 1);
        }




        if (speed != null) {
            speed.Print(_out, @"speed", _level + 1);
        }






        if (extElem1 != null) {
            // The extension label gets its type name in parentheses, for example "extElem1 (X)"
            // when AsnTypeName is X. When the name is null or empty, the label is just extElem1.
            String typename = extElem1.AsnTypeName;
            if (typename != null && !typename.Equals("")) {
                typename = " (" + typename + ")";
            }
            else {
                typename = "";
            }
            extElem1.Print(_out, @"extElem1" + typename, _level + 1);
        }

        Indent(_out, _level);            
        _out.WriteLine("}");;
    }
} // RequestorPositionVector
}
