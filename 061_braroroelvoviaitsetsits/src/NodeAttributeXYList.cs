/*
 * Holds a SEQUENCE OF NodeAttributeXY enumerated values and converts it to and from BER, JSON, PER
 * and XML (XER) forms, with each method reading or writing the public elements array. Every
 * decoder builds a new array from its input and replaces elements. Every encoder reads elements
 * and each of its items directly, so the array and all of its slots must be set first. The BER,
 * JSON and XML methods check the size rule of 1 to 8 items themselves, while the PER methods give
 * it to the buffer as a size constraint. Each item decode or encode sits between StartElement and
 * EndElement calls on the context's event dispatcher.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;


namespace braroro.elvovia.its.etsi.ts {
    public class NodeAttributeXYList : Asn1SeqOf, Asn1XerDecodeMethod {
        /// <summary>
        /// Null after the parameterless constructor; decoders assign a fresh array here rather than
        /// filling the existing one.
        /// </summary>
        public NodeAttributeXY[] elements;

        /// <summary>
        /// Runs once before the type is first used, passing two values from _DSRCValues to the base
        /// through _SetKey2 and _SetLicLocation.
        /// </summary>
        static NodeAttributeXYList() {
            _SetKey2(_DSRCValues._rtkey);
            _SetLicLocation(_DSRCValues._licLocation);
        }
    
        public string AsnTypeName {
            get {
                return "NodeAttributeXYList";
            }
        }
    
        /// <param name="obj">The reference object with which to compare.</param>
        ///<returns>true if this object is the same as the obj argument; false otherwise.</returns>
        public override bool Equals(object obj) {
            // Same reference means equal without comparing any items.
            if (this == obj) {
                return true;
            }
            if (!(obj is NodeAttributeXYList)) {
                return false;
            }
    
            NodeAttributeXY[] vv = ((NodeAttributeXYList)obj).elements;
    
            // These three checks make two null arrays equal and a null array unequal to a non-null
            // one.
            if (elements == null && vv != null) {
                return false;
            }
            if (elements != null && vv == null) {
                return false;
            }
            if (elements == null && vv == null) {
                return true;
            }
            if (elements.Length != vv.Length) {
                return false;
            }
            for (int i = 0; i < elements.Length; i++) {
                if (elements[i] == null && vv[i] != null) {
                    return false;
                }
                if (vv[i] == null && elements[i] != null) {
                    return false;
                }
                // After the two checks above, both slots are null or both are set, so Equals is
                // only called on a non-null item and two null slots count as a match.
                if (vv[i] != null || elements[i] != null) {
                    if (!elements[i].Equals ((Asn1Type)vv[i])) {
                        return false;
                    }
                }
            }
            return true;
        }
    
        /// <returns>a hash code value for the object</returns>
        public override int GetHashCode() {
            // Example: item hashes 2 then 5 give 31*1+2 = 33, then 31*33+5 = 1028.
            int result = 1;
            if (elements != null) {
                for (int i = 0; i < elements.Length; i++) {
                    // Null slots are skipped without changing result; lists that Equals accepts
                    // have nulls in the same places, so they still hash alike.
                    if (elements[i] != null) {
                        result = 31 * result + elements[i].GetHashCode ();
                    }
                }
            }
            return result;
        }
    
        public override Asn1Type[] GetElementValues() {
            // Array covariance returns the field's own array, not a copy; storing a different
            // Asn1Type subtype into it throws ArrayTypeMismatchException.
            Asn1Type[] result = elements;
            return result;
        }
    
        public NodeAttributeXYList() {
            this.elements = null;
        }
        
        /// <summary>
        /// Every slot starts null, and the encoders call Encode on each slot, so all of them must
        /// be assigned before encoding.
        /// </summary>
        public NodeAttributeXYList(int numRecords) {
            this.elements = new NodeAttributeXY[numRecords];
        }
        
        public NodeAttributeXYList(NodeAttributeXY[] elements) {
            this.elements = elements;
        }
        
        /// <summary>
        /// Throws NullReferenceException while elements is null, as it is after the parameterless
        /// constructor.
        /// </summary>
        public int getLength() {
            return elements.Length;
        }
    
        /// <summary>
        /// Decode method for BER/DER uses internally.
        /// </summary>
        ///  @public 
        ///  @param {Asn1BerDecodeBuffer} buffer - input buffer Asn1BerDecodeBuffer
        ///  @param {boolean} explicitTagging - flag which indicates if there is an explicit tag
        ///  @param {int} implicitLength - decoded length (implicitly)
        public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            // With explicit tagging the SEQUENCE tag is matched here and its length used;
            // otherwise the caller has already read the tag and passes the length in.
            int total_read = explicitTagging? MatchTag(buffer, Asn1Tag.SEQUENCE): implicitLength;
        
            // The item count is unknown until the content runs out, so items are gathered in a
            // growable list first.
            ArrayList v = new ArrayList();
        
            {
                // Limits reading to total_read bytes, so Expired becomes true at the end of this
                // sequence's content and not the end of the whole buffer.
                Asn1BerDecodeContext subBuffer = new Asn1BerDecodeContext(buffer, total_read);
        
                while (! subBuffer.Expired()) {
            buffer.Context.EventDispatcher.StartElement ("elements", v.Count);
            NodeAttributeXY val;
            {
                    // Each item is read as an enumerated value under NodeAttributeXY._TAG, and
                    // ValueOf turns the number into an item.
                    int enumValue = buffer.DecodeEnumValue (NodeAttributeXY._TAG, true, 0)
            ;
                    val = NodeAttributeXY.ValueOf (enumValue);
            }
            buffer.Context.EventDispatcher.EndElement ("elements", v.Count);
                    v.Add(val);
                }
            }
            elements = new NodeAttributeXY[v.Count];
            Asn1Util.ToArray(v, elements); 
            // The size check runs only after all content is read, so a 9-item list is fully
            // consumed before the exception is thrown.
            if (elements.Length < 1 || elements.Length > 8) {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
            // A length of -9999 marks indefinite length, so the closing end-of-contents tag still
            // has to be consumed.
            if(explicitTagging && total_read == -9999) {
                MatchTag(buffer, Asn1Tag.EOC);
            }
        }
        
        /// <summary>
        /// Encode method for BER/DER uses internally.
        /// </summary>
        /// 
        /// @param {Asn1BerEncodeBuffer} buffer - buffer    Asn1BerEncodeBuffer 
        /// @param {boolean} explicitTagging - flag which indicates if there is an explicit tag  
        /// @return {int} length of written data
        ///
        public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
        
            int total_length = 0;
            int sublen;
            // The check comes before anything is written, so an out-of-range list leaves the
            // buffer untouched.
            if (elements.Length < 1 || elements.Length > 8) {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
            // The tag and length are added after the content, which shows the buffer is filled
            // back to front, so items are written last to first to come out in order.
            for (int i = elements.Length - 1; i >= 0; i--) {
                    buffer.Context.EventDispatcher.StartElement("elements" + "[" + i + "]", -1);
                        sublen = elements[i].Encode(buffer, true);
                        total_length += sublen;
                        buffer.Context.EventDispatcher.EndElement("elements" + "[" + i + "]", -1);
            }
        
            if (explicitTagging) {
                // Only now is the content length known, and it is added to the returned total
                // along with the tag bytes.
                total_length += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, total_length);
            }
        
            return total_length;
        }
    
        public override void Decode(Asn1JsonDecodeBuffer buffer) {
          bool firstTime=true;
          List<NodeAttributeXY> v = new List<NodeAttributeXY>();
          // Expects a JSON array of strings, such as ["a","b"], with one string per item.
          buffer.ReadCharacter('[');  // move past the open bracket
          if (buffer.NextCharacterIsNot(']')) {
            
            while (true) {
              if (firstTime)
                firstTime = false;
              else
                buffer.ReadCharacter(',');
            NodeAttributeXY Val;
            {
              String strVal = buffer.ReadString ();
              // ParseJSONValue maps the string to a number, and ValueOf maps that number to an
              // item.
              Val = NodeAttributeXY.ValueOf(NodeAttributeXY.ParseJSONValue(strVal)
                );
            }

            v.Add(Val);

                // A missing comma after an item ends the loop, and the closing bracket is then
                // required.
                if (!buffer.NextCharacterIs(','))
                  break;
            } // while
          }
          buffer.ReadCharacter(']');  // move past the close bracket
          elements = new NodeAttributeXY[v.Count];
          v.CopyTo(elements);
          // An empty array "[]" gives zero items and fails here.
          if (elements.Length < 1 || elements.Length > 8) {
            throw new Asn1ConsVioException ("elements.Length", elements.Length);
          }
        }

        public override void Encode(Asn1JsonOutputStream outstream) {
          if (elements.Length < 1 || elements.Length > 8) {
            throw new Asn1ConsVioException ("elements.Length", elements.Length);
          }
          outstream.Write('[');
          outstream.IncrLevel();
          outstream.Indent();
          // A comma and a new indent come before every item except the first.
          for (int i = 0; i < elements.Length; i++) {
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
        public override void Decode(Asn1PerDecodeBuffer buffer) {
            // The 1..8 range must be set before DecodeLength so the count is read in its
            // constrained form.
            buffer.SetSizeConstraint (1, 8);
            int length = (int)buffer.DecodeLength();
            elements = new NodeAttributeXY[length];
            // The count is not checked again here; the buffer's size constraint bounds it.
            for (int elementsCtr = 0; elementsCtr < elements.Length; elementsCtr++) {
                buffer.Context.EventDispatcher.StartElement("elements", elementsCtr);
            {
                int enumValue = NodeAttributeXY.DecodeEnumValue(buffer);
                elements[elementsCtr] = NodeAttributeXY.ValueOf(enumValue);
            }
                buffer.Context.EventDispatcher.EndElement("elements", elementsCtr);
            }
        }
    
        public override void Encode(Asn1PerEncodeBuffer buffer) {
            // Must match the constraint set by the PER decoder, or the two sides read the count
            // differently.
            buffer.SetSizeConstraint (1, 8);
        
            int total_length = elements.Length;
            
            buffer.EncodeLength(total_length);
            
            for (int elementsCtr = 0; elementsCtr < elements.Length; elementsCtr++) {
                buffer.Context.EventDispatcher.StartElement("element", elementsCtr);
                    elements[elementsCtr].Encode(buffer);
                buffer.Context.EventDispatcher.EndElement("element",
                    elementsCtr);
            }
        }
        public void DecodeDocument(XmlReader reader) {
            // Moves to the first node so the root start tag can be checked before its content is
            // decoded.
            reader.Read();
            if (!reader.IsStartElement()) {
                throw new Asn1Exception("start tag expected");
            }
            Decode(reader, false);
        }
        
        public void Decode(XmlReader reader, bool asGroup) {
            // An empty root element holds no items, leaving elements an empty array; the size check
            // at the end then fails.
            if (!reader.IsEmptyElement) {
                reader.Read();
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType !=
                     XmlNodeType.EndElement) {
                    throw new XmlException("tag expected");
                }
            
                ArrayList v = new ArrayList();
            
                // In this form each item is a child element whose name is the enumerated value,
                // such as an empty child element named after the value.
                while (reader.NodeType == XmlNodeType.Element) {
                    String elemName = reader.LocalName;
                    NodeAttributeXY val;
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        reader.MoveToContent();
                        if (reader.NodeType != XmlNodeType.Element && reader.NodeType
                             != XmlNodeType.EndElement) {
                            throw new XmlException("tag expected");
                        }
                        // An item element may hold only whitespace; any child element is rejected.
                        if (reader.NodeType != XmlNodeType.EndElement) {
                            throw new Asn1Exception("non-empty element content");
                        }
                    }
                    reader.Read();
                
                    // The element name, not its content, is parsed into the value.
                    val = NodeAttributeXY.ValueOf(NodeAttributeXY.ParseValue(elemName));
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element && reader.NodeType !=
                         XmlNodeType.EndElement) {
                        throw new XmlException("tag expected");
                    }
                    v.Add(val);
                }
                elements = new NodeAttributeXY[v.Count];
                v.CopyTo(elements);
            
                if (reader.NodeType == XmlNodeType.Element) {
                    throw new Asn1XmlUnexpElemExc(reader.LocalName);
                }
                // Consumes the list's closing tag so the reader is left after this element.
                reader.Read();
            }
            else {
                elements = new NodeAttributeXY[0];
                reader.Read();
            }
            if (elements.Length < 1 || elements.Length > 8) {
                throw new Asn1ConsVioException ("elements.Length", elements.Length);
            }
        }
        
        public override void Encode(Asn1XerEncoder buffer, string elemName) {
            // A null name falls back to the type name.
            if (elemName == null) elemName = "NodeAttributeXYList";
            buffer.EncodeStartElement(elemName);
            {
                ((Asn1XmlXerEncoder)buffer).IncrLevel();
                // The check runs after the start tag is written, so a failing list leaves that tag
                // in the output.
                if (elements.Length < 1 || elements.Length > 8) {
                    throw new Asn1ConsVioException ("elements.Length", elements.Length);
                }
                for (int i = 0; i < elements.Length; i++) {
                    buffer.Context.EventDispatcher.StartElement("elements" + "[" + i + "]", -1);
                    // Each item is passed an empty element name.
                    elements[i].Encode(buffer, "");
                    buffer.Context.EventDispatcher.EndElement("elements" + "[" + i + "]", -1);
                }
                ((Asn1XmlXerEncoder)buffer).DecrLevel();
            }
            buffer.EncodeEndElement(elemName);
        }

        public override void Print(System.IO.TextWriter _out, string _varName, int _level) {
            // A null array prints nothing, and each item is printed at the same level under the
            // name "var [i]".
            if (this.elements!=null)
            for (int elementsCtr = 0; elementsCtr < this.elements.Length; elementsCtr++)
            {
                string _varName1 = _varName+" ["+elementsCtr+"]";
                this.elements[elementsCtr].Print(_out, _varName1, _level);
            }
        }
    }
}
