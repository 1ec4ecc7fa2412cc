/*
 * Holds a list of 1 to 4 RegionalExtension values in the public elements array and converts it to
 * and from JSON, PER and XML, with a text dump as well. Each decoder creates new RegionalExtension
 * objects, lets each decode itself from the shared buffer or reader, and then replaces elements as
 * a whole. Each encoder writes the elements in array order through the same output object. The
 * 1..4 size rule is checked explicitly in JSON and XML and given to the buffer as a size
 * constraint in PER. The encoders and getLength read elements.Length, so elements must be non-null
 * when they are called.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{


//------------------------------------
//Class to represent ASN.1 type SEQUENCE OF
//------------------------------------

    public class MovementEvent_regional : Asn1SeqOf, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Backing array. It is null after the parameterless constructor, rebuilt by every decoder,
        /// and taken by reference, not copied, from the array constructor.
        /// </summary>
        public RegionalExtension[] elements;
        override public string AsnTypeName {
            get {
                return "SEQUENCE OF";
            }
        }
        /// <summary>
        /// Runs once, before first use of the type, and passes the _DSRCValues fields to Asn1Type's
        /// static setters.
        /// </summary>
        static MovementEvent_regional()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }
        public MovementEvent_regional()
        {
            
            elements = null;
        }
        /// <summary>
        /// Creates numRecords empty slots, which must all be assigned before any encoder runs.
        /// </summary>
        public MovementEvent_regional(int numRecords)
        {
            elements = new RegionalExtension[numRecords];
        }
        public MovementEvent_regional(RegionalExtension[] elements_)
        {
            elements = elements_;
        }
        public int getLength()
        {
            return elements.Length;
        }

        /// <summary>
        /// Hands out the elements array itself via array covariance; storing a
        /// non-RegionalExtension into the result throws ArrayTypeMismatchException.
        /// </summary>
        public override Asn1Type[] GetElementValues()
        {
            Asn1Type[] values = elements;
            return values;
        }
//description = Decoders and Encoders

//////////////////////////////////////// JSON Decode and Encode methods /////////////////

/// JSON DECODE method.

        public override void Decode(Asn1JsonDecodeBuffer buffer)
        {
            // A list collects the elements because the JSON array's length is known only once its
            // closing bracket is reached.
            System.Collections.Generic.List<RegionalExtension> list = new System.Collections.Generic.List<RegionalExtension>();
            
            buffer.ReadCharacter('[');
            // "[]" skips the loop and produces zero elements, which then fails the size check.
            if (buffer.NextCharacterIsNot(']')) {
                while (true) {
                    RegionalExtension element = new RegionalExtension();
                    element.Decode(buffer);
                    list.Add(element);
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                        continue;
                    }
                    break;
                }
            }
            buffer.ReadCharacter(']');
            
            elements = new RegionalExtension[list.Count];
            list.CopyTo(elements);
            // Runs after the closing bracket is consumed. For example, a five-element array is
            // read completely and then rejected with length 5.
            if (((elements.Length >= 1) && (elements.Length <= 4)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
        }

/// JSON ENCODE method.

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Validated before any output, so nothing is written for a list of 0 or more than 4
            // elements.
            if (((elements.Length >= 1) && (elements.Length <= 4)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
            outstream.Write('[');
            outstream.IncrLevel();
            outstream.Indent();
            for (int i = 0; i < elements.Length; i++) {
                if (i > 0) {
                    outstream.Write(',');
                    outstream.Indent();
                }
                elements[i].Encode(outstream);
            } // for
            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write(']');
        }

//////////////////////////////////////// PER Decode and Encode methods ////////////////

/// PER DECODE method.

        public override void Decode(Asn1PerDecodeBuffer buffer)
        {
            int count;
            // Decode and Encode must use the same 1..4 bounds before the length call, or the
            // count's bits are read with a different width than they were written.
            buffer.SetSizeConstraint(1, 4);
            
            count = (int)buffer.DecodeLength();
            elements = new RegionalExtension[count];
            for (int i = 0; i < elements.Length; i++) {
                // Start and end events carrying the index bracket each element's decode for the
                // context's listeners.
                buffer.Context.EventDispatcher.StartElement("elements", i);
                elements[i] = new RegionalExtension();
                elements[i].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", i);
            }
        }

/// PER ENCODE method.

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Same bounds as Decode, then the count, then the elements in order.
            buffer.SetSizeConstraint(1, 4);
            
            buffer.EncodeLength(elements.Length);
            for (int i = 0; i < elements.Length; i++) {
                buffer.Context.EventDispatcher.StartElement("element", i);
                elements[i].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element", i);
            }
        }
//description = Decoders and Encoders

/////////////////////////////////////// XML Decode method ///////////////////////////////

/// XML Document-level DECODE method for the XML codec.
        
        public void DecodeDocument(XmlReader reader)
        {
            // Advances to the first node, then requires a start tag after leading non-content
            // nodes, which becomes the wrapper Decode steps over.
            reader.Read();
            if (reader.IsStartElement() == false) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

/// XML DECODE method for the XML codec.

        public void Decode(XmlReader reader, Boolean asGroup)
        {
            // An empty element skips to the else branch, leaving elements an empty array for the
            // size check.
            if ((asGroup == true || (reader.IsEmptyElement == false))) {
                // The wrapper start tag is skipped only outside group mode; in group mode the
                // reader already sits on the first child.
                if (asGroup == false) {
                    reader.Read();
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                System.Collections.Generic.List<RegionalExtension> list = new System.Collections.Generic.List<RegionalExtension>();
                
                // Only RegionalExtension children are taken. In group mode another element ends
                // the list and is left unread; otherwise it throws.
                while (reader.NodeType == XmlNodeType.Element) {
                    String _unknown_ = reader.LocalName;
                    if (_unknown_.Equals("RegionalExtension")) {
                        RegionalExtension element = new RegionalExtension();
                        element.Decode(reader, false);
                        reader.MoveToContent();
                        if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                            throw new System.Xml.XmlException("tag expected");
                        }
                        list.Add(element);
                        
                    }
                    else /*unknown elements*/ {
                        if (asGroup) {
                            break;
                        }
                        else {
                            throw new Asn1XmlUnexpElemExc(_unknown_);
                        }
                    }
                }
                elements = new RegionalExtension[list.Count];
                list.CopyTo(elements);
                // Outside group mode the wrapper's end tag must follow the last element and is
                // read past.
                if (asGroup == false) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                }
            }
            else {
                elements = new RegionalExtension[0];
                reader.Read();
            }
            // After an empty element, elements is an empty array.
            if (((elements.Length >= 1) && (elements.Length <= 4)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
        }

/// XML ENCODE method.

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // An XML name cannot contain a space, so the default tag is SEQUENCE_OF rather than
            // the AsnTypeName text. Children are written as RegionalExtension, the name Decode
            // accepts.
            if (elemName == null) {
                elemName = "SEQUENCE_OF";
            }
            buffer.EncodeStartElement(elemName);
            (((Asn1XmlXerEncoder)buffer)).IncrLevel();
            if (((elements.Length >= 1) && (elements.Length <= 4)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
            for (int _count_ = 0; _count_ < elements.Length; _count_++) {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + _count_ + "]", -1);
                elements[_count_].Encode(buffer, "RegionalExtension");
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.EndElement("elements[" + _count_ + "]", -1);
            }
            (((Asn1XmlXerEncoder)buffer)).DecrLevel();
            buffer.EncodeEndElement(elemName) ;
        }

////////////////////////////////////// print methods /////////////////////

/// PRINT methods.

        public override void Print(TextWriter _out, String _varName, int _level)
        {
           
            // print all array elements
            if (elements != null) {
                // Each element prints at the caller's level with " [i]" appended to the given
                // name. No header is written, and a null array prints nothing.
                for (int _count_ = 0; _count_ < elements.Length; _count_++) {
                    String _varNameTmp_ = _varName + " [" + _count_ + "]";
                    elements[_count_].Print(_out, _varNameTmp_, _level);
                }
            }
        } 
    }
}
