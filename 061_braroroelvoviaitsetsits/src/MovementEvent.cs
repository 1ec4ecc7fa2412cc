/*
 * Holds one DSRC MovementEvent record and converts it to and from BER, JSON, unaligned PER and
 * XML, and prints it as indented text. A record has a required eventState, optional timing, speeds
 * and regional members, and an extElem1 holder for extension components this type has no field
 * for. Every decoder starts with Init, so members absent from the input stay null. Each codec then
 * reads or writes the members in its own fixed order, delegating each present member to that
 * member type's matching Decode or Encode. Most codecs also report StartElement/EndElement events
 * for each member to the buffer's context dispatcher.
 */
namespace braroro.elvovia.its.etsi.ts {
   using System;
   using System.IO;
   using System.Xml;
   using Com.Garlabex.Asn1.Runtime;

   //
   // Declarations for Module: DSRC
   //

   //
   // Class for SEQUENCE: MovementEvent
   //

   public class MovementEvent : Asn1Seq, Asn1XerDecodeMethod {
      /// <summary>
      /// Runs once before the class is first used and passes two values from _DSRCValues to the
      /// base-class setters _SetKey2 and _SetLicLocation.
      /// </summary>
      static MovementEvent() {
         _SetKey2(_DSRCValues._rtkey); _SetLicLocation(_DSRCValues._licLocation); 
      }

      /// <summary>
      /// Leaves every member null, so eventState must be set before any encoder is called, or the
      /// encoders that check it throw Asn1MissingRequiredException.
      /// </summary>
      public MovementEvent() {
         Init();
      }

      /// <summary>
      /// Stores the given references without copying them; extElem1 keeps its default null, so a
      /// record built here has no extension components.
      /// </summary>
      public MovementEvent(MovementPhaseState eventState_,TimeChangeDetails timing_,AdvisorySpeedList speeds_,MovementEvent_regional regional_) {
         this.eventState = eventState_;
         this.timing = timing_;
         this.speeds = speeds_;
         this.regional = regional_;
      }

      /// <summary>
      /// Sets only the required member; timing, speeds and regional keep their default null, which
      /// every encoder treats as absent.
      /// </summary>
      public MovementEvent(MovementPhaseState eventState_) {
         this.eventState = eventState_;
      }

      /// <summary>
      /// Called at the start of every Decode so that a reused instance drops the members of a
      /// previously decoded value.
      /// </summary>
      public void Init() {
         eventState=null;
         timing=null;
         speeds=null;
         regional=null;
         extElem1=null;
      }

      /// <summary>
      /// Compares all five members, including extElem1; two members count as equal when both are
      /// null or when the left one's Equals accepts the right one.
      /// </summary>
      public override bool Equals(Object obj) {
         if(this == obj) return true;
         if(!(obj is MovementEvent)) return false;

         MovementEvent asn1Obj = (MovementEvent)obj;
         if(eventState == null) {
            if(asn1Obj.eventState != null)
               return false;
         }
         else if(!eventState.Equals(asn1Obj.eventState))
            return false;
         if(timing == null) {
            if(asn1Obj.timing != null)
               return false;
         }
         else if(!timing.Equals(asn1Obj.timing))
            return false;
         if(speeds == null) {
            if(asn1Obj.speeds != null)
               return false;
         }
         else if(!speeds.Equals(asn1Obj.speeds))
            return false;
         if(regional == null) {
            if(asn1Obj.regional != null)
               return false;
         }
         else if(!regional.Equals(asn1Obj.regional))
            return false;
         if(extElem1 == null) {
            if(asn1Obj.extElem1 != null)
               return false;
         }
         else if(!extElem1.Equals(asn1Obj.extElem1))
            return false;

         return true;
      }

      /// <summary>
      /// Starts at 1 and folds in each non-null member's hash as 31 * hash + memberHash; null
      /// members are skipped, not mixed in as zero. For example, eventState hashing to 5 and timing
      /// to 7, with the rest null, gives 31 + 5 = 36, then 31 * 36 + 7 = 1123.
      /// </summary>
      public override int GetHashCode() {
         int _hash = 1;
         if(eventState != null) _hash = 31 * _hash + eventState.GetHashCode();
         if(timing != null) _hash = 31 * _hash + timing.GetHashCode();
         if(speeds != null) _hash = 31 * _hash + speeds.GetHashCode();
         if(regional != null) _hash = 31 * _hash + regional.GetHashCode();
         if(extElem1 != null) _hash = 31 * _hash + extElem1.GetHashCode();
         return _hash;
      }

      /// <summary>
      /// Counts the four named members plus the extension holder; GetElementValue and
      /// GetElementName use the same index order, 0 through 4.
      /// </summary>
      public override int GetElementCount() {
         return 5;
      }
      
      public override Object GetElementValue(int index) {
         switch(index) {
            case 0: return eventState;
            case 1: return timing;
            case 2: return speeds;
            case 3: return regional;
            case 4: return extElem1;
         }
         // Any index outside 0 to 4 yields null rather than an exception.
         return null;
      }

      public override string GetElementName(int index) {
         switch(index) {
            case 0: return "eventState";
            case 1: return "timing";
            case 2: return "speeds";
            case 3: return "regional";
            // The extension holder has no member name, so index 4 returns null here while
            // GetElementValue still returns extElem1.
            case 4: return null;
         }
         return null;
      }

      public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
        int implicitLength)  {
         // Without explicit tagging the caller supplies the content length; with it, MatchTag
         // reads the SEQUENCE tag and the returned length replaces it.
         int bytesDecoded = implicitLength;
         if (explicitTagging) {bytesDecoded = MatchTag(buffer, Asn1Tag.SEQUENCE);}
         Init();  // set all optional members to null
         // The context bounds reading to this sequence's content, so seqContext.Expired later
         // shows whether any bytes are left for extensions.
         Asn1BerDecodeContext seqContext = new Asn1BerDecodeContext(buffer, bytesDecoded);

         IntHolder elemLen = new IntHolder();
         {
            // eventState must come first under context tag [0] in primitive form; if that tag does
            // not match, decoding stops with Asn1MissingRequiredException.
            if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 0, elemLen, true)) {
               int startCount = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("eventState", -1);
               int cdSubsHoldingVar = buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, 
elemLen.mValue);
               eventState = MovementPhaseState.ValueOf(cdSubsHoldingVar);
               buffer.Context.EventDispatcher.EndElement("eventState", -1);
               // Checks that the enumerated value used exactly the declared length; the check is
               // skipped for the -9999 length, which this code closes with an EOC tag instead.
               if ((buffer.ByteCount - startCount) != elemLen.mValue && elemLen.mValue != -9999) 
                  throw new Asn1InvalidLengthException();
            } else {
               throw new Asn1MissingRequiredException(buffer);
            }
         }
         {
            // Optional members are tried in tag order [1], [2], [3]; a member whose tag is not
            // next is left null and the next tag is tried.
            if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 1, elemLen, true)) {
               int startCount = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("timing", -1);
               timing = new TimeChangeDetails();
               timing.Decode(buffer, false, elemLen.mValue);
               buffer.Context.EventDispatcher.EndElement("timing", -1);
               if ((buffer.ByteCount - startCount) != elemLen.mValue && elemLen.mValue != -9999) 
                  throw new Asn1InvalidLengthException();
               // With the -9999 length the member's content ends with an EOC marker, which has to
               // be consumed here before the next tag can be matched.
               if (elemLen.mValue == -9999) {
                  MatchTag(buffer, Asn1Tag.EOC);
               }
            }
         }
         {
            if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 2, elemLen, true)) {
               int startCount = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("speeds", -1);
               speeds = new AdvisorySpeedList();
               speeds.Decode(buffer, false, elemLen.mValue);
               buffer.Context.EventDispatcher.EndElement("speeds", -1);
               if ((buffer.ByteCount - startCount) != elemLen.mValue && elemLen.mValue != -9999) 
                  throw new Asn1InvalidLengthException();
               if (elemLen.mValue == -9999) {
                  MatchTag(buffer, Asn1Tag.EOC);
               }
            }
         }
         {
            if (seqContext.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 3, elemLen, true)) {
               int startCount = buffer.ByteCount;
               buffer.Context.EventDispatcher.StartElement("regional", -1);
               regional = new MovementEvent_regional();
               regional.Decode(buffer, false, elemLen.mValue);
               buffer.Context.EventDispatcher.EndElement("regional", -1);
               if ((buffer.ByteCount - startCount) != elemLen.mValue && elemLen.mValue != -9999) 
                  throw new Asn1InvalidLengthException();
               if (elemLen.mValue == -9999) {
                  MatchTag(buffer, Asn1Tag.EOC);
               }
            }
         }
         {
            // Any bytes still inside the sequence after regional are treated as extension
            // components and collected into extElem1 until the context is used up.
            if (!seqContext.Expired()) {
                  extElem1 = new Asn1OpenExt();
                  while (!seqContext.Expired()) {
                     extElem1.DecodeEventComponent(buffer);
                  }
            } else extElem1 = null;
         }
         // An explicitly tagged sequence read with the -9999 length also ends with an EOC marker
         // after all its members.
         if (explicitTagging && bytesDecoded == -9999) {
            MatchTag(buffer, Asn1Tag.EOC);
         }
      }

      public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)  {
         // Returns the total bytes written, including the SEQUENCE header when explicitTagging is
         // true.
         int totalBytesEncoded = 0, bytesEncoded;
         {
            // Members are written in the reverse of their decode order, extElem1 first and
            // eventState last, and each tag and length is written after its content so the content
            // byte count is already known.
            if (extElem1 != null) {
               buffer.Context.EventDispatcher.StartElement("extElem1", -1);
               bytesEncoded = extElem1.Encode(buffer, false); totalBytesEncoded += bytesEncoded;
               buffer.Context.EventDispatcher.EndElement("extElem1", -1);
            }
         }
         {
            if (regional != null) {
               buffer.Context.EventDispatcher.StartElement("regional", -1);
               bytesEncoded = regional.Encode(buffer, false); totalBytesEncoded += bytesEncoded;
               // The tag's length is the nested member's byte count alone, while totalBytesEncoded
               // adds both the content and the header bytes.
               totalBytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 3, bytesEncoded);
               buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
         }
         {
            if (speeds != null) {
               buffer.Context.EventDispatcher.StartElement("speeds", -1);
               bytesEncoded = speeds.Encode(buffer, false); totalBytesEncoded += bytesEncoded;
               totalBytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 2, bytesEncoded);
               buffer.Context.EventDispatcher.EndElement("speeds", -1);
            }
         }
         {
            if (timing != null) {
               buffer.Context.EventDispatcher.StartElement("timing", -1);
               bytesEncoded = timing.Encode(buffer, false); totalBytesEncoded += bytesEncoded;
               totalBytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 1, bytesEncoded);
               buffer.Context.EventDispatcher.EndElement("timing", -1);
            }
         }
         {
            // eventState is not null-checked in this method before its Encode call.
            buffer.Context.EventDispatcher.StartElement("eventState", -1);
            bytesEncoded = eventState.Encode(buffer, false); totalBytesEncoded += bytesEncoded;
            totalBytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 0, bytesEncoded);
            buffer.Context.EventDispatcher.EndElement("eventState", -1);
         }
         if (explicitTagging) {
            // The SEQUENCE header wraps everything written so far, so it is written last and its
            // length covers all member bytes.
            totalBytesEncoded += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalBytesEncoded); 
         }
         return totalBytesEncoded;
      }

      public override void Decode(Asn1JsonDecodeBuffer buffer) {
         Init();  // sets all optional members to null

         // One flag each for eventState, timing, speeds and regional, used to reject a second
         // occurrence of the same key.
         bool[] flags = new bool[4];
         String tmpname;

         buffer.ReadCharacter('{');
         // An empty object {} skips the loop and reaches the required-member check with eventState
         // null, so it throws.
         if (buffer.NextCharacterIsNot('}')) {
            for ( ; ; ) {
               tmpname = buffer.ReadString();
               buffer.ReadCharacter(':');

               if (tmpname.Equals("eventState")) {
                  // Keys may arrive in any order; the flag is set before the value is parsed, so a
                  // repeated key throws even if the first value was null.
                  if (flags[0]) { throw new Asn1SetDuplicateException("eventState"); }
                  else { flags[0] = true; }
                  eventState = MovementPhaseState.ValueOf(MovementPhaseState.ParseJSONValue(buffer.ReadString()));
               }
               else if (tmpname.Equals("timing")) {
                  if (flags[1]) { throw new Asn1SetDuplicateException("timing"); }
                  else { flags[1] = true; }
                  // A JSON null for an optional member is consumed and leaves that member null,
                  // the same as omitting the key.
                  if (buffer.NextCharacterIs('n')) { 
                     buffer.ReadNull();
                  } else {
                     timing = new TimeChangeDetails();
                     timing.Decode(buffer);
                  }
               }
               else if (tmpname.Equals("speeds")) {
                  if (flags[2]) { throw new Asn1SetDuplicateException("speeds"); }
                  else { flags[2] = true; }
                  if (buffer.NextCharacterIs('n')) { 
                     buffer.ReadNull();
                  } else {
                     speeds = new AdvisorySpeedList();
                     speeds.Decode(buffer);
                  }
               }
               else if (tmpname.Equals("regional")) {
                  if (flags[3]) { throw new Asn1SetDuplicateException("regional"); }
                  else { flags[3] = true; }
                  if (buffer.NextCharacterIs('n')) { 
                     buffer.ReadNull();
                  } else {
                     regional = new MovementEvent_regional();
                     regional.Decode(buffer);
                  }
               } else {
                  // Any key that is not one of the four known names is kept as an extension in
                  // extElem1 rather than rejected.
                  if (extElem1 == null) extElem1 = new Asn1OpenExt();
                  extElem1.DecodeExtension(buffer, tmpname);
               }

               // After each value a comma means another key follows; anything else ends the loop,
               // and the closing brace is then required.
               if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
               else break;
            }
         }

         buffer.ReadCharacter('}');

         // The required-member check runs only after the whole object has been read, so a missing
         // eventState is reported after all other keys are consumed.
         if (eventState == null) throw new Asn1MissingRequiredException("eventState");
      }

      public override void Encode(Asn1JsonOutputStream outstream) {
         outstream.Write('{'); outstream.IncrLevel();
         outstream.Indent();

         // eventState is always written first and with no leading comma, which is why every later
         // member, including extensions, begins by writing a comma.
         if (eventState == null) throw new Asn1MissingRequiredException("eventState");
         outstream.Write('"'); outstream.Write("eventState"); outstream.Write("\":");
         eventState.Encode(outstream);

         if (timing != null) {
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"'); outstream.Write("timing"); outstream.Write("\":");
            timing.Encode(outstream);
         }

         if (speeds != null) {
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"'); outstream.Write("speeds"); outstream.Write("\":");
            speeds.Encode(outstream);
         }

         if (regional != null) {
            outstream.Write(',');
            outstream.Indent();
            outstream.Write('"'); outstream.Write("regional"); outstream.Write("\":");
            regional.Encode(outstream);
         }

         if (extElem1 != null) {
            outstream.Write(',');
            outstream.Indent();
            // The extension holder writes its own keys and values, so no key name is written for
            // it here.
            extElem1.Encode(outstream, false);
         }

         // The nesting level is lowered before the final Indent so the closing brace lines up with
         // the opening one.
         outstream.DecrLevel(); outstream.Indent();
         outstream.Write('}');
      }

      //
      // --------- Uaper encode/decode methods for SEQUENCE: MovementEvent ---------
      //
      public override void Decode(Asn1PerDecodeBuffer buffer) {
         Init();  // sets all optional members to null

         // The preamble is an extension bit followed by one presence bit each for timing, speeds
         // and regional, in that order; eventState has no bit because it is always present.
         bool extbit = buffer.DecodeBit("extbit");
         bool timingPresent = buffer.DecodeBit("timingPresent");
         bool speedsPresent = buffer.DecodeBit("speedsPresent");
         bool regionalPresent = buffer.DecodeBit("regionalPresent");
         buffer.Context.EventDispatcher.StartElement("eventState", -1);
         // The enumerated value is read through MovementPhaseState's own PER decoder and then
         // mapped to an instance by ValueOf.
         int eventStateRawValue = MovementPhaseState.DecodeEnumValue(buffer);
         eventState = MovementPhaseState.ValueOf(eventStateRawValue);
         buffer.Context.EventDispatcher.EndElement("eventState", -1);
         if(timingPresent) {         
            buffer.Context.EventDispatcher.StartElement("timing", -1);
            timing = new TimeChangeDetails();
            timing.Decode(buffer); 
            buffer.Context.EventDispatcher.EndElement("timing", -1);
         }
         else timing = null;

         if(speedsPresent) {         
            buffer.Context.EventDispatcher.StartElement("speeds", -1);
            speeds = new AdvisorySpeedList();
            speeds.Decode(buffer); 
            buffer.Context.EventDispatcher.EndElement("speeds", -1);
         }
         else speeds = null;

         if(regionalPresent) {         
            buffer.Context.EventDispatcher.StartElement("regional", -1);
            regional = new MovementEvent_regional();
            regional.Decode(buffer); 
            buffer.Context.EventDispatcher.EndElement("regional", -1);
         }
         else regional = null;

         // When the extension bit is set, a small length gives the number of extension slots, then
         // one bit per slot says whether that slot carries an encoded value.
         if (extbit) {
            int nbits = buffer.DecodeSmallLength();
            int i = 0; {
  int startBitOffset = buffer.BitOffset;
            // All slot bits are read before any extension value, because every bit precedes the
            // first value; i is then reset to walk the slots again.
            bool[] extBits = new bool[nbits]; while (i < nbits) { extBits[i++] = buffer.DecodeBit("unknown"); }; i = 0;
            if (i < nbits) {
               {extElem1 = new Asn1OpenExt(); int j = 0;
            for (;i < nbits; i++) {
            // Set slots are decoded as open types, while unset slots are stored as null, so
            // position j in extElem1 always matches the slot number.
            if (extBits[i]) {buffer.Context.EventDispatcher.StartElement("...", -1);
            {extElem1.DecodeOpenType(buffer, true, j++); }buffer.Context.EventDispatcher.EndElement("...", -1);}
 else {{extElem1.SetOpenType(null, j++);}}} } }
            // After the extension values the buffer is moved to the next byte boundary.
            buffer.ByteAlign();
            } 
         }
      }

      public override void Encode(Asn1PerEncodeBuffer buffer)  {
         // The extension bit is set only when extElem1 exists and holds at least one entry, so an
         // empty holder encodes the same as none.
         bool extbit = ((extElem1!=null) && (extElem1.mValue.Count != 0));
         buffer.EncodeBit(extbit, "extbit");

         // These three bits must match, in count and order, the timingPresent, speedsPresent and
         // regionalPresent bits read by the PER decoder.
         buffer.EncodeBit(timing != null, null);
         buffer.EncodeBit(speeds != null, null);
         buffer.EncodeBit(regional != null, null);

         // A null eventState throws, but only after the preamble bits have already been written to
         // the buffer.
         if (eventState != null) { 
            buffer.Context.EventDispatcher.StartElement("eventState", -1);
            eventState.Encode(buffer); 
            buffer.Context.EventDispatcher.EndElement("eventState", -1);
         }
         else throw new Asn1MissingRequiredException("eventState");
         if(timing != null) { 
            buffer.Context.EventDispatcher.StartElement("timing", -1);
            timing.Encode(buffer); 
            buffer.Context.EventDispatcher.EndElement("timing", -1);
         }
         if(speeds != null) { 
            buffer.Context.EventDispatcher.StartElement("speeds", -1);
            speeds.Encode(buffer); 
            buffer.Context.EventDispatcher.EndElement("speeds", -1);
         }
         if(regional != null) { 
            buffer.Context.EventDispatcher.StartElement("regional", -1);
            regional.Encode(buffer); 
            buffer.Context.EventDispatcher.EndElement("regional", -1);
         }
         // The extension section writes the entry count, then one presence bit per entry, then the
         // entry values, matching the order the PER decoder reads them.
         if (extbit) { int _count = 0;
         if (extElem1 != null)
            _count = _count + extElem1.mValue.Count;
buffer.EncodeSmallLength(_count);
         if ((extElem1 != null) && (extElem1.mValue.Count > 0))
            extElem1.EncodeExtBits(buffer);
         if ((extElem1 != null) && (extElem1.mValue.Count > 0))
 extElem1.Encode(buffer);
         }
      }

      public void DecodeDocument(XmlReader reader)  {
            // Moves the reader to the first node; IsStartElement then requires it to be an
            // element, which is decoded as the record's wrapping element.
            reader.Read();
            if (reader.IsStartElement() == false) throw new Asn1Exception("start tag expected");
            Decode(reader, false);
      }

      /// <summary>
      /// With asGroup true the reader is already on the first member element and no wrapping
      /// element is read or closed here; with it false the wrapping start tag is consumed first and
      /// its end tag last.
      /// </summary>
      public void Decode(XmlReader reader, bool asGroup) {
         Init();  // set all optional members to null

         String elemname;

         // An empty wrapping element cannot hold the required eventState, so it leads to
         // Asn1MissingRequiredException unless decoding as a group.
         if(asGroup || !reader.IsEmptyElement) {

            if(asGroup == false) {
               reader.Read();
               reader.MoveToContent();
               if ((reader.NodeType != XmlNodeType.Element) &&
                  (reader.NodeType != XmlNodeType.EndElement))
                  throw new XmlException("tag expected");
            }

            if(reader.NodeType == XmlNodeType.Element) {
               elemname = reader.LocalName;

               // The first child must be eventState; any other element name throws
               // Asn1XmlUnexpElemExc.
               if ("eventState".Equals(elemname)) {
                  if(reader.IsEmptyElement) throw new Asn1Exception("unexpected empty element");
                  reader.Read();
                  reader.MoveToContent();
                  if ((reader.NodeType != XmlNodeType.Element) &&
                     (reader.NodeType != XmlNodeType.EndElement))
                     throw new XmlException("tag expected");
                  // The enumerated value is written as a single child element whose local name is
                  // the value's identifier, so plain text content is rejected here.
                  if(reader.NodeType != XmlNodeType.Element) throw new Asn1Exception("empty element content");
                  String _eventState_raw = reader.LocalName;
                  if(!reader.IsEmptyElement) {
                     reader.Read();
                     reader.MoveToContent();
                     if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");

                     // The identifier element must be empty, either self-closing or with only an
                     // end tag.
                     if(reader.NodeType != XmlNodeType.EndElement) throw new Asn1Exception("non-empty element content");
                  }
                  reader.Read();
                  reader.MoveToContent();
                  if ((reader.NodeType != XmlNodeType.Element) &&
                     (reader.NodeType != XmlNodeType.EndElement))
                     throw new XmlException("tag expected");
                  // After the identifier element, eventState must close with no further content.
                  if(reader.NodeType != XmlNodeType.EndElement) throw new Asn1Exception("end of element content expected");
                  reader.Read();
                  // The identifier is mapped to an integer by ParseValue and then to an instance
                  // by ValueOf.
                  int cdSubsHoldingVar = MovementPhaseState.ParseValue(_eventState_raw);
                  eventState = MovementPhaseState.ValueOf(cdSubsHoldingVar);
                  reader.MoveToContent();
                  if ((reader.NodeType != XmlNodeType.Element) &&
                     (reader.NodeType != XmlNodeType.EndElement))
                     throw new XmlException("tag expected");
               } else throw new Asn1XmlUnexpElemExc(elemname);
            } else throw new Asn1MissingRequiredException("eventState");
            // The optional members are only accepted in the order timing, speeds, regional; after
            // each one elemname is refreshed so the next check sees the following element's name.
            if(reader.NodeType == XmlNodeType.Element) {
               elemname = reader.LocalName;

                  if ("timing".Equals(elemname)) {
                     timing = new TimeChangeDetails();
                     timing.Decode(reader, false);
                     reader.MoveToContent();
                     if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");
                     else if(reader.NodeType == XmlNodeType.Element) elemname = reader.LocalName;
                  }
                  if ("speeds".Equals(elemname)) {
                     speeds = new AdvisorySpeedList();
                     speeds.Decode(reader, false);
                     reader.MoveToContent();
                     if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");
                     else if(reader.NodeType == XmlNodeType.Element) elemname = reader.LocalName;
                  }
                  if ("regional".Equals(elemname)) {
                     regional = new MovementEvent_regional();
                     regional.Decode(reader, false);
                     reader.MoveToContent();
                     if ((reader.NodeType != XmlNodeType.Element) &&
                        (reader.NodeType != XmlNodeType.EndElement))
                        throw new XmlException("tag expected");
                     else if(reader.NodeType == XmlNodeType.Element) elemname = reader.LocalName;
                  }
            }
            // Any element still left, including an optional member that appeared out of order, is
            // captured whole as an open type and stored in extElem1 at the next index k.
            int k = 0;
               while(reader.NodeType == XmlNodeType.Element) {
                  Asn1OpenType openType = new Asn1OpenType();
                  openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
                  reader.MoveToContent();
                  if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
                     throw new XmlException("tag expected");
                  if (extElem1 == null) extElem1 = new Asn1OpenExt();
                  extElem1.SetOpenType(openType, k); k++;
               }

            // Outside group mode nothing but the end tag may remain; that end tag is consumed so
            // the reader is past this record on return.
            if(asGroup == false) {
               if(reader.NodeType == XmlNodeType.Element)
                  throw new Asn1XmlUnexpElemExc(reader.LocalName);
               reader.Read();
            }
         } else throw new Asn1MissingRequiredException("eventState");
      }

      public override void Encode(Asn1XerEncoder buffer, String elemName) {
         // With no element name given, the wrapping element is named after AsnTypeName.
         if(elemName == null) elemName = AsnTypeName;
         buffer.EncodeStartElement(elemName); 
         buffer.IncrLevel();

         {
            buffer.Context.EventDispatcher.StartElement("eventState", -1);
            // eventState is written unconditionally and with no null check, while the optional
            // members below are written only when present.
            eventState.Encode(buffer, "eventState");
            buffer.Context.EventDispatcher.EndElement("eventState", -1);
         }
         {
            if (timing != null) {
               buffer.Context.EventDispatcher.StartElement("timing", -1);
               timing.Encode(buffer, "timing");
               buffer.Context.EventDispatcher.EndElement("timing", -1);
            }
         }
         {
            if (speeds != null) {
               buffer.Context.EventDispatcher.StartElement("speeds", -1);
               speeds.Encode(buffer, "speeds");
               buffer.Context.EventDispatcher.EndElement("speeds", -1);
            }
         }
         {
            if (regional != null) {
               buffer.Context.EventDispatcher.StartElement("regional", -1);
               regional.Encode(buffer, "regional");
               buffer.Context.EventDispatcher.EndElement("regional", -1);
            }
         }
         {
            if (extElem1 != null) {
               // The extension holder writes its own elements, so no wrapping element name is
               // passed for it.
               extElem1.Encode(buffer);
            }
         }

         buffer.DecrLevel(); buffer.EncodeEndElement(elemName);
      }

      /// <summary>
      /// Writes each present member one level deeper than this record's own name line and its
      /// braces; null members are left out.
      /// </summary>
      public override void Print(TextWriter _out, String _varName, int _level) {
         Indent(_out, _level); _out.WriteLine(_varName + " {");
         if(eventState != null) {
            eventState.Print(_out, "eventState", _level+1);
         }
         if(timing != null) {
            timing.Print(_out, "timing", _level+1);
         }
         if(speeds != null) {
            speeds.Print(_out, "speeds", _level+1);
         }
         if(regional != null) {
            regional.Print(_out, "regional", _level+1);
         }
         if(extElem1 != null) {
            String subtype = extElem1.AsnTypeName;
            // When the extension holder reports a non-empty type name, that name is appended in
            // parentheses to the extElem1 label.
            if(subtype != null && !subtype.Equals("")) subtype = " (" + subtype + ")"; else subtype = "";
            extElem1.Print(_out, "extElem1" + subtype, _level+1);
         }
         Indent(_out, _level); _out.WriteLine("}");
      }

      /// <summary>
      /// The fixed name used for the XML wrapping element when Encode gets a null element name.
      /// </summary>
      public String AsnTypeName { get { return "MovementEvent"; }}

      /// <summary>
      /// Required member: the JSON and PER encoders throw when it is null, and every decoder either
      /// sets it or throws.
      /// </summary>
      public MovementPhaseState eventState;
      /// <summary>
      /// Optional members: null means absent in every codec.
      /// </summary>
      public TimeChangeDetails timing;
      public AdvisorySpeedList speeds;
      public MovementEvent_regional regional;
      /// <summary>
      /// Holds extension components this type has no field for, kept in order; it is null when the
      /// input carried none.
      /// </summary>
      public Asn1OpenExt extElem1;

}
}
