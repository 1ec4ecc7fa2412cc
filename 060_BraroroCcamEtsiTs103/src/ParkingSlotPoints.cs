/*
 * Holds a list of NodeOffsetPointXY items that must contain exactly four entries, and converts it
 * to and from JSON, unaligned PER and XER. The items live in the public elements array. Each
 * decoder replaces that array with a new one built from the input, and each encoder walks it in
 * index order, passing every item to that item's own encoder. The JSON and XER paths check the
 * count of four themselves and throw Asn1ConsVioException otherwise. The PER paths instead give
 * the size range 4..4 to the buffer before the length is encoded or decoded.
 */
namespace Braroro.Ccam.Etsi.Ts103
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Xml;
    using Com.Garlabex.Asn1.Runtime;

    public class ParkingSlotPoints : Com.Garlabex.Asn1.Runtime.Asn1SeqOf, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
    {

        #region Public Members
        /// <summary>
        /// Null after the parameterless constructor. getLength and the encoders dereference it, so
        /// it must be set before they are called.
        /// </summary>
        public NodeOffsetPointXY[] elements = null;
        #endregion // Public Members

        #region Public Constructors

        /// <summary>
        /// Get the ASN.1 type name of this ASN.1 type.
        /// </summary>
        public String AsnTypeName
        {
            get { return "ParkingSlotPoints"; }
        }

        #endregion  // Public Constructors

        static ParkingSlotPoints()
        {
            _SetKey2(_PAM_PDU_DescriptionsValues._rtkey);
            _SetLicLocation(_PAM_PDU_DescriptionsValues._licLocation);
        }
        /// <summary> Constructor initializes all elements to null.</summary>
        public ParkingSlotPoints()
        {
            elements = null;
        }
        /// <summary> Constructor loads "numRecords" elements.</summary>
        public ParkingSlotPoints(int numRecords)
        {
            // Allocates numRecords empty slots, each of which must hold an item before encoding.
            // The JSON and XER encoders accept only a length of 4.
            elements = new NodeOffsetPointXY[numRecords];
        }
        /// <summary> Constructor with local values for all elements. </summary>
        public ParkingSlotPoints(NodeOffsetPointXY[] elements_)
        {
            this.elements = elements_;
        }

        /// <summary> Get the number of elements in this collection. </summary>
        public int getLength()
        {
            // Returns the array length, for example 4 after a successful JSON or XER decode.
            // Throws NullReferenceException if elements is still null.
            return elements.Length;
        }

        #region Public Methods
        /// <summary>
        /// Get the list of values for this SEQUENCE OF.
        /// </summary>
        public override Asn1Type[] GetElementValues()
        {
            // Array covariance lets the typed array be returned as Asn1Type[] without copying, so
            // the caller shares the live array.
            Asn1Type[] table = elements;
            return table;
        }

        #region ACN Decode
        /// <summary> Default ACN decode function.</summary>
        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            // Items are gathered in a list because the JSON array's length is not known until the
            // closing bracket.
            List<NodeOffsetPointXY> elements_list = new List<NodeOffsetPointXY>();
            buffer.ReadCharacter('[');
            // An empty array "[]" skips the loop, builds a zero-length array and then fails the
            // count check with 0.
            if (buffer.NextCharacterIsNot(']'))
            {

                for (;;)
                {
                    NodeOffsetPointXY item = new NodeOffsetPointXY();
                    item.Decode(buffer);
                    elements_list.Add(item);

                    // Stops at the first value not followed by a comma; for example, "[a,b,c]"
                    // ends after c.
                    if (!buffer.NextCharacterIs(',')) break;
                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter(']');

            // Copies the list into a fresh array, replacing any earlier contents of elements.
            elements = new NodeOffsetPointXY[elements_list.Count];
            elements_list.CopyTo(elements);

            // Checked only after the whole array is read, so "[a,b,c]" is fully parsed and then
            // rejected with length 3.
            if (elements.Length != 4) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
        }

        /// <summary> Default ACN encode function.</summary>
        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Checked before anything is written, so a wrong count leaves the stream untouched by
            // this call.
            if (elements.Length != 4) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }

            outstream.Write('[');
            outstream.IncrLevel();
            outstream.Indent();
            for (int _i0 = 0; (_i0 < elements.Length); _i0++)
            {
                // A comma and a new indented line go before every item except the first.
                if (_i0 > 0) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                elements[_i0].Encode(outstream);
            }
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write(']');
        }
        #endregion // ACN Decode

        #region PER Decode

        #region PER Unaligned Decode
        /// <summary> PER unaligned decode function.</summary>
        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            // The size range 4..4 is set on the buffer before DecodeLength, so the length is
            // decoded under that constraint.
            buffer.SetSizeConstraint(4L, 4L);
            int length =(int)(buffer.DecodeLength());
            

            // The array is sized from the decoded length, and each item is then read in index
            // order.
            elements = new NodeOffsetPointXY[length];
            for (int _i0 = 0; (_i0 < elements.Length); _i0++)
            {
                // The dispatcher receives the item index as its second argument, labelled with the
                // field name "elements".
                buffer.Context.EventDispatcher.StartElement("elements", _i0);
                elements[_i0] = new NodeOffsetPointXY();
                elements[_i0].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", _i0);
            }
        }

        /// <summary> PER unaligned encode function.</summary>
        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            buffer.SetSizeConstraint(4L, 4L);
            // Uses the same 4..4 constraint as the decoder, so both sides agree on how the length
            // is represented.
            buffer.EncodeLength(elements.Length);

            for (int _i0 = 0; (_i0 < elements.Length); _i0++)
            {
                buffer.Context.EventDispatcher.StartElement("element", _i0);
                elements[_i0].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", _i0);
            }
        }
        #endregion // PER Unaligned Decode




        #endregion // PER Decode

        #region XER Decode

        /// <summary> XER decode document function. </summary>
        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }


        // Currently cannot use base class Decode(XmlReader) because
        // base version will check XmlReader.IsEmptyElement. The
        // decode function for this class depends upon that returning
        // false.
        /// <summary> XER decode function.</summary>
        public void Decode(XmlReader reader, bool asGroup)
        {

            // A self-closing element yields no items and goes to the else branch.
            if (!reader.IsEmptyElement)
            {
                // Steps inside the start tag and past whitespace to reach either the first child
                // tag or the end tag.
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element &&
                    reader.NodeType != XmlNodeType.EndElement)
                {
                    throw new  XmlException("tag expected");
                }

                List<NodeOffsetPointXY> elements_list = new List<NodeOffsetPointXY>();
                // Each child tag is one item; the loop ends at this element's end tag.
                while (reader.NodeType == XmlNodeType.Element)
                {
                    String tagName = reader.LocalName;
                    // The accepted tag names are the eight names an item's tag may carry. The tag
                    // itself is the item, with no wrapper element per item.
                    if (tagName.Equals("node-XY1") ||
                        tagName.Equals("node-XY2") ||
                        tagName.Equals("node-XY3") ||
                        tagName.Equals("node-XY4") ||
                        tagName.Equals("node-XY5") ||
                        tagName.Equals("node-XY6") ||
                        tagName.Equals("node-LatLon") ||
                        tagName.Equals("regional"))
                    {
                        NodeOffsetPointXY item =
                            new NodeOffsetPointXY();
                        // Passes asGroup true because the reader is already positioned on the
                        // item's own tag.
                        item.Decode(reader, true);

                        // Skips whitespace after the item so the loop condition sees the next tag.
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element &&
                            reader.NodeType != XmlNodeType.EndElement)
                        {
                            throw new  XmlException("tag expected");
                        }
                        elements_list.Add(item);
                    }
                    else
                    {
                        throw new Asn1XmlUnexpElemExc(tagName);
                    }
                }
                // Replaces elements with exactly the items collected, in document order.
                elements = new NodeOffsetPointXY[elements_list.Count];
                elements_list.CopyTo(elements);

                if (reader.NodeType == XmlNodeType.Element)
                {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                // Consumes this element's end tag so the caller's reader continues after it.
                reader.Read();

            }
            else
            {
                // An empty element yields an empty array, so the length check below throws a
                // constraint error.
                elements = new NodeOffsetPointXY[0];
                reader.Read();
            }
            
            // Shared by both branches. For example, three children throw with length 3, and an
            // empty element throws with length 0.
            if (elements.Length != 4) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName) {
            int _i0;
            // A null name falls back to the type name; ParkingSlotLocation passes
            // "parkingSlotPoints" instead.
            if (elemName == null) elemName = "ParkingSlotPoints";

            buffer.EncodeStartElement(elemName);

            buffer.IncrLevel();

            // The count check comes after the start tag is written, so a wrong count throws with
            // partial output already in the buffer.
            if (elements.Length != 4) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }

            for (_i0 = 0; (_i0 < elements.Length); _i0++)
            {
                // Here the index is built into the event name, for example "elements[2]", and -1
                // is passed as the index argument. The PER encoder passes the index separately
                // instead.
                buffer.Context.EventDispatcher.StartElement("elements[" + _i0 + "]", -1);
                // Items are written with an empty element name. This matches the decoder, which
                // reads each item's tag directly as a child of this element.
                elements[_i0].Encode(buffer, "");
                buffer.Context.EventDispatcher.EndElement("elements[" + _i0 + "]", -1);
            }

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
            // A null array prints nothing. Otherwise each item prints at the same level, with its
            // index appended to the name.
            if(elements != null){
                for (int _i0 = 0; (_i0 < elements.Length); _i0++)
                {
                    String vname = _varName + " [" + _i0 + "]";
                    elements[_i0].Print(_out, vname, _level);
                }
            }
        }
        #endregion // Other Methods

        #endregion // Public Methods
    }
}
