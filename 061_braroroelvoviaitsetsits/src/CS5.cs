namespace braroro.elvovia.its.etsi.ts {

using System;
using Com.Garlabex.Asn1.Runtime;

/// <summary>
/// CS5
/// </summary>
public class CS5 : Asn1Seq, Asn1XerDecodeMethod {
    public Asn1VisibleString vin;
    public Asn1BitString fill;



    /// <summary>
    ///  ASN.1 Type name get method.
    /// </summary>
    public string AsnTypeName {
        get { return "CS5"; }
    }

    static CS5 () {
        // initialize type with its runtime key and license file location
        Asn1Type._SetKey2(_AVIAEINumberingAndDataStructuresValues._rtkey);
        Asn1Type._SetLicLocation(_AVIAEINumberingAndDataStructuresValues._licLocation);
    }



    /// <summary>
    /// Method to initialize this Asn1Type.
    /// </summary>
    public CS5 () {
        Init();
    }

    /// <summary>
    /// Method to initialize this CS5 with the specified values.
    ///
    /// </summary>
    /// <param name="vin_">
    /// Struct member.
    /// </param>
    /// 
    /// <param name="fill_">
    /// Struct member.
    /// </param>
    public CS5 (Asn1VisibleString vin_, Asn1BitString fill_) {
        vin = vin_;
        fill = fill_;
    }

    public CS5 (string vin_, Asn1BitString fill_) {
        vin = new Asn1VisibleString ( vin_ );
        fill = fill_;
    }



    public void Init () {
        vin = null;
        fill = null;
    }



    /// <summary>
    /// Method to check equality of this Asn1Type with the specified object.
    /// 
    /// <p>Two structs are equal if the values of their corresponding 
    /// members are equal.</p>
    /// </summary>
    /// 
    /// <param name="obj">
    /// object with which this Asn1Type is to be compared.
    /// </param>
    /// 
    /// <returns>
    /// <code>true</code>, if this Asn1Type is equal to the other object.
    /// <p><code>false</code>, otherwise.
    /// </returns>
    public override bool Equals (Object obj) {
        if (this == obj) return true;
        // Equality requires the other object to be a CS5, or a type derived from it; after that,
        // members are compared in turn, with null equal only to null.
        if (!(obj is CS5)) return false;
        CS5 other = (CS5)obj;
        
        if (vin == null) { if (other.vin != null) return false; }
        else if (!vin.Equals(other.vin))
            return false;
        if (fill == null) { if (other.fill != null) return false; }
        else if (!fill.Equals(other.fill))
            return false;
        return true;
    }

    /// <summary>
    /// Method to obtain the hashcode for this Asn1Type.
    ///
    /// </summary>
    /// 
    /// <returns>
    /// Hash code for this Asn1Type.
    /// </returns>
    public override int GetHashCode () {
        // The hash combines the members with factor 31, leaving null members out so that it
        // matches Equals, which treats two nulls as equal.
        int hash = 1;
        
        if (vin != null)
            hash = 31 * hash + vin.GetHashCode();
        if (fill != null)
            hash = 31 * hash + fill.GetHashCode();
        return hash;
    }

    /// <summary>
    /// Method to get the number of elements in this Asn1SeqType.
    ///
    /// </summary>
    /// 
    /// <returns>
    /// Number of elements in this sequence or set.
    /// </returns>
    public override int GetElementCount () {
        return 2;
    }

    /// <summary>
    /// Method to get the value of the constituent element at 
    /// the specified index.
    /// </summary>
    /// 
    /// <param name="index">
    /// Element index.
    /// </param>
    public override Object GetElementValue (int index) {
        // Indexes follow encoding order, 0 for vin and 1 for fill; any other index returns null.
        switch ( index ) {
        case 0: return vin;
        case 1: return fill;
        default: return null;
        }
    }

    /// <summary>
    /// Method to get the name of the element at the specified index.
    /// </summary>
    /// 
    /// <param name="index">
    /// Element index.
    /// </param>
    public override String GetElementName (int index) {
        switch ( index ) {
        case 0: return "vin";
        case 1: return "fill";
        default: return null;
        }
    }



    /// <summary>
    /// <b>[Decode method for internal use]</b> 
    /// <p>
    /// Method to decode this Asn1Type from the specified ASN.1 encode 
    /// buffer in Basic Encoding Rules (BER).  
    ///
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Buffer containing encoded input stream.
    /// </param>
    /// 
    /// <param name="explicitTagging">
    /// Explicit tagging flag to specify if decoder should check for 
    /// an identification tag.
    /// </param>
    /// 
    /// <param name="implicitLength">
    /// Length of implicitly tagged value from identification tag - 
    /// for internal use.
    /// </param>
    /// 
    /// <exception cref="Asn1Exception">
    /// If identification tag is invalid or if an error is encountered 
    /// when decoding.
    /// </exception>
    /// 
    /// <exception cref="System.IO.IOException">
    /// If the buffer content cannot be read from the I/O stream.
    /// </exception>
    public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {

        // BER decode accepts the sequence with its own tag or, when the caller has already
        // consumed an implicit tag, takes the length from implicitLength instead.
        int total = (explicitTagging) ?
            MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
        // Fields are reset to null before decoding so a failed decode never leaves values from an
        // earlier use of this object.
        Init();

        Asn1BerDecodeContext context =
            new Asn1BerDecodeContext (buffer, total);

        IntHolder len = new IntHolder();
        // vin must come first with context tag [0]; a missing or out-of-order element raises a
        // missing-required error rather than being skipped.
        if (context.MatchElemTag(Asn1Tag.CNTX, 0, 0, len, true)) {
            int endIndex = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("vin", -1);
            vin = new Asn1VisibleString();
            vin.Decode (buffer, false, len.mValue);
            buffer.Context.EventDispatcher.EndElement("vin", -1);
            // The bytes consumed must equal the declared element length, except when the length is
            // indefinite; this catches a value that ends before or after its tag says.
            if ((buffer.ByteCount - endIndex != len.mValue) && (len.mValue != Asn1BerDecodeBuffer.Asn1IndefiniteLength))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException (buffer);
        }


        // fill must follow vin with context tag [1]; both elements are required in this order.
        if (context.MatchElemTag(Asn1Tag.CNTX, 0, 1, len, true)) {
            int endIndex = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("fill", -1);
            fill = new Asn1BitString();
            fill.Decode (buffer, false, len.mValue);
            // fill is fixed at exactly nine bits, so a bit string of 8 or 10 bits is rejected here
            // even when the BER framing itself is valid.
            if (fill.Length != 9) throw new Asn1ConsVioException("fill.Length", fill.Length);
            buffer.Context.EventDispatcher.EndElement("fill", -1);
            if ((buffer.ByteCount - endIndex != len.mValue) && (len.mValue != Asn1BerDecodeBuffer.Asn1IndefiniteLength))
                throw new Asn1InvalidLengthException();
        } else {
            throw new Asn1MissingRequiredException (buffer);
        }

        // An indefinite-length outer sequence ends with an end-of-contents marker, which must be
        // consumed only when this decoder matched the outer tag itself.
        if (explicitTagging && total == Asn1BerDecodeBuffer.Asn1IndefiniteLength) {
            MatchTag(buffer, Asn1Tag.EOC);
        }
    }


    /// <summary>
    /// <b>[Encode method for internal use]</b> 
    /// <p>
    /// Method to encode this Asn1Type into the specified ASN.1 encode 
    /// buffer in Basic Encoding Rules (BER).   
    ///
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Buffer in which encoded output stream is stored.
    /// </param>
    /// 
    /// <param name="explicitTagging">
    /// Explicit tagging flag to specify if an identification tag should 
    /// be encoded.
    /// </param>
    /// 
    /// <returns>
    /// Length of encoded data.
    /// </returns>
    /// 
    /// <exception cref="Asn1Exception">
    /// If an error is encountered when encoding.
    /// </exception>
    /// 
    /// <exception cref="System.IO.IOException">
    /// If the encoded output cannot be written to the I/O stream.
    /// </exception>
    public override int Encode(Asn1BerEncodeBuffer buffer,
                                bool explicitTagging) {
        
        // BER encoding writes into the buffer back to front, so fill is encoded before vin in
        // order for vin to appear first in the output.
        int totalLen = 0;
    
        buffer.Context.EventDispatcher.StartElement("fill", -1);
        // The nine-bit size is checked before any bytes are written; a fill of the wrong length
        // throws, and a null fill or vin fails on the member call.
        if (fill.Length != 9) throw new Asn1ConsVioException("fill.Length", fill.Length);
        int len = fill.Encode(buffer, false);

        // The element tag and length go in after the content because the buffer grows backwards;
        // len is the content size just written.
        totalLen += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0, 1, len);
        totalLen += len;
        buffer.Context.EventDispatcher.EndElement("fill", -1);
        buffer.Context.EventDispatcher.StartElement("vin", -1);
        len = vin.Encode(buffer, false);

        totalLen += buffer.EncodeTagAndLength(Asn1Tag.CNTX, 0, 0, len);
        totalLen += len;
        buffer.Context.EventDispatcher.EndElement("vin", -1);

        if (explicitTagging) {
            // totalLen already covers both tagged elements, so the sequence header wraps exactly
            // that many bytes.
            totalLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totalLen);
        }
        return totalLen;
    }

    /// <summary>
    /// <b>[Decode method for internal use]</b> 
    /// <p>
    /// Method to decode this Asn1Type from the specified ASN.1 encode 
    /// buffer in Json Encoding Rules (JER).  
    ///
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Buffer containing encoded input stream.
    /// </param>
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        Init();

        // elemSeen tracks which members have appeared, since JSON members may come in any order
        // but each may appear only once.
        int NUM_ELEMS_SEEN = 2 ;
        bool[] elemSeen = new bool[NUM_ELEMS_SEEN];

      
        buffer.ReadCharacter ('{');

        // An empty object "{}" skips the loop and is then rejected by the required-field checks
        // below.
        if (buffer.NextCharacterIsNot('}')) {
	
        for (;;) {
            string elemName = buffer.ReadString();
            buffer.ReadCharacter(':');
            if (elemName.Equals ("vin")) {
                if (elemSeen[0]) {
                    throw new Asn1SetDuplicateException ( "vin");
                }
                elemSeen[0] = true;
                vin = new Asn1VisibleString();
                vin.Decode(buffer);
            }
            else if (elemName.Equals ("fill")) {
                if (elemSeen[1]) {
                    throw new Asn1SetDuplicateException ( "fill");
                }
                elemSeen[1] = true;
                fill = new Asn1BitString();
                // fill is read as a bit string with a size of 9, and its length is checked again
                // afterwards.
                fill.DecodeString(buffer, 9);
                if (fill.Length != 9) throw new Asn1ConsVioException("fill.Length", fill.Length);
            }
            else {
                // Unknown member names are an error rather than being ignored.
                throw new Asn1Exception ("unexpected elem: " + elemName);
            }
            
            if (! buffer.NextCharacterIs (',')) break;
            buffer.ReadCharacter (',');
        }

        }

        buffer.ReadCharacter('}');

        // Both members are required; a JSON object that omits either one fails only after the
        // closing brace has been read.
        if (vin == null) {
            throw new Asn1MissingRequiredException ("vin");
        }
        if (fill == null) {
            throw new Asn1MissingRequiredException ("fill");
        }
    }

    /// <summary>
    /// <b>[Encode method for internal use]</b> 
    /// <p>
    /// Method to encode this Asn1Type into the specified ASN.1 encode 
    /// buffer in Json Encoding Rules (JER).   
    ///
    /// </summary>
    /// 
    /// <param name="outstream">
    /// Stream in which encoded output is stored.
    /// </param>
    public override void Encode(Asn1JsonOutputStream outstream)  {
            outstream.Write ('{');
            outstream.IncrLevel();
            outstream.Indent();

            // Required fields are checked as they are written, so a null fill throws after the vin
            // part has already gone to the stream.
            if (vin == null) {
                throw new Asn1MissingRequiredException("vin");
            }
            outstream.Write ('"');
            outstream.Write("vin");
            outstream.Write("\":");
            vin.Encode(outstream);
            

            if (fill == null) {
                throw new Asn1MissingRequiredException("fill");
            }
            // A comma separates members; it is written before fill because vin is always written
            // first.
            outstream.Write (',');
            outstream.Indent();
            outstream.Write ('"');
            outstream.Write("fill");
            outstream.Write("\":");
            if (fill.Length != 9) throw new Asn1ConsVioException("fill.Length", fill.Length);
            fill.EncodeAsString(outstream);

            outstream.DecrLevel();
            outstream.Indent();
            outstream.Write ('}');
        
    }

    /// <summary>
    /// <b>[Decode method for internal use]</b> 
    /// <p>
    /// Method to decode this Asn1Type from the specified ASN.1 encode 
    /// buffer in Packed Encoding Rules (PER).  
    ///
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Buffer containing encoded input stream.
    /// </param>
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // PER carries no tags or presence bits for these required members, so they are read
        // strictly in order, vin then fill.
        Init();
        
        buffer.Context.EventDispatcher.StartElement("vin", -1);
        vin = new Asn1VisibleString();
        vin.Decode (buffer, (Asn1CharSet)null);
        buffer.Context.EventDispatcher.EndElement("vin", -1);
        buffer.Context.EventDispatcher.StartElement("fill", -1);
        fill = new Asn1BitString();
        // The 9L, 9L bounds make fill a fixed-size bit string, so PER encodes exactly nine bits
        // with no length prefix.
        fill.Decode (buffer, 9L, 9L);
        buffer.Context.EventDispatcher.EndElement("fill", -1);
    }

    /// <summary>
    /// <b>[Encode method for internal use]</b> 
    /// <p>
    /// Method to encode this Asn1Type into the specified ASN.1 encode 
    /// buffer in Packed Encoding Rules (PER).   
    ///
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Buffer in which encoded output stream is stored.
    /// </param>
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        // Encoding must match the decoder above: vin, then exactly nine bits of fill, with null
        // members rejected.
        if (vin != null) {
            buffer.Context.EventDispatcher.StartElement("vin", -1);
            vin.Encode(buffer, (Asn1CharSet)null);
            buffer.Context.EventDispatcher.EndElement("vin", -1);
        }
        else {
            
            throw new Asn1MissingRequiredException ("vin");
            
        }
        if (fill != null) {
            buffer.Context.EventDispatcher.StartElement("fill", -1);
            fill.Encode(buffer, 9L, 9L);
            buffer.Context.EventDispatcher.EndElement("fill", -1);
        }
        else {
            
            throw new Asn1MissingRequiredException ("fill");
            
        }
    }

    /// <summary>
    /// Method to decode this Asn1Type an XML document.
    /// </summary>
    public void DecodeDocument (System.Xml.XmlReader reader) {
        // Read past header if present
        reader.Read();
        // The first node after the header has to be an element start, otherwise the document holds
        // no CS5 value.
        if (! reader.IsStartElement()) {
            throw new Asn1Exception("start tag expected");			
        }
        Decode (reader, false);
    }

    /// <summary>
    /// Method to decode this Asn1Type from the specified XML file.
    ///
    /// </summary>
    /// 
    /// <param name="reader">
    /// Input XML stream from which encoded XML input is read.
    /// </param>
    /// 
    /// <param name="asGroup">
    /// If true, this method will not check for a starting element.
    /// Advanced option.
    /// </param>
    /// 
    /// <exception cref="System.Xml.XmlException">
    /// If an error occurs when decoding.
    /// </exception>
    public void Decode (System.Xml.XmlReader reader, bool asGroup)  {
        Init();

        // An empty <CS5/> element cannot hold the required vin, so it is reported as a missing
        // vin. With asGroup set, the members are read in place with no enclosing element.
        if (asGroup || ! reader.IsEmptyElement) {
          string elmName = null;
          if (! asGroup) {
            // This steps inside the enclosing element; after that only an element or the closing
            // tag is accepted.
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                throw (new System.Xml.XmlException("tag expected"));
            }
          }


          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
              elmName = reader.LocalName;
              // XER expects vin first, then fill; any other element name in either position is
              // reported as unexpected.
              if (elmName.Equals("vin")) {
                  vin = new Asn1VisibleString();
                  String str1 = reader.ReadElementContentAsString();
                  vin.DecodeXER(str1, null);
                  reader.MoveToContent();
              // After each member the reader must rest on the next element or on the closing tag;
              // text or other nodes between members are rejected.
              if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                  reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                      throw (new System.Xml.XmlException("tag expected"));
                  }
              }
              else {
                  throw(new Asn1XmlUnexpElemExc(elmName));
              }
          }
          else {
              // The reader reaching the closing tag before vin means the required vin is absent.
              throw(new Asn1MissingRequiredException("vin"));
          }

          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
              elmName = reader.LocalName;
              if (elmName.Equals("fill")) {
                  fill = new Asn1BitString();
                  String str2 = reader.ReadElementContentAsString();
                  fill.DecodeXER(str2, null);
                  // The nine-bit check is applied to fill in XML as well, after the text is
                  // parsed.
                  if (fill.Length != 9) throw new Asn1ConsVioException("fill.Length", fill.Length);
                  reader.MoveToContent();
              if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                  reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                      throw (new System.Xml.XmlException("tag expected"));
                  }
              }
              else {
                  throw(new Asn1XmlUnexpElemExc(elmName));
              }
          }
          else {
              throw(new Asn1MissingRequiredException("fill"));
          }
          

          if (! asGroup) {
            // Any element left after fill is an extra member; otherwise the reader moves past the
            // enclosing end tag.
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                throw (new Asn1XmlUnexpElemExc(reader.LocalName));
            }
            else {
                reader.Read();
            }
          }
        }
        else {
            throw (new Asn1MissingRequiredException("vin"));
        }
    }

    /// <summary>
    /// <b>[Encode method for internal use]</b> 
    /// <p>
    /// Method to encode this Asn1Type into the specified ASN.1 encode 
    /// buffer in XML Encoding Rules (XER).   
    ///
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Buffer in which encoded output stream is stored.
    /// </param>
    /// 
    /// <param name="elemName">
    /// XML element tag.
    /// </param>
    public override void Encode(Asn1XerEncoder buffer,
                                String elemName) {
        // With no element name given, the type name CS5 is used as the outer tag.
        if (elemName == null) {
          elemName = "CS5";
        }
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();

        buffer.Context.EventDispatcher.StartElement("vin", -1);
        vin.Encode(buffer, "vin");
        buffer.Context.EventDispatcher.EndElement("vin", -1);
        buffer.Context.EventDispatcher.StartElement("fill", -1);
        // As with the other encoders, a fill whose length is not nine bits throws before anything
        // is written for fill, though vin has already been written.
        if (fill.Length != 9) throw new Asn1ConsVioException("fill.Length", fill.Length);

        fill.Encode(buffer, "fill");
        buffer.Context.EventDispatcher.EndElement("fill", -1);
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    }

    /// <summary>
    /// Method to print this Asn1SeqType.
    ///
    /// </summary>
    /// 
    /// <param name="_out">
    /// Output stream used for printing.
    /// </param>
    /// 
    /// <param name="_varName">
    /// Name used for the type.
    /// </param>
    /// 
    /// <param name="_level">
    /// Indention level.
    /// </param>
    public override void Print (System.IO.TextWriter _out,
                                String _varName,
                                int    _level) {
        // Print, unlike the encoders, skips null members instead of throwing, so it can show a
        // partly filled value.
        Indent (_out, _level); _out.WriteLine (_varName + " {");
        
        if (vin != null) {
            vin.Print(_out, "vin", _level + 1);
        }
        if (fill != null) {
            fill.Print(_out, "fill", _level + 1);
        }
        Indent (_out, _level); _out.WriteLine
            ("}");
    }

}
}
