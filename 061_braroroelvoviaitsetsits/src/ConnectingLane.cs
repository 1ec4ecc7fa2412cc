/*
 * Holds an ASN.1 SEQUENCE with a required lane and an optional maneuver, and converts it to and
 * from BER, PER, JSON and XER through the ASN.1 runtime, plus a text dump. Each decoder first
 * calls Init to clear both fields, then fills them in declared order; JSON alone accepts the keys
 * in any order. Encoders write lane and write maneuver only when it is non-null. Each method
 * passes the shared buffer, stream or reader on to LaneID and AllowedManeuvers in turn. The BER,
 * PER and XER encoders and the BER and PER decoders wrap each component in StartElement/EndElement
 * events on the buffer's dispatcher.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
    public class ConnectingLane : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod
    {
        /// <summary>
        /// Required component; decoders reject input where it is absent, and null here means not
        /// set.
        /// </summary>
        public
         LaneID lane;
        /// <summary>
        /// Optional component; null means absent, and encoders then omit it, with the PER presence
        /// bit set to 0.
        /// </summary>
        public
         AllowedManeuvers maneuver;        

      /// <summary>
      /// Runs once before the type is first used, passing two values held by _DSRCValues to
      /// Asn1Type.
      /// </summary>
      static ConnectingLane() {
         Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2 (_DSRCValues._rtkey);
         Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation (_DSRCValues._licLocation);
      }

         public
      ConnectingLane ()
      {
         Init();
      }

      public ConnectingLane 
      ( 
      LaneID lane_
      , 
      AllowedManeuvers maneuver_
      )
      {
         lane = lane_;
         maneuver = maneuver_;
      }

      /// <summary>
      /// Leaves maneuver null, so the value encodes without the optional component.
      /// </summary>
      public ConnectingLane 
      ( 
      LaneID lane_
      )
      {
         lane = lane_;
      }

      /// <summary>
      /// Wraps a plain number in a new LaneID, so callers need not build one.
      /// </summary>
      public ConnectingLane 
      ( 
      long lane_
      , 
      AllowedManeuvers maneuver_
      )
      {
         lane = new LaneID (lane_);
         maneuver = maneuver_;
      }

      public ConnectingLane 
      ( 
      long lane_
      )
      {
         lane = new LaneID (lane_);
      }

      /// <summary>
      /// Resets both components to absent; each decoder calls it first so a maneuver left from an
      /// earlier decode does not survive when the new input omits it.
      /// </summary>
      public
      void Init ()
      {
         lane = null;
         maneuver = null;
      }

      public override
      bool Equals(System.Object obj) {
         // Reference equality is the shortcut; after it each component is compared null-aware, so
         // two instances with null maneuvers are equal when their lanes are equal.
         if (this == obj) return true;
         if (!(obj is ConnectingLane))
            return false;

        ConnectingLane other =
           (ConnectingLane)obj;
        if (this.lane == null) {
            if (other.lane != null)
              return false;
        } else if (!this.lane.Equals (other.lane))
           return false;
        if (this.maneuver == null) {
            if (other.maneuver != null)
              return false;
        } else if (!this.maneuver.Equals (other.maneuver))
           return false;

        return true;
      }

      public override int GetHashCode() {
         // Seed 1 with multiplier 31, skipping null fields: a lane hash of 5 and a maneuver hash
         // of 7 give 31*(31*1+5)+7 = 1123, and with lane null it is 31*1+7 = 38.
         int __result = 1;
         if (this.lane != null)
            __result = 31 * __result + this.lane.GetHashCode();
         if (this.maneuver != null)
            __result = 31 * __result + this.maneuver.GetHashCode();
         
         return __result;
      }

      /* monotype component member ElemCount method */
      public override
      int GetElementCount()
      {
         // Fixed count; index 0 is lane and 1 is maneuver, matching GetElementValue and
         // GetElementName.
         return 2;
      }

      /* monotype component member GetElementValue method */
      public override
      object GetElementValue(int index)
      {
         switch (index)
         {
            case    0: return lane;
            case    1: return maneuver;
         }
         // Any other index yields null rather than throwing.
         return null;
      }

      /* monotype component member GetElementName method */
      public override
      string GetElementName(int index)
      {
         switch (index)
         {
            case    0: return "lane";
            case    1: return "maneuver";
         }
         return null;
      }

      public override
      void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging,
         int implicitLength)
      {
         int totalSize;
         IntHolder elemLen = new IntHolder();

         // Explicit tagging reads the SEQUENCE header to get the length; otherwise the caller has
         // already consumed the tag and passes the length in.
         if (explicitTagging)
            totalSize = MatchTag(buffer, Asn1Tag.SEQUENCE);
         else
            totalSize = implicitLength;

         Init ();
         Asn1BerDecodeContext context = 
            new Asn1BerDecodeContext(buffer, totalSize);
         // Looks for context-specific tag [0] within totalSize bytes; lane has no fallback, so its
         // absence throws below.
         if (context.MatchElemTag((short)128, (short)0, 0, elemLen, true))
         {
            // The bytes consumed by lane.Decode are measured against the declared length; the
            // check is skipped when elemLen is -9999.
            int msgLen = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("lane", -1);
            lane = new LaneID (); lane.Decode (buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement ("lane", -1);
            if ((long)(buffer.ByteCount - msgLen) != elemLen.mValue && elemLen.mValue != -9999)
               throw new Asn1InvalidLengthException ();
         }
         else
         {
            throw new Asn1MissingRequiredException (buffer);
         }

         // Optional tag [1]; if it does not match, maneuver keeps the null set by Init.
         if (context.MatchElemTag((short)128, (short)0, 1, elemLen, true))
         {
            int msgLen = buffer.ByteCount;
            buffer.Context.EventDispatcher.StartElement ("maneuver", -1);
            maneuver = new AllowedManeuvers (); maneuver.Decode (buffer, false, elemLen.mValue);
            buffer.Context.EventDispatcher.EndElement ("maneuver", -1);
            if ((long)(buffer.ByteCount - msgLen) != elemLen.mValue && elemLen.mValue != -9999)
               throw new Asn1InvalidLengthException ();
         }

         // When the outer length came back as -9999 under explicit tagging, an EOC tag must follow
         // the components and is consumed here.
         if (explicitTagging && totalSize == -9999)
            MatchTag(buffer, Asn1Tag.EOC);
      }

      public override
      int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
      {
         int totalLen = 0, 
            encodeLen;


         // Components are handled last-first, maneuver and then lane; each contents length is
         // prefixed with its context tag header, [1] or [0], and added to totalLen.
         if (maneuver != null){
            buffer.Context.EventDispatcher.StartElement ("maneuver", -1);
            encodeLen = maneuver.Encode (buffer, false);
            totalLen += buffer.EncodeTagAndLength ((short)128, (short)0, 1, encodeLen);
            totalLen += encodeLen;
            buffer.Context.EventDispatcher.EndElement ("maneuver", -1);
         }
            buffer.Context.EventDispatcher.StartElement ("lane", -1);
            encodeLen = lane.Encode (buffer, false);
            totalLen += buffer.EncodeTagAndLength ((short)128, (short)0, 0, encodeLen);
            totalLen += encodeLen;
            buffer.Context.EventDispatcher.EndElement ("lane", -1);

         // totalLen now spans both components, so the SEQUENCE header covers all of them; the
         // return value counts every byte written, headers included.
         if (explicitTagging)
            totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);

         return totalLen;
      }

      public override
      void Decode (Asn1JsonDecodeBuffer buffer) 
      {
         String elemName;
         // Flags which names have been seen, index 0 for lane and 1 for maneuver, so a repeated
         // key throws instead of overwriting.
         bool[] elemList = new bool[2];


         Init();

         buffer.ReadCharacter ('{');

         // Keys may appear in any order; an empty object skips the loop and then fails the lane
         // check after the closing brace.
         if (buffer.NextCharacterIsNot ('}'))
         {
            do
            {
               elemName = buffer.ReadString ();
               buffer.ReadCharacter (':');

               if (elemName.Equals ("lane"))
               {
                  if (elemList[0])
                     throw new Asn1SetDuplicateException ("lane");

                  elemList[0] = true;
                  lane = new LaneID (); lane.Decode (buffer);
               }
               else if (elemName.Equals ("maneuver"))
               {
                  if (elemList[1])
                     throw new Asn1SetDuplicateException ("maneuver");

                  elemList[1] = true;
                  // A JSON null for maneuver is read and leaves the field null, the same as
                  // omitting the key.
                  if (buffer.NextCharacterIs ('n'))
                  {
                     buffer.ReadNull ();
                  }
                  else
                  {
                  maneuver = new AllowedManeuvers (); maneuver.Decode (buffer);
                  }
               }
               else
               {
                  throw new Asn1Exception ("unexpected elem: " + elemName);
               }

               // A missing comma ends the member list, and the closing brace is then required.
               if(!buffer.NextCharacterIs (','))
                  break;

               buffer.ReadCharacter (',');
            } while (true);
         }

         buffer.ReadCharacter ('}');

         if(lane == null)
            throw new Asn1MissingRequiredException ("lane");

      }
      
      public override
      void Encode (Asn1JsonOutputStream outstream) 
      {
         outstream.Write ('{');

         outstream.IncrLevel ();
         outstream.Indent ();

         if(lane == null)
            throw new Asn1MissingRequiredException ("lane");

         outstream.Write ('\"');
         outstream.Write ("lane");
         outstream.Write ("\":");
         lane.Encode (outstream);

         // Only the optional member needs a leading comma, because lane is always written first.
         if (maneuver != null){
            outstream.Write (',');
            outstream.Indent ();

            outstream.Write ('\"');
            outstream.Write ("maneuver");
            outstream.Write ("\":");
            maneuver.Encode (outstream);
         }

         outstream.DecrLevel ();
         outstream.Indent ();
         outstream.Write ('}');
      }

      public override
      void Decode (Asn1PerDecodeBuffer buffer) 
      {
         Init();
         // The PER preamble is one bit for the single optional component, read before any
         // component content.
         bool maneuverPresent = buffer.DecodeBit ("maneuverPresent");
         buffer.Context.EventDispatcher.StartElement ("lane", -1);
         lane = new LaneID (); lane.Decode (buffer);
         buffer.Context.EventDispatcher.EndElement ("lane", -1);
         if (maneuverPresent)
          {
            buffer.Context.EventDispatcher.StartElement ("maneuver", -1);
            maneuver = new AllowedManeuvers (); maneuver.Decode (buffer);
            buffer.Context.EventDispatcher.EndElement ("maneuver", -1);
         }
         else maneuver = null;
      }

      public override
      void Encode (Asn1PerEncodeBuffer buffer) 
      {

         // Mirrors the decoder: the presence bit comes first, then lane, then maneuver only when
         // the bit was 1.
         buffer.EncodeBit (maneuver != null, (string)null);
         if (lane != null){
            buffer.Context.EventDispatcher.StartElement ("lane", -1);
            lane.Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("lane", -1);
         }
         else
         {
            throw new Asn1MissingRequiredException ("lane");
         }
         if (maneuver != null){
            buffer.Context.EventDispatcher.StartElement ("maneuver", -1);
            maneuver.Encode (buffer);
            buffer.Context.EventDispatcher.EndElement ("maneuver", -1);
         }
      }

      /* XER streaming decode */
      public void DecodeDocument(System.Xml.XmlReader reader)
      {
         // Moves to the first node, which must be a start tag, then decodes it as the outer
         // element.
         reader.Read ();
         if (!reader.IsStartElement ())
            throw new Asn1Exception ("start tag expected");

         Decode (reader, /* asGroup = */false);
      }

      public
      void Decode (System.Xml.XmlReader reader, bool asGroup)
      {
         String elemName;

         Init();

         // Outside group mode the reader sits on this type's own start tag; an empty element
         // cannot hold the required lane, otherwise the reader steps onto the first child tag.
         if (!asGroup)
         {
            if (reader.IsEmptyElement)
            throw new Asn1MissingRequiredException ("lane");
            else
            {
               reader.Read ();
               reader.MoveToContent ();

               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                  throw new XmlException ("tag expected");
            }
         }

         if (reader.NodeType == XmlNodeType.Element)
         {
            elemName = reader.LocalName;

            // lane must be the first child; any other element name is rejected, and a missing
            // element throws missing-required.
            if (elemName.Equals ("lane"))
            {
               lane = new LaneID (); lane.Decode (reader, false);
               reader.MoveToContent ();

               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                  throw new XmlException ("tag expected");
            }
            else
                  throw new Asn1XmlUnexpElemExc (elemName);
         }
         else throw new Asn1MissingRequiredException ("lane");

         // maneuver is optional: if the next node is not an element named maneuver, the field
         // stays null.
         if (reader.NodeType == XmlNodeType.Element)
         {
            elemName = reader.LocalName;

            if (elemName.Equals ("maneuver"))
            {
               maneuver = new AllowedManeuvers (); maneuver.Decode (reader, false);
               reader.MoveToContent ();

               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                  throw new XmlException ("tag expected");

               if (reader.NodeType == XmlNodeType.Element)
                  elemName = reader.LocalName;
            }
         }

         // Only the end tag may remain; any further child element is unexpected, and Read consumes
         // the closing tag.
         if (!asGroup)
         {
            if (reader.NodeType == XmlNodeType.Element)
                  throw new Asn1XmlUnexpElemExc (reader.LocalName);

            reader.Read ();
         }

      }

      public override
      void Encode (Asn1XerEncoder buffer , string elemName) 
      {
         // A null elemName falls back to the type name as the wrapping tag.
         if(elemName == null)
         {
            elemName = "ConnectingLane";
         }

         buffer.EncodeStartElement(elemName);
         buffer.IncrLevel();
         buffer.Context.EventDispatcher.StartElement ("lane", -1);
         lane.Encode (buffer, "lane");
         buffer.Context.EventDispatcher.EndElement ("lane", -1);
         // maneuver is left out entirely when null, so the XER decoder's optional branch sees the
         // end tag instead.
         if (maneuver != null){
            buffer.Context.EventDispatcher.StartElement ("maneuver", -1);
            maneuver.Encode (buffer, "maneuver");
            buffer.Context.EventDispatcher.EndElement ("maneuver", -1);
         }
         buffer.DecrLevel();
         buffer.EncodeEndElement(elemName);
      }

      public
      string AsnTypeName {
       get {
         return "ConnectingLane";
      }
     }

     public override
     void Print (System.IO.TextWriter _out, String _varName, int _level) {
        // Each nested component prints at _level + 1, and null ones are skipped rather than
        // printed as empty.
        Indent (_out, _level);
        _out.WriteLine(_varName + " {");
         if ( lane != null ) {
            lane.Print (_out, "lane", _level + 1);
         }
         if ( maneuver != null ) {
            maneuver.Print (_out, "maneuver", _level + 1);
         }
            Indent (_out, _level);
         _out.WriteLine("}");
      }

   }
}
