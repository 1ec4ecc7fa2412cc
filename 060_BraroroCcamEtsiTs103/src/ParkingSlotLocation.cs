/*
 * Models a parking slot location as a sequence of two required fields, a Position3D and a
 * ParkingSlotPoints, and converts it to and from JSON, unaligned PER and XER. Each decoder starts
 * with Init so that no field survives from an earlier decode. It then reads the fields in a fixed
 * order, position first and points second, handing the shared buffer or reader to each child
 * type's own decoder. The JSON and PER encoders throw Asn1MissingRequiredException when either
 * field is null. The PER and XER paths wrap each field in StartElement/EndElement events on the
 * buffer's dispatcher.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
    using System;
    using System.IO;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    public class ParkingSlotLocation : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
    {

        #region Public Members


        /// <summary>
        /// Required first field. It is null only until a constructor or decoder sets it, and every
        /// encoder writes it before parkingSlotPoints.
        /// </summary>
        public Position3D parkingSlotPosition = null;
        /// <summary>
        /// Required second field. After a JSON or XER decode it holds exactly four points, because
        /// ParkingSlotPoints enforces that count on those paths.
        /// </summary>
        public ParkingSlotPoints parkingSlotPoints = null;
        #endregion // Public Members

        #region Public Constructors

        public string AsnTypeName
        {
            get { return "ParkingSlotLocation"; }
        }

        #endregion  // Public Constructors

        /// <summary>
        /// Runs once before the type is first used and registers the same key and license location
        /// that ParkingSlotPoints' static constructor passes.
        /// </summary>
        static ParkingSlotLocation()
        {
            _SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            _SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }
        /// <summary> Constructor initializes all elements to null.</summary>
        public ParkingSlotLocation() { Init(); }

        /// <summary> Constructor with local values for all elements.
        /// </summary>
        public ParkingSlotLocation(Position3D parkingSlotPosition_, ParkingSlotPoints parkingSlotPoints_)
        {
            this.parkingSlotPosition = parkingSlotPosition_;
            this.parkingSlotPoints = parkingSlotPoints_;
        }

        #region Initialization Methods

        /// <summary>
        /// Initialize this class instance.
        /// </summary>
        public void Init()
        {
            // Clears both fields, so any field a failing decode never reaches is null rather than
            // left over from an earlier message.
            parkingSlotPosition = null;
            parkingSlotPoints = null;

        }

        /// <summary>
        /// Get the number of elements in the sequence.
        /// </summary>
        public override int GetElementCount()
        {
            // Matches the two indices handled by GetElementValue and GetElementName below.
            return 2;
        }

        /// <summary>
        /// Get the value of an element based upon it's index.
        /// </summary>
        public override Object GetElementValue(int index)
        {
            // Index 0 is the position and 1 is the points, the same order the encoders write. Any
            // other index yields null instead of throwing.
            switch (index)
            {
            case 0: return parkingSlotPosition;
            case 1: return parkingSlotPoints;
            default:  return null;
            }
        }


        /// <summary>
        /// Get the name of an element based upon it's index.
        /// </summary>
        public override String GetElementName(int index)
        {
            switch (index)
            {
            case 0: return "parkingSlotPosition";
            case 1: return "parkingSlotPoints";
            default:  return null;
            }
        }
        #endregion // Initialization Methods

        #region Public Methods

        #region ACN Decode
        /// <summary> Default ACN decode function.</summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            // Resets first so a reused instance cannot keep a field that the incoming JSON leaves
            // out. The null checks at the end depend on this.
            Init();

            // Tracks which keys were already seen, index 0 for parkingSlotPosition and 1 for
            // parkingSlotPoints. A repeated key is rejected rather than overwriting the first
            // value.
            bool[] optbits = new bool[2];

            buffer.ReadCharacter('{');
            // An empty object "{}" skips the loop and then fails the required-field check for
            // parkingSlotPosition.
            if (buffer.NextCharacterIsNot('}'))
            {

                for (;;)
                {
                    // Keys may arrive in either order. Each pass reads one name, the colon, and
                    // then the value through the child type's own JSON decoder.
                    String elemName = buffer.ReadString();
                    buffer.ReadCharacter(':');
                    if (elemName.Equals("parkingSlotPosition")) {
                        if (optbits[0]) {
                            throw new Asn1SetDuplicateException("parkingSlotPosition");
                        }
                        optbits[0] = true;
                        parkingSlotPosition = new Position3D();
                        parkingSlotPosition.Decode(buffer);
                    }
                    else if (elemName.Equals("parkingSlotPoints")) {
                        if (optbits[1]) {
                            throw new Asn1SetDuplicateException("parkingSlotPoints");
                        }
                        optbits[1] = true;
                        parkingSlotPoints = new ParkingSlotPoints();
                        parkingSlotPoints.Decode(buffer);
                    }
                    else throw new Asn1Exception("unexpected elem: " + elemName);

                    // Ends the loop when no comma follows a value, for example after the second of
                    // two members; the closing brace is then required.
                    if (!buffer.NextCharacterIs(','))
                        break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter('}');


            // Catches keys that never appeared. For example, an object holding only
            // "parkingSlotPoints" throws here for parkingSlotPosition.
            if (parkingSlotPosition == null)
            {
                throw new Asn1MissingRequiredException("parkingSlotPosition");
            }
            if (parkingSlotPoints == null)
            {
                throw new Asn1MissingRequiredException("parkingSlotPoints");
            }
        }

        /// <summary> Default ACN encode function.</summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {

            outstream.Write('{');
            outstream.IncrLevel();
            outstream.Indent();

            // This null check comes after the opening brace is written, so a missing field throws
            // with partial output already in the stream.
            if (parkingSlotPosition == null)
            {
                throw new Asn1MissingRequiredException("parkingSlotPosition");
            }
            //**************************************************
            outstream.Write('\"');
            outstream.Write("parkingSlotPosition");
            outstream.Write("\":");
            parkingSlotPosition.Encode(outstream);

            if (parkingSlotPoints == null)
            {
                throw new Asn1MissingRequiredException("parkingSlotPoints");
            }
            //**************************************************
            outstream.Write(',');
            // Each member after the first is preceded by a comma and a freshly indented line. The
            // first member gets its indent from the call made before the null check.
            outstream.Indent();
            outstream.Write('\"');
            outstream.Write("parkingSlotPoints");
            outstream.Write("\":");
            parkingSlotPoints.Encode(outstream);

            // Dropping the level before the final indent puts the closing brace at the same depth
            // as the opening one.
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write('}');
        }
        #endregion // ACN Decode

        #region PER Decode

        #region PER Unaligned Decode

        /// <summary> PER unaligned decode function.</summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // PER carries no field tags, so the two fields are read back to back in declaration
            // order, the same order the encoder writes them.
            Init();

            // Dispatcher events bracket each field by name. The index argument here is -1, whereas
            // ParkingSlotPoints passes each item's position.
            buffer.Context.EventDispatcher.StartElement("parkingSlotPosition", -1);
            parkingSlotPosition = new Position3D();
            parkingSlotPosition.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("parkingSlotPosition", -1);

            buffer.Context.EventDispatcher.StartElement("parkingSlotPoints", -1);
            parkingSlotPoints = new ParkingSlotPoints();
            parkingSlotPoints.Decode(buffer);
            buffer.Context.EventDispatcher.EndElement("parkingSlotPoints", -1);
        }

        /// <summary> PER unaligned encode function.</summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            //////////////////////////////////////////////////
            if (parkingSlotPosition != null)
            {
                buffer.Context.EventDispatcher.StartElement("parkingSlotPosition", -1);
                parkingSlotPosition.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingSlotPosition", -1);
            }
            else {
                throw new Asn1MissingRequiredException("parkingSlotPosition");
            }
            //////////////////////////////////////////////////
            if (parkingSlotPoints != null)
            {
                buffer.Context.EventDispatcher.StartElement("parkingSlotPoints", -1);
                parkingSlotPoints.Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("parkingSlotPoints", -1);
            }
            else {
                // When this throws, parkingSlotPosition has already been written to the buffer.
                throw new Asn1MissingRequiredException("parkingSlotPoints");
            }
        }
        #endregion // PER Unaligned Decode


        #endregion // PER Decode

        #region XER Decode

        /// <summary> XER decode document function. </summary>
        public void DecodeDocument(XmlReader reader)
        {
            // Advances from the document start to the first node, which must be the start tag of
            // this value's element.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

        // Currently cannot use base class Decode(XmlReader) because
        // base version will check XmlReader.IsEmptyElement.  The
        // decode function for this class depends upon that returning
        // false.
        /// <summary> XER decode function.</summary>
        public void Decode(XmlReader reader, bool asGroup)
        {
            // Resets both fields before reading, so the presence checks below see only this
            // element's children.
            Init();

            // An empty element such as <ParkingSlotLocation/> has no children, so it is rejected
            // as lacking the first required field.
            if (!asGroup && reader.IsEmptyElement)
            {
                throw new Asn1MissingRequiredException("parkingSlotPosition");
            }

            String tagName = null;
            // When decoded on its own, the reader sits on this value's start tag and must step
            // inside it. With asGroup true, the caller has already placed the reader on the first
            // child.
            if (!asGroup)
            {
                reader.Read();
                reader.MoveToContent();
                // MoveToContent skips whitespace and comments, so the next node must be either a
                // child start tag or this element's end tag.
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new  XmlException("tag expected");
                }
            }

            // The first child must be parkingSlotPosition. An end tag here means the field is
            // missing; any other tag name is unexpected.
            if (reader.NodeType == XmlNodeType.Element)
            {
                tagName = reader.LocalName;
                if (tagName.Equals("parkingSlotPosition"))
                {
                    parkingSlotPosition = new Position3D();
                    parkingSlotPosition.Decode(reader, false);

                    // After the child decoder returns, this skips whitespace so the next check
                    // sees the following tag.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new  XmlException("tag expected");
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(tagName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("parkingSlotPosition");
            }

            // Same pattern for the second field; reaching the end tag instead throws for
            // parkingSlotPoints.
            if (reader.NodeType == XmlNodeType.Element)
            {
                tagName = reader.LocalName;
                if (tagName.Equals("parkingSlotPoints"))
                {
                    parkingSlotPoints = new ParkingSlotPoints();
                    parkingSlotPoints.Decode(reader, false);

                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element &&
                        reader.NodeType != XmlNodeType.EndElement)
                    {
                        throw new  XmlException("tag expected");
                    }
                }
                else {
                    throw new Asn1XmlUnexpElemExc(tagName);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException("parkingSlotPoints");
            }

            // A third child element is rejected. Otherwise Read consumes this element's end tag
            // and leaves the reader on whatever follows it.
            if (!asGroup)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                reader.Read();
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            // A null name falls back to the type name, so a top-level call can pass null. Nested
            // calls from this class pass the field name instead.
            if (elemName == null) elemName = "ParkingSlotLocation";

            buffer.EncodeStartElement(elemName);

            // Raises the indent level so both child elements are written one step deeper than the
            // enclosing tags.
            buffer.IncrLevel();
            //////////////////////////////////////////////////
            buffer.Context.EventDispatcher.StartElement("parkingSlotPosition", -1);
            parkingSlotPosition.Encode(buffer, "parkingSlotPosition");
            buffer.Context.EventDispatcher.EndElement("parkingSlotPosition", -1);
            //////////////////////////////////////////////////
            buffer.Context.EventDispatcher.StartElement("parkingSlotPoints", -1);
            parkingSlotPoints.Encode(buffer, "parkingSlotPoints");
            buffer.Context.EventDispatcher.EndElement("parkingSlotPoints", -1);
            
            buffer.DecrLevel();

            buffer.EncodeEndElement(elemName);
        }
        #endregion // XER Decode

        #region Other Methods
        /// <summary>
        /// Print whole structure (type/contents).
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level)
        {
            // Writes the name and opening brace at the given depth. Null fields are skipped rather
            // than printed as empty.
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");

            if (parkingSlotPosition != null)
            {
                // Children are printed one level deeper, so indentation shows the nesting.
                parkingSlotPosition.Print(_out, "parkingSlotPosition", (_level+1));
            }
            if (parkingSlotPoints != null)
            {
                parkingSlotPoints.Print(_out, "parkingSlotPoints", (_level+1));
            }

            Indent(_out, _level);
            _out.WriteLine("}");
        }
        #endregion // Other Methods

        #endregion // Public Methods
    }
}
