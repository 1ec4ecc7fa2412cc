/*
 * Holds a list of 1 to 16 MovementEvent values in the public elements array and converts it to and
 * from JSON, PER and XML, with a text dump as well. Each decoder builds fresh MovementEvent
 * objects, lets each one decode itself from the same buffer or reader, and then replaces elements
 * as a whole. Each encoder walks elements in order and hands the same output object to every
 * element. The 1..16 size rule is kept in every format: JSON and XML check the length and throw
 * Asn1ConsVioException, while PER passes the bounds to the buffer before the count is read or
 * written. The encoders and getLength read elements.Length, so elements must be non-null before
 * they are called.
 */
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{


//------------------------------------
//Class to represent ASN.1 type MovementEventList
//------------------------------------

    public class MovementEventList : Asn1SeqOf, Asn1XerDecodeMethod
    {
        /// <summary>
        /// Backing array for the list. It is null after the parameterless constructor, replaced by
        /// every decoder, and holds the array passed to the array constructor by reference rather
        /// than as a copy.
        /// </summary>
        public MovementEvent[] elements;

        override public string AsnTypeName {
            get {
                return "MovementEventList";
            }
        }
        /// <summary>
        /// Runs once, before the first instance or static member of this type is used, and hands
        /// the _DSRCValues fields to Asn1Type's static setters.
        /// </summary>
        static MovementEventList()
        {
            Asn1Type._SetKey2(_DSRCValues._rtkey);
            Asn1Type._SetLicLocation(_DSRCValues._licLocation);
        }
        public MovementEventList()
        {
            
            elements = null;
        }
        /// <summary>
        /// Allocates numRecords null slots; every slot must be filled before encoding, because the
        /// encoders call each element directly.
        /// </summary>
        public MovementEventList(int numRecords)
        {
            elements = new MovementEvent[numRecords];
        }
        public MovementEventList(MovementEvent[] elements_)
        {
            elements = elements_;
        }
        public int getLength()
        {
            return elements.Length;
        }

        /// <summary>
        /// Returns the elements array itself through array covariance, not a copy, so changes show
        /// in both places; storing anything other than a MovementEvent into the result throws
        /// ArrayTypeMismatchException.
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
            // Elements are gathered in a list first because a JSON array gives no count up front.
            System.Collections.Generic.List<MovementEvent> list = new System.Collections.Generic.List<MovementEvent>();
            
            buffer.ReadCharacter('[');
            // An empty array "[]" skips the loop, yields zero elements and then fails the size
            // check below.
            if (buffer.NextCharacterIsNot(']')) {
                while (true) {
                    MovementEvent element = new MovementEvent();
                    element.Decode(buffer);
                    list.Add(element);
                    // A comma means another element follows; anything else ends the loop, and the
                    // closing bracket must come next. For example, "[a,b]" reads a, sees the
                    // comma, reads b and stops.
                    if (buffer.NextCharacterIs(',')) {
                        buffer.ReadCharacter(',');
                        continue;
                    }
                    break;
                }
            }
            buffer.ReadCharacter(']');
            
            elements = new MovementEvent[list.Count];
            list.CopyTo(elements);
            // Checked only after the whole array, closing bracket included, has been consumed, so
            // on failure the buffer already sits past the list.
            if (((elements.Length >= 1) && (elements.Length <= 16)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
        }

/// JSON ENCODE method.

        public override void Encode(Asn1JsonOutputStream outstream)
        {
            // Checked before anything is written, so a list that breaks the size rule leaves the
            // output untouched.
            if (((elements.Length >= 1) && (elements.Length <= 16)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
            outstream.Write('[');
            outstream.IncrLevel();
            // Each element goes on its own indented line one level deeper, with the comma written
            // before the next element's line break; the closing bracket returns to the outer
            // level.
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
            // The bounds must be set before DecodeLength so the count is read under the same 1..16
            // constraint that Encode uses; changing one side alone shifts every bit that follows.
            buffer.SetSizeConstraint(1, 16);
            
            count = (int)buffer.DecodeLength();
            elements = new MovementEvent[count];
            for (int i = 0; i < elements.Length; i++) {
                // Each element decode is bracketed by start and end events carrying its index, so
                // listeners on the buffer's context can follow the progress.
                buffer.Context.EventDispatcher.StartElement("elements", i);
                elements[i] = new MovementEvent();
                elements[i].Decode(buffer);
                buffer.Context.EventDispatcher.EndElement("elements", i);
            }
        }

/// PER ENCODE method.

        public override void Encode(Asn1PerEncodeBuffer buffer)
        {
            // Mirrors Decode: the same bounds, then the count, then each element in array order.
            buffer.SetSizeConstraint(1, 16);
            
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
            // Read moves to the first node, and IsStartElement then skips leading non-content
            // nodes and requires a start tag, which Decode treats as the list's own wrapper
            // element.
            reader.Read();
            if (reader.IsStartElement() == false) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }

/// XML DECODE method for the XML codec.

        public void Decode(XmlReader reader, Boolean asGroup)
        {
            // An empty element such as <MovementEventList/> takes the else branch, sets elements to
            // an empty array, and reaches the size check at the end.
            if ((asGroup == true || (reader.IsEmptyElement == false))) {
                // With asGroup false, the reader sits on the wrapper start tag, which is stepped
                // over. With asGroup true, the reader is already on the first child and no wrapper
                // is consumed.
                if (asGroup == false) {
                    reader.Read();
                    reader.MoveToContent();
                    if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement)) {
                        throw new System.Xml.XmlException("tag expected");
                    }
                }
                System.Collections.Generic.List<MovementEvent> list = new System.Collections.Generic.List<MovementEvent>();
                
                // Only child elements named MovementEvent are accepted. In group mode the first
                // other element ends the list and is left for the caller; otherwise it throws.
                while (reader.NodeType == XmlNodeType.Element) {
                    String _unknown_ = reader.LocalName;
                    if (_unknown_.Equals("MovementEvent")) {
                        MovementEvent element = new MovementEvent();
                        element.Decode(reader, false);
                        // Skips whitespace between siblings so the loop test sees either the next
                        // tag or the closing tag.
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
                elements = new MovementEvent[list.Count];
                list.CopyTo(elements);
                // Outside group mode the wrapper's end tag must follow the last child and is
                // consumed; in group mode the reader stays on whatever stopped the loop.
                if (asGroup == false) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        throw new Asn1XmlUnexpElemExc(reader.LocalName);
                    }
                    reader.Read();
                }
            }
            else {
                elements = new MovementEvent[0];
                reader.Read();
            }
            // Also reached after an empty element, where elements is an empty array.
            if (((elements.Length >= 1) && (elements.Length <= 16)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
        }

/// XML ENCODE method.

        public override void Encode(Asn1XerEncoder buffer, String elemName)
        {
            // A null name falls back to the type name. Each child is written as MovementEvent, the
            // name Decode looks for.
            if (elemName == null) {
                elemName = "MovementEventList";
            }
            buffer.EncodeStartElement(elemName);
            (((Asn1XmlXerEncoder)buffer)).IncrLevel();
            if (((elements.Length >= 1) && (elements.Length <= 16)) == false) {
                throw new Asn1ConsVioException("elements.Length", elements.Length);
            }
            for (int _count_ = 0; _count_ < elements.Length; _count_++) {
                ((Asn1XmlXerEncoder)buffer).Context.EventDispatcher.StartElement("elements[" + _count_ + "]", -1);
                elements[_count_].Encode(buffer, "MovementEvent");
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
                // Elements print at the caller's level under names such as "list [0]" and "list
                // [1]". No header line is written for the list itself, and a null array prints
                // nothing.
                for (int _count_ = 0; _count_ < elements.Length; _count_++) {
                    String _varNameTmp_ = _varName + " [" + _count_ + "]";
                    elements[_count_].Print(_out, _varNameTmp_, _level);
                }
            }
        } 
    }
}
