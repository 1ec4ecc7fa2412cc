/*
 * Holds a SEQUENCE OF DTM values in the public elements array and moves it through BER, JSON, PER
 * and XER, with value comparison and printing as well. Each decode builds the items in a temporary
 * collection, or sizes the array from a decoded count in PER, and then replaces elements as a
 * whole. Each encode walks elements in order and defers to DTM for every item. PER keeps a size
 * range of 1 to 8, with an extension bit for counts outside it, while the other codecs place no
 * bound on the count. The static constructor sets runtime values from _IVIValues before use.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
    public class VcCode_validity : Asn1SeqOf, Asn1XerDecodeMethod
    {

        static VcCode_validity()
        {
            Asn1Type._SetKey2(_IVIValues._rtkey);
            Asn1Type._SetLicLocation(_IVIValues._licLocation);
        }

        public String AsnTypeName 
		{ 
			get
			{
				return  "SEQUENCE OF";
			}
		}

        /// <summary>
        /// Null after the parameterless constructor; getLength and the encode methods read its
        /// Length directly, so it must be set before they are called.
        /// </summary>
        public DTM[] elements;

        public VcCode_validity()
        { elements = null; }

        /// <summary>
        /// Creates numRecords empty slots that the caller must fill before encoding.
        /// </summary>
        public VcCode_validity(int numRecords)
        {
            elements = new DTM[numRecords];
        }

        public VcCode_validity(DTM[] elements_)
        {
            elements = elements_;
        }

        public int getLength()
        {
            return elements.Length;
        }

        public override bool Equals(Object obj)
        {
            if (this == obj)
                return true;

            if (!(obj is VcCode_validity))
                return false;

            VcCode_validity other_elements = (VcCode_validity)obj;
            DTM[] o_elements = other_elements.elements;

            // A null array equals only another null array, and an empty array is not equal to
            // null.
            if (elements == null && o_elements != null)
                return false;
            if (elements != null && o_elements == null)
                return false;
            if ((elements == null && o_elements == null))
                return true;

            if (elements.Length != o_elements.Length)
                return false;

            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] == null && o_elements[i] != null)
                    return false;
                else if (o_elements[i] == null && elements[i] != null)
                    return false;

                // Reached only when both slots are set or both are null; two null slots count as
                // equal.
                if (o_elements[i] != null || elements[i] != null)
                {

                    if (!elements[i].Equals((Asn1Type)o_elements[i]))
                        return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    if (elements[i] != null)
                        hash = 31 * hash + elements[i].GetHashCode();
                }
            }

            return hash;
        }

        public override Asn1Type[] GetElementValues()
        {
            // Array covariance returns the same array, not a copy, so writes through the result
            // change this object.
            Asn1Type[] result = elements;
            return result;
        }

        #region Isodeless BER members 

        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging the SEQUENCE tag is matched and its length taken from the
            // buffer; otherwise the length comes from the caller.
            int lenRead = explicitTagging ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            ArrayList tmpElements = new ArrayList();

            Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext(buffer, lenRead);
            DTM elem;
            int elementTagID = 0;
			int itemIndex = 0;
            // Items are decoded until the content length held by the context is used up, so empty
            // content yields a zero-length array.
            while (!lcontext.Expired())
            {
				buffer.Context.EventDispatcher.StartElement("elements", itemIndex++);
                elem = new DTM();
                elem.Decode(buffer, true, elementTagID);
				buffer.Context.EventDispatcher.EndElement("elements", itemIndex);
                tmpElements.Add(elem);
            }

            elements = new DTM[tmpElements.Count];

			Asn1Util.ToArray(tmpElements, elements);

            // A length of -9999 marks content closed by an end-of-contents tag, which is consumed
            // here so the buffer is left just after this value.
            if (explicitTagging && lenRead == -9999)
                MatchTag(buffer, Asn1Tag.EOC);
        } // Decode
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            int lenOut = 0, i;

          
            // Items go in from last to first, and the SEQUENCE tag and length after them. This is
            // the order a buffer filled back to front needs for the output to read tag, length,
            // first item.
            for (i = elements.Length - 1; i >= 0; i--)
            {
                buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
                int _val = elements[i].Encode(buffer, true);
                lenOut += _val;
				buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
            }

            // lenOut is the content size at this point, so the length written covers exactly the
            // encoded items, and the returned total also counts the tag and length bytes.
            if (explicitTagging)
                lenOut += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, lenOut);

            return lenOut;
        } // Encode
        #endregion Isodeless BER members 
        #region JSON members 

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            List<DTM> tmpElements = new List<DTM>();

            buffer.ReadCharacter('[');
            // An immediate ']' gives an empty array; otherwise items are read until no comma
            // follows the last one.
            if (buffer.NextCharacterIsNot(']'))
            {
                while (true)
                {
                    DTM elem = new DTM();
                    elem.Decode(buffer);
                    tmpElements.Add(elem);
                    if (buffer.NextCharacterIs(',') == false)
                        break;

                    buffer.ReadCharacter(',');
                }
            }
            buffer.ReadCharacter(']');

            elements = new DTM[tmpElements.Count];
            tmpElements.CopyTo(elements);
        }

        public override void Encode(Asn1JsonOutputStream outstream)
        {

            // IncrLevel and Indent before the first item, and DecrLevel before the closing
            // bracket, set the indentation of the item lines.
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
        #endregion JSON members 
        #region Per members

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            int numRecords;

            // A set extension bit means the count lies outside 1 to 8 and was sent as an
            // unconstrained length; a clear bit means a length within the 1 to 8 range.
            if (buffer.DecodeBit("extbit"))
            {
                numRecords = (int)buffer.DecodeUnconsLength();
            }
            else
            {
                buffer.SetSizeConstraint(1, 8);
                numRecords = (int)buffer.DecodeLength();
            }

            elements = new DTM[numRecords];

            for (int i = 0; i < elements.Length; i++)
            {
				buffer.Context.EventDispatcher.StartElement("elements", i);
                elements[i] = new DTM();
                elements[i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", i);
            }
        }

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            bool extbit = false;

            
            // Example: 3 items keep extbit false and the count is coded within 1 to 8, while 0 or
            // 9 items set extbit and use an unconstrained length.
            if (elements.Length >= 1 && elements.Length <= 8)
            {
                extbit = false;
            }
            else
                extbit = true;
            buffer.EncodeBit(extbit, "extbit");

            if (extbit)
            { /* encode length determinant */
                buffer.EncodeUnconsLength(elements.Length);
            }
            else
            {
                buffer.SetSizeConstraint(1, 8);
                buffer.EncodeLength(elements.Length);
            }

            // Items follow the length with no separators, each in DTM's own PER form.
            for (int i = 0; i < elements.Length; i++)
            {
				buffer.Context.EventDispatcher.StartElement("element", i);
                elements[i].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element", i);
            }
        }
        #endregion PER members

        #region XML codec members 

        public void DecodeDocument(XmlReader reader)
        {
            reader.Read();

            if (!reader.IsStartElement())
                throw new Asn1Exception("start tag expected");

            Decode(reader, false);
        }

        public void Decode(XmlReader reader, bool asGroup)
        {
            // An empty element such as <x/> has no content, so it is consumed and returns with
            // elements set to an empty array.
            if (asGroup == false && reader.IsEmptyElement)
            {
                //This condition occurs for SEQUENCE OF with optional element(s)
                elements = new DTM[0];
                reader.Read();
                return;
            }

            // Outside group mode the reader is on this element's start tag. Read and MoveToContent
            // step to the first child and skip whitespace, and anything but a child start tag or
            // the closing tag is rejected.
            if (asGroup == false)
            {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            }

            List<DTM> tmpElements = new List<DTM>();

            // Only children named DTM are collected. In group mode another name ends the list and
            // leaves the reader on that element for the caller; otherwise it throws
            // Asn1XmlUnexpElemExc.
            while (reader.NodeType == XmlNodeType.Element)
            {
                string tag = reader.LocalName;
                if (tag.Equals("DTM"))
                {
                    DTM elem = new DTM();
                    elem.Decode(reader, false);
                    // After each child the reader is moved past whitespace to the next start or
                    // end tag.
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                        throw new XmlException("tag expected");
                    tmpElements.Add(elem);
                }
                else if (asGroup)
                    break;
                else
                    throw new Asn1XmlUnexpElemExc(tag);
            }

            elements = new DTM[tmpElements.Count];
            tmpElements.CopyTo(elements);
            // The reader must now be on this element's end tag, which Read consumes so the caller
            // continues after it.
            if (asGroup == false)
            {
                if (reader.NodeType == XmlNodeType.Element)
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                reader.Read();
            }
        }

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // Without a name the wrapper element is SEQUENCE_OF, and each item is written as a DTM
            // child between the start and end tags.
            if (elemName == null)
                elemName = "SEQUENCE_OF";
            buffer.EncodeStartElement(elemName);
            buffer.IncrLevel();
                
            for (int i = 0; i < elements.Length; i++)
            {
                buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
                elements[i].Encode(buffer, "DTM");
                buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
            }
            
            buffer.DecrLevel();
            buffer.EncodeEndElement(elemName);
        }

        #endregion XML codec members
        #region Print members 

        public override void Print(TextWriter _out, String _varName, int _level)
        {
            // Each item prints under the variable name with its index appended, e.g. list [0]; a
            // null array prints nothing.
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    String idx = _varName + " [" + i + "]";
                    elements[i].Print(_out, idx, _level);
                }
            }
        }
        #endregion Print members 

    } // VcCode_validity
} // braroro.elvovia.its.etsi.ts
