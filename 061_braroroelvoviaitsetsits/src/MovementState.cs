using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
/// <summary>
/// Value type with one optional name, two required members (signalGroup and state_time_speed), two
/// optional members (maneuverAssistList and regional) and a holder for unknown extension content;
/// it can be encoded and decoded as BER, JSON, PER and XER, and each format must read members in
/// the order it writes them.
/// </summary>
public class MovementState : Asn1Seq, Asn1XerDecodeMethod
{
   /// <summary>
   /// Runs once, before the first instance is created or a static member is used, and hands two
   /// values from _DSRCValues to the runtime's Asn1Type setters.
   /// </summary>
   static MovementState ()
   {
      Asn1Type._SetKey2 (_DSRCValues._rtkey);
      Asn1Type._SetLicLocation (_DSRCValues._licLocation);
   }

   /* Default constructor */
   public MovementState ()
   {
   // All six members start as null, including the two required ones; both must be set before any
   // encoder is called, or encoding fails.
   Init ();
   }

   /* Preset constructor */
   public MovementState (DescriptiveName movementName_, SignalGroupID signalGroup_, MovementEventList state_time_speed_, ManeuverAssistList maneuverAssistList_, MovementState_regional regional_)
   {
      // The arguments are stored as given with no null checks; extElem1 is not set here and keeps
      // its default of null.
      movementName = movementName_;
      signalGroup = signalGroup_;
      state_time_speed = state_time_speed_;
      maneuverAssistList = maneuverAssistList_;
      regional = regional_;
   }

   /* Preset constructor for non-OPTIONAL fields */
   public MovementState (SignalGroupID signalGroup_, MovementEventList state_time_speed_)
   {
      // The optional members and extElem1 keep their default of null, which every encoder treats
      // as absent.
      signalGroup = signalGroup_;
      state_time_speed = state_time_speed_;
   }

   /* Preset constructor for fields with simple types */
   public MovementState (string movementName_, long signalGroup_, MovementEventList state_time_speed_, ManeuverAssistList maneuverAssistList_, MovementState_regional regional_)
   {
      // movementName is wrapped unconditionally, so after this constructor it is never null and is
      // encoded as present.
      movementName = new DescriptiveName(movementName_);
      signalGroup = new SignalGroupID(signalGroup_);
      state_time_speed = state_time_speed_;
      maneuverAssistList = maneuverAssistList_;
      regional = regional_;
   }

   /* Preset constructor for fields with simple, non-OPTIONAL types */
   public MovementState (long signalGroup_, MovementEventList state_time_speed_)
   {
      // movementName, maneuverAssistList, regional and extElem1 stay null, so only the two
      // required members are encoded.
      signalGroup = new SignalGroupID(signalGroup_);
      state_time_speed = state_time_speed_;
   }

   /* Return ASN.1 type name */
   public string AsnTypeName
   {
      get
      {
         return "MovementState";
      }
   }

    /// <summary>
    /// Every Decode overload calls this first, so an absent optional member or extension from an
    /// earlier decode into the same object cannot survive into the new value.
    /// </summary>
    public void Init()
   {
      movementName = null;

      signalGroup = null;

      state_time_speed = null;

      maneuverAssistList = null;

      regional = null;

      // The extension holder is cleared too; decoders create it again only when they actually meet
      // extension content.
      extElem1 = null;
   }

   /* Determine whether two values are equal */
   public override bool Equals (Object obj)
 {
 // Reference equality is a shortcut; the member-by-member checks below give the same result for
 // the same instance.
 if (this == obj) return true;
      // A null argument or an object of another type falls through to false; subclass instances
      // are compared member by member.
      if (obj is MovementState) {
          var temp = (MovementState)obj;
          // Each member is compared null-safely: two nulls count as equal, a null against a
          // non-null is unequal, and otherwise the member's own Equals decides; extElem1 takes
          // part as well.
          if (movementName == null) {
          if (temp.movementName != null) return false;
          }
          else {
          if (!movementName.Equals(temp.movementName)) return false;
          }
          if (signalGroup == null) {
          if (temp.signalGroup != null) return false;
          }
          else {
          if (!signalGroup.Equals(temp.signalGroup)) return false;
          }
          if (state_time_speed == null) {
          if (temp.state_time_speed != null) return false;
          }
          else {
          if (!state_time_speed.Equals(temp.state_time_speed)) return false;
          }
          if (maneuverAssistList == null) {
          if (temp.maneuverAssistList != null) return false;
          }
          else {
          if (!maneuverAssistList.Equals(temp.maneuverAssistList)) return false;
          }
          if (regional == null) {
          if (temp.regional != null) return false;
          }
          else {
          if (!regional.Equals(temp.regional)) return false;
          }
          if (extElem1 == null) {
          if (temp.extElem1 != null) return false;
          }
          else {
          if (!extElem1.Equals(temp.extElem1)) return false;
          }
          return true;
      }
      return false;
   }

   /// <summary>
   /// Starts at 1 and, for each non-null member in declaration order, multiplies by 31 and adds
   /// that member's hash. For example, with signalGroup hashing to 5, state_time_speed to 7 and the
   /// others null: 31*1+5=36, then 31*36+7=1123. Null members are skipped, which keeps the result
   /// consistent with Equals. In the default unchecked context the int arithmetic wraps on
   /// overflow.
   /// </summary>
   public override int GetHashCode ()
   {
      int hash = 1;
      if (movementName != null) {
         hash = 31 * hash + movementName.GetHashCode ();
      }
      if (signalGroup != null) {
         hash = 31 * hash + signalGroup.GetHashCode ();
      }
      if (state_time_speed != null) {
         hash = 31 * hash + state_time_speed.GetHashCode ();
      }
      if (maneuverAssistList != null) {
         hash = 31 * hash + maneuverAssistList.GetHashCode ();
      }
      if (regional != null) {
         hash = 31 * hash + regional.GetHashCode ();
      }
      if (extElem1 != null) {
         hash = 31 * hash + extElem1.GetHashCode ();
      }
      return hash;
   }

   /* Return number of members in the set or sequence */
   public override int GetElementCount ()
   {
      // The count includes extElem1, so it matches indices 0 through 5 of GetElementValue and
      // GetElementName.
      return 6;
   }

   /* Return member's value given its index */
   public override Object GetElementValue (int index)
   {
      // Indices follow declaration order; an index outside 0–5 returns null, the same value an
      // absent member returns.
      switch (index) {
      case 0:
         return movementName;
      case 1:
         return signalGroup;
      case 2:
         return state_time_speed;
      case 3:
         return maneuverAssistList;
      case 4:
         return regional;
      case 5:
         return extElem1;
      }
      return null;
   }

   /* Return member's name given its index */
   public override string GetElementName (int index)
   {
      // Index 2 uses the hyphenated name that the JSON and XER code uses. The extension at index 5
      // has no name and returns null, just like an out-of-range index.
      switch (index) {
      case 0:
         return "movementName";
      case 1:
         return "signalGroup";
      case 2:
         return "state-time-speed";
      case 3:
         return "maneuverAssistList";
      case 4:
         return "regional";
      case 5:
         return null;
      }
      return null;
   }

   /* BER/DER decode void */
   /* explicitTagging is ignored when encoding rules don't tag members of this
    * type (e.g. PER). */
   public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging,
      int implicitLength)
   {
      // With explicit tagging the outer SEQUENCE tag is read here and its length is used;
      // otherwise the caller has already read the tag and passes the length in. A length of -9999
      // is the case in which this method later expects an end-of-contents marker.
      int totalLength = explicitTagging ?
         MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;

      Init ();

      // The context tracks how much of the sequence is left, so MatchElemTag and Expired stop at
      // the sequence's end.
      Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, totalLength);
      IntHolder lenHolder = new IntHolder ();
      // Looks for context-specific primitive tag [0]. If the next element carries another tag,
      // movementName is absent and stays null from Init, and the same lenHolder is then checked
      // against the next member's tag.
      if (context.MatchElemTag ((short)0x0080, (short)0, (int)0, lenHolder, true)) {
         // The byte count is saved before the member is read so that the bytes it consumed can be
         // checked against its declared length.
         int lenSaved0 = buffer.ByteCount;

         buffer.Context.EventDispatcher.StartElement("movementName", -1);
         movementName = new DescriptiveName ();
         movementName.Decode (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement("movementName", -1);

         // The member must consume exactly its declared length. For example, if the declared
         // length is 5 and 4 bytes are read, the decode fails. An indefinite length of -9999 skips
         // this check.
         if ((buffer.ByteCount - lenSaved0 != lenHolder.mValue) && lenHolder.mValue != -9999 ) {
            throw new Asn1InvalidLengthException ();
         }
      }
      // Tag [1] is required; if it is missing, decoding stops with Asn1MissingRequiredException
      // instead of leaving signalGroup null.
      if (context.MatchElemTag ((short)0x0080, (short)0, (int)1, lenHolder, true)) {
         int lenSaved1 = buffer.ByteCount;

         buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
         signalGroup = new SignalGroupID ();
         signalGroup.Decode (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement("signalGroup", -1);

         if ((buffer.ByteCount - lenSaved1 != lenHolder.mValue) && lenHolder.mValue != -9999 ) {
            throw new Asn1InvalidLengthException ();
         }
      }
      else {
         throw new Asn1MissingRequiredException (buffer);
      }

      // Tags [2], [3] and [4] are matched in constructed form (0x20). Only constructed elements
      // can have an indefinite length, which is why only these members match a trailing
      // end-of-contents marker.
      if (context.MatchElemTag ((short)0x0080, (short)0x0020, (int)2, lenHolder, true)) {
         int lenSaved2 = buffer.ByteCount;

         buffer.Context.EventDispatcher.StartElement("state_time_speed", -1);
         state_time_speed = new MovementEventList ();
         state_time_speed.Decode (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement("state_time_speed", -1);

         if ((buffer.ByteCount - lenSaved2 != lenHolder.mValue) && lenHolder.mValue != -9999 ) {
            throw new Asn1InvalidLengthException ();
         }

         // With an indefinite length the member's content ends with an end-of-contents marker,
         // which must be consumed here before the next member tag can be matched.
         if (lenHolder.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
         }
      }
      else {
         throw new Asn1MissingRequiredException (buffer);
      }

      // Optional; when tag [3] does not match, the field stays null and the same element is tried
      // as tag [4].
      if (context.MatchElemTag ((short)0x0080, (short)0x0020, (int)3, lenHolder, true)) {
         int lenSaved3 = buffer.ByteCount;

         buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
         maneuverAssistList = new ManeuverAssistList ();
         maneuverAssistList.Decode (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);

         if ((buffer.ByteCount - lenSaved3 != lenHolder.mValue) && lenHolder.mValue != -9999 ) {
            throw new Asn1InvalidLengthException ();
         }

         if (lenHolder.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
         }
      }

      if (context.MatchElemTag ((short)0x0080, (short)0x0020, (int)4, lenHolder, true)) {
         int lenSaved4 = buffer.ByteCount;

         buffer.Context.EventDispatcher.StartElement("regional", -1);
         regional = new MovementState_regional ();
         regional.Decode (buffer, false, lenHolder.mValue);
         buffer.Context.EventDispatcher.EndElement("regional", -1);

         if ((buffer.ByteCount - lenSaved4 != lenHolder.mValue) && lenHolder.mValue != -9999 ) {
            throw new Asn1InvalidLengthException ();
         }

         if (lenHolder.mValue == -9999) {
            MatchTag (buffer, Asn1Tag.EOC);
         }
      }

      // Any bytes left in the sequence after the known members are treated as unknown extension
      // components and collected one by one until the context is used up.
      if (!context.Expired ()) {
         extElem1 = new Asn1OpenExt ();
         while (!context.Expired ()) {
            extElem1.DecodeEventComponent (buffer);
         }
      }
      else {
         extElem1 = null;
      }

      // An outer indefinite-length SEQUENCE ends with its own end-of-contents marker, read only
      // when this method also read the outer tag.
      if (explicitTagging && (totalLength == -9999)) {
         MatchTag (buffer, Asn1Tag.EOC);
      }
   }

   /* Encode void */
   /* explicitTagging is ignored when encoding rules don't tag members of this
    * type (e.g. PER). */
    public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
   {
      // Members are encoded from last to first, and each member's tag and length are written after
      // its content because they need the content's byte count _len; totalLen sums content and
      // headers.
      int totalLen = 0;
      int _len;

      // Extension content is added without a wrapping tag of its own.
      if (extElem1 != null) {
         buffer.Context.EventDispatcher.StartElement("extElem1", -1);
         _len = extElem1.Encode (buffer, false);
         totalLen += _len;
         buffer.Context.EventDispatcher.EndElement("extElem1", -1);
      }

      if (regional != null) {
         buffer.Context.EventDispatcher.StartElement("regional", -1);
         _len = regional.Encode (buffer, false);
         // The member's content is wrapped in context-specific constructed tag [4], and the header
         // length is added to the total alongside the content length.
         totalLen += buffer.EncodeTagAndLength
            ((short)(0x0080), (short)(0x0020), (int)4, _len);

         totalLen += _len;
         buffer.Context.EventDispatcher.EndElement("regional", -1);
      }

      if (maneuverAssistList != null) {
         buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
         _len = maneuverAssistList.Encode (buffer, false);
         totalLen += buffer.EncodeTagAndLength
            ((short)(0x0080), (short)(0x0020), (int)3, _len);

         totalLen += _len;
         buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
      }

      // The required members are encoded with no presence test.
      buffer.Context.EventDispatcher.StartElement("state_time_speed", -1);
      _len = state_time_speed.Encode (buffer, false);
      totalLen += buffer.EncodeTagAndLength
         ((short)(0x0080), (short)(0x0020), (int)2, _len);

      totalLen += _len;
      buffer.Context.EventDispatcher.EndElement("state_time_speed", -1);

      buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
      _len = signalGroup.Encode (buffer, false);
      // signalGroup uses primitive tag [1], matching the form that Decode expects.
      totalLen += buffer.EncodeTagAndLength
         ((short)(0x0080), (short)(0), (int)1, _len);

      totalLen += _len;
      buffer.Context.EventDispatcher.EndElement("signalGroup", -1);

      if (movementName != null) {
         buffer.Context.EventDispatcher.StartElement("movementName", -1);
         _len = movementName.Encode (buffer, false);
         totalLen += buffer.EncodeTagAndLength
            ((short)(0x0080), (short)(0), (int)0, _len);

         totalLen += _len;
         buffer.Context.EventDispatcher.EndElement("movementName", -1);
      }

      // Only with explicit tagging is the SEQUENCE header added; with implicit tagging the caller
      // writes its own tag around totalLen bytes.
      if (explicitTagging) {
         totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
      }

      return totalLen;
   }

   /* JSON decode void */
   public override void Decode (Asn1JsonDecodeBuffer buffer)
   {
      Init ();

      // Flags for the five named keys, by member index 0–4, used to reject a repeated key; unknown
      // keys are not tracked.
      bool[] components = new bool[5];
      buffer.ReadCharacter('{'); /* LBRACE */
      // An empty object skips the loop and then fails the required-member checks after the closing
      // brace.
      if (buffer.NextCharacterIsNot('}')) /* OSRTStream.NextCharacterIsNot() */
      {
         do
         {
            // Keys are matched exactly, so the JSON key for state_time_speed must be
            // "state-time-speed".
            String name = buffer.ReadString ();
            buffer.ReadCharacter (':'); /* COLON */

            if (name.Equals (@"movementName")) {
               if (components[0])
                  throw new Asn1SetDuplicateException(@"movementName");
               components[0] = true;
               // For an optional member, a JSON null (peeked by its first letter) means absent and
               // leaves the field null from Init.
               if (buffer.NextCharacterIs('n')) {
                  buffer.ReadNull(); /* OSRTStream.ReadNull() */
               }
               else {
                  movementName = new DescriptiveName (); /* OPT_FIELD */
                  movementName.Decode (buffer);
               }
            }
            else if (name.Equals (@"signalGroup")) {
               if (components[1])
                  throw new Asn1SetDuplicateException(@"signalGroup");
               components[1] = true;
               // Required members have no null branch, so a JSON null here is handed to the
               // member's own decoder.
               signalGroup = new SignalGroupID (); /* ASN1Type_DEF */
               signalGroup.Decode (buffer);
            }
            else if (name.Equals (@"state-time-speed")) {
               if (components[2])
                  throw new Asn1SetDuplicateException(@"state-time-speed");
               components[2] = true;
               state_time_speed = new MovementEventList (); /* ASN1Type_DEF */
               state_time_speed.Decode (buffer);
            }
            else if (name.Equals (@"maneuverAssistList")) {
               if (components[3])
                  throw new Asn1SetDuplicateException(@"maneuverAssistList");
               components[3] = true;
               if (buffer.NextCharacterIs('n')) {
                  buffer.ReadNull(); /* OSRTStream.ReadNull() */
               }
               else {
                  maneuverAssistList = new ManeuverAssistList (); /* OPT_FIELD */
                  maneuverAssistList.Decode (buffer);
               }
            }
            else if (name.Equals (@"regional")) {
               if (components[4])
                  throw new Asn1SetDuplicateException(@"regional");
               components[4] = true;
               if (buffer.NextCharacterIs('n')) {
                  buffer.ReadNull(); /* OSRTStream.ReadNull() */
               }
               else {
                  regional = new MovementState_regional (); /* OPT_FIELD */
                  regional.Decode (buffer);
               }
            }
            else {
               // Unrecognized keys go to the extension holder, which is created only on the first
               // such key, so extElem1 stays null when there are none.
               if (extElem1 == null) {
                  extElem1 = new Asn1OpenExt ();
               }
               extElem1.DecodeExtension (buffer, name);
            }
            // The loop continues only while a comma follows, and the closing brace is then
            // required.
            if (!buffer.NextCharacterIs(',')) /* OSRTStream.NextCharacterIs() */
               break;
            buffer.ReadCharacter (','); /* COMMA */
         } while(true);
      }
      buffer.ReadCharacter('}'); /* RBRACE */

      // The required members are checked only after the whole object is read, so keys may come in
      // any order. For example, an object with only "state-time-speed" fails here for signalGroup.
      if (signalGroup == null) {
         throw new Asn1MissingRequiredException(@"signalGroup");
      }
      if (state_time_speed == null) {
         throw new Asn1MissingRequiredException(@"state-time-speed");
      }
   }

   /* JSON encode void */
    public override void Encode (Asn1JsonOutputStream outstream)
   {
      // movementName is the only member that can come before signalGroup, so only that comma
      // depends on the flag; every later member writes its comma unconditionally.
      bool seenFirst = false; /* this tracks when to write separating commas */
      outstream.Write('{'); /* LBRACE */
      outstream.IncrLevel();
      outstream.Indent();
      if (movementName != null) {
         outstream.Write('"');
         outstream.Write(@"movementName");
         outstream.Write("\":");
         movementName.Encode(outstream); /* OPT_FIELD */
         seenFirst = true;
      }
      // This check comes after output has started, so a failure leaves a partly written object in
      // the stream.
      if (signalGroup == null) {
         throw new Asn1MissingRequiredException(@"signalGroup");
      }
      if (seenFirst) {
         outstream.Write(',');
         outstream.Indent();
      }
      outstream.Write('"');
      outstream.Write(@"signalGroup");
      outstream.Write("\":");
      signalGroup.Encode(outstream); /* ASN1Type_DEF */
      seenFirst = true;
      if (state_time_speed == null) {
         throw new Asn1MissingRequiredException(@"state-time-speed");
      }
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('"');
      outstream.Write(@"state-time-speed");
      outstream.Write("\":");
      state_time_speed.Encode(outstream); /* ASN1Type_DEF */
      if (maneuverAssistList != null) {
         outstream.Write(',');
         outstream.Indent();
         outstream.Write('"');
         outstream.Write(@"maneuverAssistList");
         outstream.Write("\":");
         maneuverAssistList.Encode(outstream); /* OPT_FIELD */
      }
      if (regional != null) {
         outstream.Write(',');
         outstream.Indent();
         outstream.Write('"');
         outstream.Write(@"regional");
         outstream.Write("\":");
         regional.Encode(outstream); /* OPT_FIELD */
      }
      // The extension writes its own keys and values after a separating comma.
      if (extElem1 != null) {
         outstream.Write(',');
         outstream.Indent();
         extElem1.Encode(outstream, false);
      }

      // The nesting level is lowered before the final indent so that the closing brace lines up
      // with the opening one.
      outstream.DecrLevel();
      outstream.Indent();
      outstream.Write('}'); /* RBRACE */
   }

   /* Decode void */
   public override void Decode (Asn1PerDecodeBuffer buffer)
   {
      Init ();

      // The preamble is the extension bit, then one presence bit for each optional member in
      // declaration order; the PER Encode writes the same four bits in the same order.
      bool extbit = buffer.DecodeBit ("extbit");

      bool movementNamePresent = buffer.DecodeBit ("movementNamePresent");

      bool maneuverAssistListPresent = buffer.DecodeBit ("maneuverAssistListPresent");

      bool regionalPresent = buffer.DecodeBit ("regionalPresent");

      if (movementNamePresent) {
         buffer.Context.EventDispatcher.StartElement("movementName", -1);
         movementName = new DescriptiveName();
         movementName.Decode (buffer);
         buffer.Context.EventDispatcher.EndElement("movementName", -1);
      }
      else {
         movementName = null;
      }

      // Required members have no presence bit and are read unconditionally between the optional
      // ones, in declaration order.
      buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
      signalGroup = new SignalGroupID();
      signalGroup.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("signalGroup", -1);

      buffer.Context.EventDispatcher.StartElement("state_time_speed", -1);
      state_time_speed = new MovementEventList();
      state_time_speed.Decode (buffer);
      buffer.Context.EventDispatcher.EndElement("state_time_speed", -1);

      if (maneuverAssistListPresent) {
         buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
         maneuverAssistList = new ManeuverAssistList();
         maneuverAssistList.Decode (buffer);
         buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
      }
      else {
         maneuverAssistList = null;
      }

      if (regionalPresent) {
         buffer.Context.EventDispatcher.StartElement("regional", -1);
         regional = new MovementState_regional();
         regional.Decode (buffer);
         buffer.Context.EventDispatcher.EndElement("regional", -1);
      }
      else {
         regional = null;
      }

      // The extension additions are read as a small-length count n, then n presence bits, then one
      // open type for each set bit. For example, with n=2 and bits 1,0, addition 0 is decoded and
      // addition 1 is stored as null.
      if (extbit) {
         int xx1 = buffer.DecodeSmallLength();
         int xx2 = 0;
         int startBit = buffer.BitOffset;

         bool[] extbits = new bool[xx1];
         while (xx2 < xx1) {
            extbits[xx2++] = buffer.DecodeBit ("unknown");
         }
         // The counter is reset so that the presence bits read above can be walked again, this
         // time to decode the values.
         xx2 = 0;

         if (xx2 < xx1) {
            int extCount = 0;
            extElem1 = new Asn1OpenExt ();
            for ( ; xx2 < xx1 ; xx2++) {
               if (extbits[xx2]) {
                  buffer.Context.EventDispatcher.StartElement("...", -1);
                  extElem1.DecodeOpenType (buffer, true, extCount++);
                  buffer.Context.EventDispatcher.EndElement("...", -1);
               }
               else {
                  extElem1.SetOpenType (null, extCount++);
               }
            }
         }
         // After the extension additions, the read position is moved to an octet boundary.
         buffer.ByteAlign();
      }
   }

   /* Encode void */
    public override void Encode (Asn1PerEncodeBuffer buffer)
{
      // The extension bit is set only when the holder has at least one value, so an empty
      // Asn1OpenExt is encoded the same as a null one.
      bool extbit = (extElem1 != null && extElem1.mValue.Count > 0);
      buffer.EncodeBit (extbit, "extbit");

      // The presence bits are written in the order the PER Decode reads them: movementName,
      // maneuverAssistList, regional.
      buffer.EncodeBit ((movementName != null), null);
      buffer.EncodeBit ((maneuverAssistList != null), null);
      buffer.EncodeBit ((regional != null), null);

      if (movementName != null) {
         buffer.Context.EventDispatcher.StartElement("movementName", -1);
         movementName.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement("movementName", -1);
      }

      // A null required member throws before anything else is written for it.
      if (signalGroup != null) {
         buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
         signalGroup.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement("signalGroup", -1);
      }
      else {
         throw new Asn1MissingRequiredException ("signalGroup");
      }

      if (state_time_speed != null) {
         buffer.Context.EventDispatcher.StartElement("state_time_speed", -1);
         state_time_speed.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement("state_time_speed", -1);
      }
      else {
         throw new Asn1MissingRequiredException ("state_time_speed");
      }

      if (maneuverAssistList != null) {
         buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
         maneuverAssistList.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
      }

      if (regional != null) {
         buffer.Context.EventDispatcher.StartElement("regional", -1);
         regional.Encode (buffer);
         buffer.Context.EventDispatcher.EndElement("regional", -1);
      }

      // The extension part mirrors the decoder: the count as a small length, then the presence
      // bits, then the values.
      if (extbit) {
         int extCount = 0;
         if (extElem1 != null) {
            extCount += extElem1.mValue.Count;
         }
         buffer.EncodeSmallLength (extCount);

         if (extElem1 != null && extElem1.mValue.Count > 0) {
            extElem1.EncodeExtBits (buffer);
         }
         if (extElem1 != null && extElem1.mValue.Count > 0) {
            extElem1.Encode (buffer);
         }
      }
   }

   /* XER decode XmlReader */
   public void DecodeDocument (System.Xml.XmlReader reader)
   {
      // Moves to the first node and requires an element there, then decodes it as the wrapping
      // element.
      reader.Read();
      if (!reader.IsStartElement())
         throw new Asn1Exception("start tag expected");
      Decode (reader, false);
   }

   /* XER decode XmlReader */
   public void Decode (System.Xml.XmlReader reader, bool asGroup)
   {
      // With asGroup, members are read from the current position with no wrapping element of their
      // own; otherwise the wrapper's start tag is consumed first. An empty wrapper element cannot
      // hold the required signalGroup, so it throws.
      Init ();
      if (asGroup || !reader.IsEmptyElement) {
         string name = null;
         if (!asGroup) {
            // Steps into the wrapper's content and skips whitespace and comments, up to the first
            // child element or the end tag.
            reader.Read ();
            reader.MoveToContent ();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
         }
         // The optional movementName is chosen only by local name; if the first element is
         // something else, its name is kept for the signalGroup check.
         if (reader.NodeType == XmlNodeType.Element) {
            name = reader.LocalName;
            if (name.Equals ("movementName")) {
               movementName = new DescriptiveName ();
               movementName.Decode (reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
               if (reader.NodeType == XmlNodeType.Element)
                  name = reader.LocalName;
            }
         }

         // Members must appear in schema order; an element that appears out of place is reported
         // as unexpected here.
         if (reader.NodeType == XmlNodeType.Element) {
            if (name.Equals ("signalGroup")) {
               signalGroup = new SignalGroupID ();
               signalGroup.Decode (reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
            } else {
               throw new Asn1XmlUnexpElemExc (name);
            }
         } else {
            throw new Asn1MissingRequiredException ("signalGroup");
         }

         if (reader.NodeType == XmlNodeType.Element) {
            name = reader.LocalName;
            if (name.Equals ("state-time-speed")) {
               state_time_speed = new MovementEventList ();
               state_time_speed.Decode (reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
            } else {
               throw new Asn1XmlUnexpElemExc (name);
            }
         } else {
            throw new Asn1MissingRequiredException ("state-time-speed");
         }

         // Both optional members hang on this check, so regional may follow directly after
         // state-time-speed when maneuverAssistList is absent.
         if (reader.NodeType == XmlNodeType.Element) {
            name = reader.LocalName;
            if (name.Equals ("maneuverAssistList")) {
               maneuverAssistList = new ManeuverAssistList ();
               maneuverAssistList.Decode (reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
               if (reader.NodeType == XmlNodeType.Element)
                  name = reader.LocalName;
            }

            if (reader.NodeType == XmlNodeType.Element && name.Equals ("regional")) {
               regional = new MovementState_regional ();
               regional.Decode (reader, false);
               reader.MoveToContent();
               if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
            }
         }

         // Every remaining child element is captured as raw text into an open type and stored in
         // document order, using the index extCount1.
         int extCount1 = 0;
         while (reader.NodeType == XmlNodeType.Element) {
            Asn1OpenType newVar = new Asn1OpenType ();
            newVar.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
               throw new XmlException ("tag expected");
            if (extElem1 == null) {
               extElem1 = new Asn1OpenExt ();
            }
            extElem1.SetOpenType (newVar, extCount1);
            extCount1++;
         }

         // Outside group mode, the reader is advanced past the wrapper's end tag.
         if (!asGroup) {
            if (reader.NodeType == XmlNodeType.Element)
               throw new Asn1XmlUnexpElemExc (reader.LocalName);

            reader.Read();
         }
      }
      else {
         throw new Asn1MissingRequiredException ("signalGroup");
      }
   }

      /* XER encode XmlWriter */
    public override void Encode (Asn1XerEncoder buffer, string elemName)
{
      // Without a caller-supplied name, the element is named after the type.
      if (elemName == null)
         elemName = "MovementState";

      buffer.EncodeStartElement (elemName);
      buffer.IncrLevel();

      if (movementName != null) {
         buffer.Context.EventDispatcher.StartElement("movementName", -1);
         movementName.Encode (buffer, "movementName");
         buffer.Context.EventDispatcher.EndElement("movementName", -1);
      }

      buffer.Context.EventDispatcher.StartElement("signalGroup", -1);
      signalGroup.Encode (buffer, "signalGroup");
      buffer.Context.EventDispatcher.EndElement("signalGroup", -1);

      buffer.Context.EventDispatcher.StartElement("state_time_speed", -1);
      // The element name is hyphenated here, matching what the XER Decode looks for.
      state_time_speed.Encode (buffer, "state-time-speed");
      buffer.Context.EventDispatcher.EndElement("state_time_speed", -1);

      if (maneuverAssistList != null) {
         buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
         maneuverAssistList.Encode (buffer, "maneuverAssistList");
         buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
      }

      if (regional != null) {
         buffer.Context.EventDispatcher.StartElement("regional", -1);
         regional.Encode (buffer, "regional");
         buffer.Context.EventDispatcher.EndElement("regional", -1);
      }

      if (extElem1 != null) {
         // The extension holder writes its own captured elements after the known members.
         extElem1.Encode (buffer);
      }

      buffer.DecrLevel();
      buffer.EncodeEndElement (elemName);
   }

    /// <summary>
    /// Writes a readable nested dump, with each member one indent level deeper; absent members are
    /// omitted.
    /// </summary>
    public override void Print(TextWriter _out, string _varName, int _level)
   {
      Indent (_out, _level);
      _out.WriteLine (_varName + " {");
      if (movementName != null)
         movementName.Print(_out, "movementName", _level+1);

      if (signalGroup != null)
         signalGroup.Print(_out, "signalGroup", _level+1);

      if (state_time_speed != null)
         state_time_speed.Print(_out, "state_time_speed", _level+1);

      if (maneuverAssistList != null)
         maneuverAssistList.Print(_out, "maneuverAssistList", _level+1);

      if (regional != null)
         regional.Print(_out, "regional", _level+1);

      if (extElem1 != null) {
         string typeName = extElem1.AsnTypeName;
         // A non-empty extension type name is appended in parentheses, e.g. "extElem1 (X)";
         // otherwise the label is just "extElem1".
         typeName = (typeName != null && !typeName.Equals ("")) ? " (" + typeName + ")" : "";
         extElem1.Print(_out, "extElem1" + typeName, _level+1);
      }
      Indent (_out, _level);
      _out.WriteLine ("}");
   }

   /* Public Element Data */
   public DescriptiveName movementName;
   /// <summary>
   /// Required: the BER and PER decoders reject input without it, and the JSON and PER encoders
   /// throw when it is null.
   /// </summary>
   public SignalGroupID signalGroup;
   /// <summary>
   /// Required in the same way as signalGroup; its JSON and XER name is "state-time-speed".
   /// </summary>
   public MovementEventList state_time_speed;
   /// <summary>
   /// Optional; null means absent and produces a cleared presence bit in PER.
   /// </summary>
   public ManeuverAssistList maneuverAssistList;
   /// <summary>
   /// Optional; null means absent, as for maneuverAssistList.
   /// </summary>
   public MovementState_regional regional;
   /// <summary>
   /// Holds unknown extension content so that it can be encoded again; null, or a holder with no
   /// values in PER, means no extensions.
   /// </summary>
   public Asn1OpenExt extElem1;
}

} // end namespace braroro.elvovia.its.etsi.ts
