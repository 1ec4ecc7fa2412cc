/*
 * Holds an ASN.1 SEQUENCE of two integers, syr and eyr, and converts it between this object form
 * and BER, JSON, PER and XML encodings, plus a printed text form. Every decoder first calls Init
 * so that both fields start as null. The BER, PER and XML decoders then fill the fields in the
 * fixed order syr then eyr, while the JSON decoder accepts either order. The encoders read the
 * fields as they are; the JSON and PER encoders throw a missing-required exception for a null
 * field. In PER, each value is preceded by one flag bit saying whether it lies in 2000..2127, and
 * both sides pick the value's form from that bit.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

using System.Xml;
using System.IO;

namespace braroro.elvovia.its.etsi.ts {
    /// <summary>
    /// GetElementCount, GetElementValue and GetElementName expose the two public fields by
    /// position: index 0 is syr and index 1 is eyr.
    /// </summary>
    public class DTM_year : Asn1Seq, Asn1XerDecodeMethod {
        /// <summary>
        /// Tagged [0] in BER. In PER it is sent after a flag bit and packed against the range
        /// 2000..2127 when it fits.
        /// </summary>
        public Asn1Integer syr;
        /// <summary>
        /// Tagged [1] in BER and handled the same way as syr in every other encoding.
        /// </summary>
        public Asn1Integer eyr;

        public string AsnTypeName {
            get {
                return "SEQUENCE";
            }
        }

        /// <summary>
        /// Runs once before the type is first used and passes the _IVIValues entries to Asn1Type.
        /// </summary>
        static DTM_year ()
        {
            Asn1Type._SetKey2 (_IVIValues._rtkey);
            Asn1Type._SetLicLocation (_IVIValues._licLocation);
        }

        /// <summary>
        /// Leaves both fields null, so the JSON and PER encoders throw until syr and eyr are set.
        /// </summary>
        public DTM_year ()
        {
            
            Init ();
        }

        public DTM_year (Asn1Integer syr_, Asn1Integer eyr_)
        {
            syr = syr_;
            eyr = eyr_;
        }

        /// <summary>
        /// Wraps plain longs without any range check. For example, new DTM_year(2020, 2025) gives
        /// syr 2020 and eyr 2025, and the PER encoder later decides whether each value fits
        /// 2000..2127.
        /// </summary>
        public DTM_year (long syr_, long eyr_)
        {
            syr = new Asn1Integer (syr_);
            eyr = new Asn1Integer (eyr_);
        }

        /// <summary>
        /// Decoders call this first, so a reused object keeps nothing from an earlier decode and
        /// their null checks only see what was actually read.
        /// </summary>
        public void Init ()
        {
            syr = null;
            eyr = null;
        }

#pragma warning disable 693

        /// <summary>
        /// Two instances are equal when each field matches pairwise, with two nulls counting as a
        /// match. Any object that passes the is-check can compare equal, subclasses included.
        /// </summary>
        public override bool Equals (object obj) 
        {
          if (this==obj) return true;
          if (!(obj is DTM_year)) return false;

          DTM_year lObj = (DTM_year)obj;
          if (this.syr == null){ if (lObj.syr != null) return false;} 
          else if (!this.syr.Equals ((Asn1Type)lObj.syr)) return false;

          if (this.eyr == null){ if (lObj.eyr != null) return false;} 
          else if (!this.eyr.Equals ((Asn1Type)lObj.eyr)) return false;

          return true;
        }
#pragma warning restore 693

#pragma warning disable 693

        /// <summary>
        /// Starts at 1 and folds in each non-null field with factor 31. With field hashes h1 and h2
        /// the result is 31*(31+h1)+h2, which is 961+31*h1+h2. A null field is skipped rather than
        /// hashed as zero.
        /// </summary>
        public override int GetHashCode () 
        {
          int result = 1;
          
          if (this.syr != null)     result = 31 * result + this.syr.GetHashCode();
          if (this.eyr != null)     result = 31 * result + this.eyr.GetHashCode();
          
          return result;
        }
#pragma warning restore 693


        public override int GetElementCount ()
        {
            return 2;
        }

        /// <summary>
        /// Any index other than 0 or 1 returns null instead of throwing.
        /// </summary>
        public override object GetElementValue (int index)
        {
            switch (index) {
                case 0: return syr;
                case 1: return eyr;
                default: return null;
            }
        }

        public override string GetElementName (int index)
        {
            switch (index) {
                case 0: return "syr";
                case 1: return "eyr";
                default: return null;
            }
        }


        /// <summary>
        /// Reads context-specific tags [0] then [1] (class byte 0x80). Both elements are required,
        /// and each must consume exactly the number of bytes its length announced.
        /// </summary>
        public override void Decode (Asn1BerDecodeBuffer buffer,
                                       bool               explicitTagging,
                                       int                     implicitLength)
        {
          
          // With explicit tagging, the outer SEQUENCE tag and length are matched here. Otherwise
          // the caller has already consumed the tag and passes the length in.
          int implLenForCheck = explicitTagging ? 
            Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength; 

          Init ();

          //------------- 
          // decoding sequence inner elems
          Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, implLenForCheck);
          
          
          // One holder serves both elements, and MatchElemTag writes the matched element's length
          // into it.
          IntHolder lenVal = new IntHolder ();

          // A missing or differently tagged first element throws, because syr is required and must
          // come first.
          if (context.MatchElemTag(0x80, 0, 0, lenVal, true)) 
          {

            // Records the byte count before decoding so the check below can compare bytes consumed
            // with the announced length. For example, an announced length of 2 with 3 bytes read
            // throws.
            int byteCount1 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("syr", -1);
            

            syr = new Asn1Integer ();
            
            syr.Decode((Asn1BerDecodeBuffer)buffer, false, lenVal.mValue);
            
            buffer.Context.EventDispatcher.EndElement("syr", -1);
            
            // The check is skipped when lenVal is -9999. For any other length, a mismatch means
            // the content and its header disagree.
            if ((buffer.ByteCount - byteCount1) != lenVal.mValue && lenVal.mValue != -9999) {
                throw new Asn1InvalidLengthException();
            }
            

          }
          else 
          {
            throw new Asn1MissingRequiredException(buffer);
          }
          

          // eyr must follow syr as tag [1]. Because syr is demanded first, the elements cannot
          // arrive in swapped order.
          if (context.MatchElemTag(0x80, 0, 1, lenVal, true)) 
          {

            int byteCount1 = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement("eyr", -1);
            

            eyr = new Asn1Integer ();
            
            eyr.Decode((Asn1BerDecodeBuffer)buffer, false, lenVal.mValue);
            
            buffer.Context.EventDispatcher.EndElement("eyr", -1);
            
            if ((buffer.ByteCount - byteCount1) != lenVal.mValue && lenVal.mValue != -9999) {
                throw new Asn1InvalidLengthException();
            }
            
          }
          else 
          {
            throw new Asn1MissingRequiredException(buffer);
          }
          
          // When the outer length was -9999 under explicit tagging, the sequence ends with an
          // end-of-contents tag, which must be consumed here.
          if (explicitTagging && implLenForCheck == -9999)
            Asn1Type.MatchTag (buffer, Asn1Tag.EOC);

        }
        //end of 'Decode'
    

        public override int Encode (Asn1BerEncodeBuffer buffer,
                                         bool        explicitTagging) 
        {

          int totlen;
          // Running total of bytes written. It is returned so an enclosing encoder can write its
          // own length.
          int valueLength = 0;


          
          //---------- 
          // encoding sequence inner elems
          
          buffer.Context.EventDispatcher.StartElement ("eyr", -1);
          // eyr is written before syr, and each tag and length goes after its content, whose size
          // totlen supplies. This order is tied to how the buffer lays out bytes, and the decoder
          // expects syr before eyr.
          totlen = eyr.Encode ((Asn1BerEncodeBuffer)buffer, false);
          valueLength += (int)totlen;
          valueLength +=  buffer.EncodeTagAndLength (0x80, 0, 1, totlen);
          
          buffer.Context.EventDispatcher.EndElement ("eyr", -1);
          
          buffer.Context.EventDispatcher.StartElement ("syr", -1);
          totlen = syr.Encode ((Asn1BerEncodeBuffer)buffer, false);
          valueLength += (int)totlen;
          valueLength +=  buffer.EncodeTagAndLength (0x80, 0, 0, totlen);
          
          buffer.Context.EventDispatcher.EndElement ("syr", -1);
          
          
          // Example: if each integer has 2 content bytes, each element with its tag and length is
          // 4 bytes and valueLength is 8. The SEQUENCE tag and length then add 2 more, so 10 is
          // returned.
          if (explicitTagging) 
            valueLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, 
                                         valueLength);
    
          return valueLength;
        }
    


        /// <summary>
        /// Reads a JSON object whose keys may come in either order. Each key may appear only once,
        /// any other key throws, and both keys must be present after the closing brace.
        /// </summary>
        public override void Decode (Asn1JsonDecodeBuffer buffer)
        {
             
          Init ();
        
          // Records which keys were seen, so a repeated key throws instead of silently replacing
          // the first value.
          bool[] elemsPresence = new bool[2];
          buffer.ReadCharacter ('{');
          

          // An empty object {} skips the loop and then fails the required checks below.
          if (buffer.NextCharacterIsNot ('}')) {
          do {
          string tag = buffer.ReadString();
          
          buffer.ReadCharacter (':');
          if (tag.Equals("syr")) {
            if (elemsPresence[0])
              throw new Asn1SetDuplicateException("syr");
            elemsPresence[0] = true; 
            syr = new Asn1Integer ();
            
                syr.Decode((Asn1JsonDecodeBuffer)buffer);
            
            }
            else  if (tag.Equals("eyr")) {
            if (elemsPresence[1])
              throw new Asn1SetDuplicateException("eyr");
            elemsPresence[1] = true; 
            eyr = new Asn1Integer ();
            
                eyr.Decode((Asn1JsonDecodeBuffer)buffer);
            
            }
            else 
              throw new Asn1Exception("unexpected elem: " + tag);
            

            // A comma means another key must follow; anything else ends the member list.
            if (!buffer.NextCharacterIs (','))
              break;

            buffer.ReadCharacter (',');

          }while (true);
          }
          buffer.ReadCharacter ('}');
          
          // The required checks run after the closing brace, and syr is tested before eyr, so syr
          // is the one named when both are missing.
          if (syr == null) {
            throw new Asn1MissingRequiredException("syr");
          }
          
           
          
          if (eyr == null) {
            throw new Asn1MissingRequiredException("eyr");
          }
          
        }
        //end of 'Decode'
    


        public override void Encode (Asn1JsonOutputStream outstream)
        {

          // Writes {"syr":value,"eyr":value}, raising the indent level for the members and
          // lowering it before the closing brace.
          outstream.Write ('{');
          outstream.IncrLevel ();
          outstream.Indent ();
          

          if (syr == null)
            throw new Asn1MissingRequiredException("syr");
          
          outstream.Write ('"');
          outstream.Write("syr"); 
          outstream.Write("\":");
          
            syr.Encode((Asn1JsonOutputStream)outstream);
          
           
          
          if (eyr == null)
            throw new Asn1MissingRequiredException("eyr");
          
          // A comma and a fresh indent go only before the second member.
          outstream.Write (',');
          outstream.Indent ();
          outstream.Write ('"');
          outstream.Write("eyr"); 
          outstream.Write("\":");
          
            eyr.Encode((Asn1JsonOutputStream)outstream);
          
        
          outstream.DecrLevel ();
          outstream.Indent ();
          outstream.Write ('}');

        }
        //end of 'Encode'
      


        public override void Decode (Asn1PerDecodeBuffer buffer)
        {
            // There are no presence bits in PER because both fields are required; the fields are
            // read in order, syr then eyr.
            Init ();
            
            buffer.Context.EventDispatcher.StartElement("syr", -1);
            

            syr = new Asn1Integer ();
            
            // A 0 bit means the value was packed within 2000..2127, so 2010 travels as offset 10
            // in 7 bits. A 1 bit means an unconstrained integer follows.
            if (!buffer.DecodeBit("extbit")) {
            
                syr.Decode((Asn1PerDecodeBuffer)buffer, 2000, 2127);
                
            
  } else {
            
                syr.Decode((Asn1PerDecodeBuffer)buffer);
                
  } 

            
            buffer.Context.EventDispatcher.EndElement("syr", -1);
            
            
            buffer.Context.EventDispatcher.StartElement("eyr", -1);
            

            eyr = new Asn1Integer ();
            
            if (!buffer.DecodeBit("extbit_1")) {
            
                eyr.Decode((Asn1PerDecodeBuffer)buffer, 2000, 2127);
                
            
  } else {
            
                eyr.Decode((Asn1PerDecodeBuffer)buffer);
                
  } 

            
            buffer.Context.EventDispatcher.EndElement("eyr", -1);
            
        
        }
        //end of 'Decode'
    


        public override void Encode (Asn1PerEncodeBuffer buffer)
        {
            if (syr == null)
              throw new Asn1MissingRequiredException("syr");

            buffer.Context.EventDispatcher.StartElement("syr", -1);

            // The flag is set outside 2000..2127. For example, 1999 or 2128 set it and go out
            // unconstrained, while 2050 clears it and uses the range form the decoder will pick
            // from that bit.
            bool extbit = !(syr.mValue >= 2000 && syr.mValue <= 2127);
            buffer.EncodeBit(extbit, "extbit_1");

            if (extbit) {
                syr.Encode((Asn1PerEncodeBuffer)buffer);
            } else {
                syr.Encode((Asn1PerEncodeBuffer)buffer, 2000, 2127);
            }

            buffer.Context.EventDispatcher.EndElement("syr", -1);


            if (eyr == null)
              throw new Asn1MissingRequiredException("eyr");

            buffer.Context.EventDispatcher.StartElement("eyr", -1);

            // eyr gets its own range test, independent of syr, so one value can be packed while
            // the other is not.
            bool extbit_1 = !(eyr.mValue >= 2000 && eyr.mValue <= 2127);
            buffer.EncodeBit(extbit_1, "extbit_2");

            if (extbit_1) {
                eyr.Encode((Asn1PerEncodeBuffer)buffer);
            } else {
                eyr.Encode((Asn1PerEncodeBuffer)buffer, 2000, 2127);
            }

            buffer.Context.EventDispatcher.EndElement("eyr", -1);
        }
        //end of 'Encode'
    

        public void DecodeDocument (XmlReader reader)
        {   
            // IsStartElement skips declarations and whitespace, so only a missing root element
            // throws before decoding starts.
            reader.Read ();

            if (!reader.IsStartElement ()) {
                throw new Asn1Exception ("start tag expected");
            }
            Decode (reader, false);
        }
      

        //-------------------
        // 'Decode' overload
        // -------------------
        public void Decode (XmlReader reader,
                            bool      asGroup)
        {
          string tag;

          Init ();

          // Outside a group, an empty wrapper such as <x/> has no syr and throws. In a group, the
          // reader already sits on the first member.
          if (!(asGroup || !reader.IsEmptyElement)) {
            throw new Asn1MissingRequiredException ("syr");
            
          } else {


            // Outside a group, this steps from the wrapper's start tag to its first child,
            // skipping whitespace.
            if (!asGroup) {
              reader.Read ();
              reader.MoveToContent ();

              if (reader.NodeType != System.Xml.XmlNodeType.Element &&
                  reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                throw new XmlException ("tag expected");
              }
            }

            
          // syr must be the first child element. An end tag here means it is missing, and any
          // other element name is unexpected.
          if (reader.NodeType == XmlNodeType.Element) {
              tag = reader.LocalName;
        
          if (tag.Equals("syr")) {
          
            syr = new Asn1Integer ();
          
            
              // ReadElementContentAsString consumes the whole syr element and leaves the reader
              // after it, so MoveToContent lands on the next tag.
              String _val = reader.ReadElementContentAsString();
              syr.DecodeXER(_val, null);
            
            
            
            reader.MoveToContent ();

            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {

              throw new XmlException ("tag expected");
            }
          }
          else {
              throw new Asn1XmlUnexpElemExc(tag);
          }

        }
        else {
          throw new Asn1MissingRequiredException ("syr");
        }
      


          // eyr must come directly after syr and goes through the same checks.
          if (reader.NodeType == XmlNodeType.Element) {
              tag = reader.LocalName;
        
          if (tag.Equals("eyr")) {
          
            eyr = new Asn1Integer ();
          
            
              String _val = reader.ReadElementContentAsString();
              eyr.DecodeXER(_val, null);
            
            
            
            reader.MoveToContent ();

            if (reader.NodeType != XmlNodeType.Element &&
                reader.NodeType != XmlNodeType.EndElement) {

              throw new XmlException ("tag expected");
            }
          }
          else {
              throw new Asn1XmlUnexpElemExc(tag);
          }

        }
        else {
          throw new Asn1MissingRequiredException ("eyr");
        }
      


            // Outside a group, a third child element throws. Otherwise the wrapper's end tag is
            // consumed so the caller continues after it.
            if (!asGroup) {
              if (reader.NodeType == XmlNodeType.Element) {
                throw new Asn1XmlUnexpElemExc (reader.LocalName);
              }
              reader.Read ();
            }
          }
        }
        //end of 'Decode'



        public override void Encode (Asn1XerEncoder buffer,
                                     string elemName)
        {
            
          // When no name is given, the wrapping element is called SEQUENCE.
          if (elemName == null)
            elemName = "SEQUENCE";

          buffer.EncodeStartElement (elemName);
          buffer.IncrLevel();
          
          
          
          buffer.Context.EventDispatcher.StartElement("syr", -1);
          
          
          
          
            // Each field becomes a child element named after it, one indent level in. A buffer
            // that is not an Asn1XmlXerEncoder fails the cast.
            syr.Encode ((Asn1XmlXerEncoder)buffer, "syr");
          
            buffer.Context.EventDispatcher.EndElement("syr", -1);
          
          
          
          buffer.Context.EventDispatcher.StartElement("eyr", -1);
          
          
          
          
            eyr.Encode ((Asn1XmlXerEncoder)buffer, "eyr");
          
            buffer.Context.EventDispatcher.EndElement("eyr", -1);
           
        
          buffer.DecrLevel();
          buffer.EncodeEndElement (elemName);
        }
     

        /// <summary>
        /// Writes name { ... } with the fields one level deeper; null fields are left out rather
        /// than printed as empty.
        /// </summary>
        public override void Print(TextWriter _out, String _varName, int _level) 
        {
          Indent(_out, _level);
          _out.WriteLine(_varName + " {");
          
          if (syr != null)
            syr.Print (_out, "syr", _level+1);
          
          if (eyr != null)
            eyr.Print (_out, "eyr", _level+1);
          
    
          Indent (_out, _level);
          _out.WriteLine ("}");
        }
    

    }
    //end of 'Class DTM_year'
}
//end of 'Package Ivi'
