/*
 * Holds one sequence value with a required zoneId, four optional components and a holder for
 * unknown extension components, and converts it between memory and BER, JSON, PER and XML forms.
 * Every decoder starts with Init, so any component absent from the input stays null. Each encoder
 * rejects a missing zoneId: BER and XML by calling Encode on it, JSON and PER with an explicit
 * Asn1MissingRequiredException. Every codec except BER encoding rejects a zoneExtension outside 0
 * to 255; the BER and XML encoders check it explicitly, and the PER codec passes the same bounds
 * to the integer codec. The component order zoneId, laneNumber, zoneExtension, zoneHeading, zone,
 * then extensions is shared by every codec, so a new field must be placed consistently in all of
 * them.
 */
namespace braroro.elvovia.its.etsi.ts {
using System;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

/// <summary>
/// Plain data holder with public fields; the codec methods below read and write those fields
/// directly, and callers may also set them by hand before encoding.
/// </summary>
public class GlcPart : Asn1Seq, Asn1XerDecodeMethod {
  /// <summary>
  /// Required component; every decoder fails if it is absent and every encoder needs it set.
  /// </summary>
  public Zid zoneId;
  public LanePosition laneNumber;
  /// <summary>
  /// Held as a plain integer, so the 0 to 255 bounds are enforced only by the explicit checks in
  /// the codec methods, not by the type.
  /// </summary>
  public Asn1Integer zoneExtension;
  public HeadingValue zoneHeading;
  public Zone zone;
  /// <summary>
  /// Collects extension components this code does not know by name, in the order read; null when
  /// there are none.
  /// </summary>
  public Asn1OpenExt extElem1;

  /// <summary>
  /// Runs once, before the first instance of GlcPart is created or any static member is used, and
  /// hands two values from _IVIValues to the Asn1Type setters.
  /// </summary>
  static GlcPart() {
    Asn1Type._SetKey2(_IVIValues._rtkey);
    Asn1Type._SetLicLocation(_IVIValues._licLocation);
  }

  /// <summary>  Default constructor.  Sets all fields to null.
  /// </summary>
  public GlcPart() { Init (); }

  /// <summary>  Constructor.  Sets all fields to the supplied values.
  /// </summary>
  public GlcPart(Zid zoneId_, LanePosition laneNumber_, Asn1Integer zoneExtension_, HeadingValue zoneHeading_, Zone zone_) {
    this.zoneId = zoneId_;
    this.laneNumber = laneNumber_;
    this.zoneExtension = zoneExtension_;
    this.zoneHeading = zoneHeading_;
    this.zone = zone_;
  }

  /// <summary>  Constructor for non-optional components only.  Sets optional
  /// fields to null.
  /// </summary>
  public GlcPart(Zid zoneId_) { 
    // Only zoneId is assigned; the optional fields and extElem1 keep the C# default of null, which
    // the encoders read as absent.
    this.zoneId = zoneId_;
  }

  /// <summary>  Constructor.  Sets all fields to the supplied values.  All primitive
  /// time fields are initialized with objects instead.
  /// </summary>
  public GlcPart(long zoneId_,long laneNumber_,long zoneExtension_,long zoneHeading_,Zone zone_) { 
    // Wraps each long in its component type, so, for example, zoneExtension_ = 300 is accepted
    // here and only fails later when an encoder range-checks it.
    zoneId = new Zid(zoneId_);
    laneNumber = new LanePosition(laneNumber_);
    zoneExtension = new Asn1Integer(zoneExtension_);
    zoneHeading = new HeadingValue(zoneHeading_);
    zone = zone_;
  }

  /// <summary>  Constructor for non-optional components only.  Sets optional
  /// fields to null.  All primitive
  /// time fields are initialized with objects instead.
  /// </summary>
  public GlcPart(long zoneId_) { 
    zoneId = new Zid(zoneId_);
  }

  /// <summary>  Sets all fields of this instance to null.
  /// </summary>
  public void Init() {
    // Every Decode overload calls this first, so decoding into a reused instance never leaves
    // values from an earlier message in fields the new input omits.
    this.zoneId = null;
    this.laneNumber = null;
    this.zoneExtension = null;
    this.zoneHeading = null;
    this.zone = null;
    extElem1 = null;
  }

  /// <summary>  Checks that this instance is equal to the supplied object.
  /// </summary>
  public override bool Equals(Object obj) {
    // Compares all six fields, extElem1 included; a null field matches only a null field, and a
    // set field defers to that component's own Equals.
    if (this == obj) return true;
    if (!(obj is GlcPart)) return false;

    GlcPart cobj = (GlcPart) obj;
    if (this.zoneId == null) {
      if (cobj.zoneId != null) return false;
    } else if (!this.zoneId.Equals(cobj.zoneId)) return false;

    if (this.laneNumber == null) {
      if (cobj.laneNumber != null) return false;
    } else if (!this.laneNumber.Equals(cobj.laneNumber)) return false;

    if (this.zoneExtension == null) {
      if (cobj.zoneExtension != null) return false;
    } else if (!this.zoneExtension.Equals(cobj.zoneExtension)) return false;

    if (this.zoneHeading == null) {
      if (cobj.zoneHeading != null) return false;
    } else if (!this.zoneHeading.Equals(cobj.zoneHeading)) return false;

    if (this.zone == null) {
      if (cobj.zone != null) return false;
    } else if (!this.zone.Equals(cobj.zone)) return false;

    if (this.extElem1 == null) {
      if (cobj.extElem1 != null) return false;
    } else if (!this.extElem1.Equals(cobj.extElem1)) return false;

    return true;
  }

  /// <summary>  Computes a hashcode based on the value of this instance.
  /// </summary>
  public override int GetHashCode() {
    // Starts at 1 and, for each non-null field in order, multiplies by 31 and adds that field's
    // hash; with only zoneId set to a value hashing to 5 the result is 31*1+5 = 36, and adding a
    // zone hashing to 2 gives 36*31+2 = 1118.
    int hc = 1;
    if (this.zoneId != null) {
      hc = (31*hc) + this.zoneId.GetHashCode();
    }
    if (this.laneNumber != null) {
      hc = (31*hc) + this.laneNumber.GetHashCode();
    }
    if (this.zoneExtension != null) {
      hc = (31*hc) + this.zoneExtension.GetHashCode();
    }
    if (this.zoneHeading != null) {
      hc = (31*hc) + this.zoneHeading.GetHashCode();
    }
    if (this.zone != null) {
      hc = (31*hc) + this.zone.GetHashCode();
    }
    if (this.extElem1 != null) {
      hc = (31*hc) + this.extElem1.GetHashCode();
    }
    return hc;
  }

  /// <summary>  Returns type name of this instance.
  /// </summary>
  public String AsnTypeName {
     get{ return "GlcPart";}
  }

  /// <summary>  Returns the number of data fields defined on this instance.
  /// </summary>
  public override int GetElementCount() {
    // Counts extElem1 too, so indexes 0 to 5 are valid for GetElementValue and GetElementName.
    return (6);
  }

  /// <summary>  Returns the value of a specified data field defined on this
  /// instance.
  /// </summary>
  /// <param name="index"> Index of the element to return (0-based).
  /// </param>
  public override Object GetElementValue(int index) {
    switch (index) {
      case 0: return zoneId;
      case 1: return laneNumber;
      case 2: return zoneExtension;
      case 3: return zoneHeading;
      case 4: return zone;
      case 5: return extElem1;
      default: return null;
    }
  }

  /// <summary>  Returns the name of a specified value defined on this instance.
  /// </summary>
  /// <param name="index"> Index of the value to return (0-based).
  /// </param>
  public override String GetElementName(int index) {
    switch (index) {
      case 0: return "zoneId";
      case 1: return "laneNumber";
      case 2: return "zoneExtension";
      case 3: return "zoneHeading";
      case 4: return "zone";
      // The extension holder has no element name, so index 5 returns null here even though
      // GetElementValue returns extElem1 for it.
      case 5: return null;
      default: return null;
    }
  }

  /// <summary>  BER decodes the supplied buffer into this instance.
  /// </summary>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">  Thrown if an error occurs while
  /// decoding.
  /// </exception>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)  {
    // With explicit tagging the SEQUENCE tag is matched and its length used; otherwise the caller
    // has already consumed the tag and passes the length in.
    int len = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
  
    this.Init ();
    // The context bounds the reads to this sequence's contents, and its Expired check later
    // decides whether trailing extension data remains.
    Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, len);
    IntHolder lenHolder = new IntHolder ();
    // zoneId, tag [0], must come first; if its tag does not match, decoding stops with a
    // missing-required error.
    if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 0, lenHolder, true)) {
      int elemLen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("zoneId", -1);
      zoneId = new Zid ();
      zoneId.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("zoneId", -1);
      // Bytes consumed by the component must equal the length from its tag, except when the length
      // is the sentinel -9999, for which no count is compared.
      if ((buffer.ByteCount - elemLen != lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }
    }
    else {
      // Only zoneId has this else branch; the optional components are simply left null when their
      // tags do not match.
      throw new Asn1MissingRequiredException (buffer);
    }

    if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 1, lenHolder, true)) {
      int elemLen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("laneNumber", -1);
      laneNumber = new LanePosition ();
      laneNumber.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);
      if ((buffer.ByteCount - elemLen != lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }
    }

    if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 2, lenHolder, true)) {
      int elemLen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("zoneExtension", -1);
      zoneExtension = new Asn1Integer ();
      zoneExtension.Decode (buffer, false, lenHolder.mValue);
      // The range check runs before EndElement, so a listener sees no end event for an
      // out-of-range value.
      if (zoneExtension.mValue < 0 || zoneExtension.mValue > 255) {
        throw new Asn1ConsVioException ("zoneExtension.mValue", zoneExtension.mValue);
      }

      buffer.Context.EventDispatcher.EndElement ("zoneExtension", -1);
      if ((buffer.ByteCount - elemLen != lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }
    }

    if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.PRIM, 3, lenHolder, true)) {
      int elemLen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("zoneHeading", -1);
      zoneHeading = new HeadingValue ();
      zoneHeading.Decode (buffer, false, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("zoneHeading", -1);
      if ((buffer.ByteCount - elemLen != lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }
    }

    // zone uses a constructed tag [4] and is decoded with explicit tagging, so its own inner tag
    // is read as well.
    if (context.MatchElemTag (Asn1Tag.CTXT, Asn1Tag.CONS, 4, lenHolder, true)) {
      int elemLen = buffer.ByteCount;
      buffer.Context.EventDispatcher.StartElement ("zone", -1);
      zone = new Zone ();
      zone.Decode (buffer, true, lenHolder.mValue);
      buffer.Context.EventDispatcher.EndElement ("zone", -1);
      if ((buffer.ByteCount - elemLen != lenHolder.mValue) && lenHolder.mValue != -9999) {
        throw new Asn1InvalidLengthException ();
      }

      // When the sentinel -9999 length was given for zone, an end-of-contents tag follows it and
      // is consumed here.
      if (lenHolder.mValue == -9999) {
        MatchTag (buffer, Asn1Tag.EOC);
      }
    }

    // Anything left before the sequence length is exhausted is kept as extension data, one
    // component per loop pass.
    if (!context.Expired ()){
      extElem1 = new Asn1OpenExt ();
      while (!context.Expired ()) {
        extElem1.DecodeEventComponent (buffer);
      }
    }
    else {
      extElem1 = null;
    }


    // The matching end-of-contents tag for the outer sequence is read only when this call read its
    // tag and got the sentinel length.
    if (explicitTagging && len == -9999) {
      MatchTag (buffer, Asn1Tag.EOC);
    }
  }

  /// <summary>  BER encodes the contents of this instance.
  /// </summary>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">  Thrown if an error occurs while
  /// encoding.
  /// </exception>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    // Components go from the last one, extElem1, back to zoneId, and each tag and length is
    // emitted after its contents; keep this reverse order when adding fields.
    int totLen = 0;
    int vlen;

    // Extension data is encoded without an added tag, as it already carries its own.
    if (this.extElem1 != null) {
      buffer.Context.EventDispatcher.StartElement("extElem1", -1);
      vlen = extElem1.Encode (buffer, false);
      totLen += vlen;
      buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
    }

    if (this.zone != null) {
      buffer.Context.EventDispatcher.StartElement("zone", -1);
      vlen = zone.Encode (buffer, true);
      // The [4] tag is constructed because zone is written with its own explicit inner tag.
      totLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.CONS, 4, vlen);
      totLen += vlen;
      buffer.Context.EventDispatcher.EndElement ("zone", -1);
    }

    if (this.zoneHeading != null) {
      buffer.Context.EventDispatcher.StartElement("zoneHeading", -1);
      vlen = zoneHeading.Encode (buffer, false);
      totLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 3, vlen);
      totLen += vlen;
      buffer.Context.EventDispatcher.EndElement ("zoneHeading", -1);
    }

    if (this.zoneExtension != null) {
      buffer.Context.EventDispatcher.StartElement("zoneExtension", -1);
      // The bounds are checked before anything of zoneExtension is written, so an out-of-range
      // value such as 256 fails without emitting its bytes.
      if (zoneExtension.mValue < 0 || zoneExtension.mValue > 255) {
        throw new Asn1ConsVioException ("zoneExtension.mValue", zoneExtension.mValue);
      }

      vlen = zoneExtension.Encode (buffer, false);
      totLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 2, vlen);
      totLen += vlen;
      buffer.Context.EventDispatcher.EndElement ("zoneExtension", -1);
    }

    if (this.laneNumber != null) {
      buffer.Context.EventDispatcher.StartElement("laneNumber", -1);
      vlen = laneNumber.Encode (buffer, false);
      totLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 1, vlen);
      totLen += vlen;
      buffer.Context.EventDispatcher.EndElement ("laneNumber", -1);
    }

    // zoneId is always written; there is no null test here, unlike the optional components.
    buffer.Context.EventDispatcher.StartElement("zoneId", -1);
    vlen = zoneId.Encode (buffer, false);
    totLen += buffer.EncodeTagAndLength (Asn1Tag.CTXT, Asn1Tag.PRIM, 0, vlen);
    totLen += vlen;
    buffer.Context.EventDispatcher.EndElement ("zoneId", -1);

    if (explicitTagging) {
      // The SEQUENCE tag wraps the accumulated length of all components, so it must come after all
      // of them.
      totLen += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, totLen);
    }

    return totLen;
  }


  /// <summary>  Decodes the contents of this instance from the supplied JSON decode
  /// buffer.
  /// </summary>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">  Thrown if an error occurs
  /// during decoding
  /// </exception>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeException">  Thrown if a JSON
  /// decoding error occurs.
  /// </exception>
  public override void Decode(Asn1JsonDecodeBuffer buffer)
  {
    Init();

    // One flag per named component (zoneId, laneNumber, zoneExtension, zoneHeading, zone) so a
    // repeated key such as two "zoneId" entries throws a duplicate error.
    bool[] cseq = new bool[5];

    /* Decode tag and length */
    buffer.ReadCharacter('{');

    // An empty object skips the loop, then fails the zoneId check at the end.
    if (buffer.NextCharacterIsNot('}')) {
      for (;;) {
        String tmpbuf = buffer.ReadString();
        buffer.ReadCharacter(':');
        // Keys may arrive in any order; each branch is chosen by the key string read just before
        // the colon.
        if (tmpbuf.Equals("zoneId")) {
          if (cseq[0]) throw new Asn1SetDuplicateException("zoneId");
          else cseq[0] = true;
          zoneId = new Zid();
          zoneId.Decode(buffer);
        } else if (tmpbuf.Equals("laneNumber")) {
          if (cseq[1]) throw new Asn1SetDuplicateException("laneNumber");
          else cseq[1] = true;
          // A JSON null for an optional member is consumed and the field stays null, the same as
          // if the key were missing.
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            laneNumber = new LanePosition();
            laneNumber.Decode(buffer);
          }
        } else if (tmpbuf.Equals("zoneExtension")) {
          if (cseq[2]) throw new Asn1SetDuplicateException("zoneExtension");
          else cseq[2] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            zoneExtension = new Asn1Integer();
            zoneExtension.Decode(buffer);
            if (zoneExtension.mValue < 0 || zoneExtension.mValue > 255) {
              throw new Asn1ConsVioException ("zoneExtension.mValue", zoneExtension.mValue);
            }
          }
        } else if (tmpbuf.Equals("zoneHeading")) {
          if (cseq[3]) throw new Asn1SetDuplicateException("zoneHeading");
          else cseq[3] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            zoneHeading = new HeadingValue();
            zoneHeading.Decode(buffer);
          }
        } else if (tmpbuf.Equals("zone")) {
          if (cseq[4]) throw new Asn1SetDuplicateException("zone");
          else cseq[4] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            zone = new Zone();
            zone.Decode(buffer);
          }
        } else {
          // Unknown keys are handed, with their name, to the extension holder, created on first
          // use; repeats are not checked here.
          if (extElem1 == null) extElem1 = new Asn1OpenExt();
          extElem1.DecodeExtension(buffer, tmpbuf);
        }
        // A comma means another member follows; anything else ends the loop and the closing brace
        // must come next.
        if (buffer.NextCharacterIs(',')) buffer.ReadCharacter(',');
        else break;
      }
    }
    buffer.ReadCharacter('}');

    // Checked after the whole object is read, so presence, not position, is what counts.
    if (zoneId == null) throw new Asn1MissingRequiredException("zoneId");
  }

  /// <summary>  Encodes the contents of this instance to the supplied JSON encode
  /// buffer.
  /// </summary>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">  Thrown if an error occurs
  /// during encoding
  /// </exception>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1JsonEncodeException">  Thrown if a JSON
  /// encoding error occurs.
  /// </exception>
  public override void Encode(Asn1JsonOutputStream outstream)
  {
    outstream.Write('{');
    outstream.IncrLevel();
    outstream.Indent();

    // zoneId is written first with no leading comma, which is why every member after it writes its
    // own comma first.
    if (zoneId == null) throw new Asn1MissingRequiredException("zoneId");
    else {
      outstream.Write('\"');
      outstream.Write("zoneId");
      outstream.Write("\":");
      zoneId.Encode(outstream);
    }

    if (laneNumber != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("laneNumber");
      outstream.Write("\":");
      laneNumber.Encode(outstream);
    }

    if (zoneExtension != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("zoneExtension");
      outstream.Write("\":");
      // The key is already written when this check runs, so a failure leaves a partial member in
      // the stream.
      if (zoneExtension.mValue < 0 || zoneExtension.mValue > 255) {
        throw new Asn1ConsVioException ("zoneExtension.mValue", zoneExtension.mValue);
      }

      zoneExtension.Encode(outstream);
    }

    if (zoneHeading != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("zoneHeading");
      outstream.Write("\":");
      zoneHeading.Encode(outstream);
    }

    if (zone != null) {
      outstream.Write(',');
      outstream.Indent();
      outstream.Write('\"');
      outstream.Write("zone");
      outstream.Write("\":");
      zone.Encode(outstream);
    }

    if (extElem1 != null) {
      outstream.Write(',');
      outstream.Indent();
      // The extension holder writes its own keys and values, so only the separating comma and
      // indent are written here.
      extElem1.Encode (outstream, false);
    }


    outstream.DecrLevel();
    outstream.Indent();
    outstream.Write('}');
  }

  /// <summary>  Decodes the contents of this instance from the supplied PER decode
  /// buffer.
  /// </summary>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">  Thrown if an error occurs
  /// during decoding
  /// </exception>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    Init();

    // The extension bit and four presence bits are read in this fixed order, matching the order
    // PER Encode writes them, before any component value.
    bool extbit = buffer.DecodeBit ("extbit");
    bool optionalBits_laneNumber = buffer.DecodeBit ("laneNumberPresent");
    bool optionalBits_zoneExtension = buffer.DecodeBit ("zoneExtensionPresent");
    bool optionalBits_zoneHeading = buffer.DecodeBit ("zoneHeadingPresent");
    bool optionalBits_zone = buffer.DecodeBit ("zonePresent");

    // zoneId has no presence bit, so it is always decoded.
    if (true) {
      buffer.Context.EventDispatcher.StartElement("zoneId", -1);
      zoneId = new Zid();
      zoneId.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("zoneId", -1);
    }

    if (optionalBits_laneNumber) {
      buffer.Context.EventDispatcher.StartElement("laneNumber", -1);
      laneNumber = new LanePosition();
      laneNumber.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("laneNumber", -1);
    } else {
      laneNumber = null;
    }
    if (optionalBits_zoneExtension) {
      buffer.Context.EventDispatcher.StartElement("zoneExtension", -1);
      zoneExtension = new Asn1Integer();
      // Decoded as an integer constrained to 0 to 255, so the bounds are part of the encoded form
      // and must match PER Encode.
      zoneExtension.Decode(buffer, 0, 255);
      buffer.Context.EventDispatcher.EndElement("zoneExtension", -1);
    } else {
      zoneExtension = null;
    }
    if (optionalBits_zoneHeading) {
      buffer.Context.EventDispatcher.StartElement("zoneHeading", -1);
      zoneHeading = new HeadingValue();
      zoneHeading.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("zoneHeading", -1);
    } else {
      zoneHeading = null;
    }
    if (optionalBits_zone) {
      buffer.Context.EventDispatcher.StartElement("zone", -1);
      zone = new Zone();
      zone.Decode(buffer);
      buffer.Context.EventDispatcher.EndElement("zone", -1);
    } else {
      zone = null;
    }

    if (extbit){
      // The extension count is followed by one presence bit per extension before any extension
      // value, so all bits are read first.
      int numExtElements1 = buffer.DecodeSmallLength ();  // Number of extension elements
      int i = 0;
      int optionalBitOffset = buffer.BitOffset;
      bool[] isPresent = new bool[numExtElements1];
      while (i < numExtElements1) {
        isPresent[i++] = buffer.DecodeBit ("unknown");  // Check if extension elements are present
      }
      i = 0;
      if (i < numExtElements1) {
        extElem1 = new Asn1OpenExt ();
        int k = 0;
        while (i < numExtElements1) {  // Decode extension elements
          // With a count of 3 and bits 1, 0, 1, slots 0 and 2 are decoded and slot 1 is set to
          // null, keeping slot numbers aligned with positions.
          if (isPresent [i]) {
            buffer.Context.EventDispatcher.StartElement("...", -1);
            extElem1.DecodeOpenType (buffer, true, k++);
            buffer.Context.EventDispatcher.EndElement("...", -1);
          }
          else {
            extElem1.SetOpenType (null, k++);
          }
          i++;
        }
      }
      // Extension decoding ends on a byte boundary.
      buffer.ByteAlign ();
    }
  }

  /// <summary>  PER encodes the contents of this instance.
  /// </summary>
  /// <exception cref="Com.Garlabex.Asn1.Runtime.Asn1Exception">  Thrown if an error occurs while
  /// encoding.
  /// </exception>
  public override void Encode(Asn1PerEncodeBuffer buffer)
  {
    // An extension holder that is present but empty is encoded as if there were none, so the
    // decoder will return extElem1 as null.
    bool extbit1 = (this.extElem1 != null && this.extElem1.mValue.Count > 0);
    buffer.EncodeBit (extbit1, "extbit");
    // Each presence bit is written before any component value, in the order PER Decode reads them.
    buffer.EncodeBit(this.laneNumber != null, null);
    buffer.EncodeBit(this.zoneExtension != null, null);
    buffer.EncodeBit(this.zoneHeading != null, null);
    buffer.EncodeBit(this.zone != null, null);

    // The five header bits are already in the buffer when a missing zoneId throws here.
    if (this.zoneId != null) {
      buffer.Context.EventDispatcher.StartElement("zoneId", -1);
      zoneId.Encode(buffer); // non-optional component
      buffer.Context.EventDispatcher.EndElement("zoneId", -1);
    } else {
      throw new Asn1MissingRequiredException ("zoneId");
    }

    if (this.laneNumber != null) {
      buffer.Context.EventDispatcher.StartElement("laneNumber", -1);
      laneNumber.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("laneNumber", -1);
    }

    if (this.zoneExtension != null) {
      buffer.Context.EventDispatcher.StartElement("zoneExtension", -1);
      // The same 0 to 255 bounds as in PER Decode, passed to the integer encoder.
      zoneExtension.Encode (buffer, 0, 255);
      buffer.Context.EventDispatcher.EndElement("zoneExtension", -1);
    }

    if (this.zoneHeading != null) {
      buffer.Context.EventDispatcher.StartElement("zoneHeading", -1);
      zoneHeading.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("zoneHeading", -1);
    }

    if (this.zone != null) {
      buffer.Context.EventDispatcher.StartElement("zone", -1);
      zone.Encode(buffer);
      buffer.Context.EventDispatcher.EndElement("zone", -1);
    }
    // Writes the extension count, then the presence bits, then the values, the same order PER
    // Decode reads them in.
    if (extbit1) {
      int extBitsLen1 = 0;  // Number of extension elements.
      if (this.extElem1 != null) extBitsLen1 += this.extElem1.mValue.Count;
      buffer.EncodeSmallLength (extBitsLen1);
      if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
        extElem1.EncodeExtBits (buffer);  // Encode presence bits
      }
      if (this.extElem1 != null && this.extElem1.mValue.Count > 0) {
        extElem1.Encode (buffer);  // Encode extension elements
      }
    }
  }

  public void DecodeDocument (XmlReader reader)
  {
    // Moves to the first node and requires it to be a start tag before decoding it as a full
    // element.
    reader.Read ();
    if (!reader.IsStartElement ()) {
      throw new Asn1Exception ("start tag expected");
    }

    Decode (reader, false);
  }

  public void Decode(XmlReader reader, bool asGroup) {
    Init ();

    // When asGroup is false the reader sits on GlcPart's own element; when true it is already on
    // the first child.
    if (!asGroup) {
      // An empty element cannot contain the required zoneId.
      if (reader.IsEmptyElement) {
        throw new Asn1MissingRequiredException ("zoneId");
      }
    }

    String elemName = null;
    if (!asGroup) {
      reader.Read ();
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
       throw new XmlException ("tag expected");
      }
    }
    String content;

    // The first child must be zoneId; any other element name throws, and no element at all counts
    // as missing zoneId.
    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      if (elemName.Equals("zoneId"))
      {
        zoneId = new Zid();
        zoneId.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
         throw new XmlException ("tag expected");
        }
      }
      else {
        throw new Asn1XmlUnexpElemExc (elemName);
      }
    }
    else {
      throw new Asn1MissingRequiredException ("zoneId");
    }

    if (reader.NodeType == XmlNodeType.Element) {
      elemName = reader.LocalName;
      // Tracks whether the reader is still on an element after each optional block, so later
      // blocks do not test the name of an end tag.
      bool atElement = true;

      // Optional children are accepted only in the fixed order laneNumber, zoneExtension,
      // zoneHeading, zone; an element in a different order skips the blocks before its own.
      if (elemName.Equals("laneNumber"))
      {
        laneNumber = new LanePosition();
        laneNumber.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
         throw new XmlException ("tag expected");
        }
        atElement = reader.NodeType == XmlNodeType.Element;
        if (atElement) 
          elemName = reader.LocalName;
      }

      if (atElement && elemName.Equals("zoneExtension"))
      {
        zoneExtension = new Asn1Integer();
        // The element text is read as a string and parsed, and the 0 to 255 check follows, as in
        // the other decoders.
        content = reader.ReadElementContentAsString ();
        zoneExtension.DecodeXER(content, null);
        if (zoneExtension.mValue < 0 || zoneExtension.mValue > 255) {
          throw new Asn1ConsVioException ("zoneExtension.mValue", zoneExtension.mValue);
        }

        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
         throw new XmlException ("tag expected");
        }
        atElement = reader.NodeType == XmlNodeType.Element;
        if (atElement) 
          elemName = reader.LocalName;
      }

      if (atElement && elemName.Equals("zoneHeading"))
      {
        zoneHeading = new HeadingValue();
        zoneHeading.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
         throw new XmlException ("tag expected");
        }
        atElement = reader.NodeType == XmlNodeType.Element;
        if (atElement) 
          elemName = reader.LocalName;
      }

      if (atElement && elemName.Equals("zone"))
      {
        zone = new Zone();
        zone.Decode(reader, false);
        reader.MoveToContent();
        if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
         throw new XmlException ("tag expected");
        }
        if (reader.NodeType == XmlNodeType.Element) 
          elemName = reader.LocalName;
      }
    }

    int extCount1 = 0;
    // Every element left over is stored whole as extension data, in order; for example a
    // laneNumber that appears after zoneHeading lands here rather than in laneNumber.
    while (reader.NodeType == XmlNodeType.Element) {
      Asn1OpenType ot = new Asn1OpenType ();
      ot.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
      reader.MoveToContent();
      if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
       throw new XmlException ("tag expected");
      }
      if (extElem1 == null) {
        extElem1 = new Asn1OpenExt ();
      }

      // extCount1 gives each captured element the next slot, starting from 0.
      extElem1.SetOpenType (ot, extCount1);
      extCount1++;
    }  // WHILE
    if (!asGroup) {
      if (reader.NodeType == XmlNodeType.Element) {
       throw new Asn1XmlUnexpElemExc (reader.LocalName);
      }
      // Moves past the closing tag of GlcPart so the caller's reader is positioned after this
      // value.
      reader.Read ();
    }
  }

  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    // With no name given, the element is written as GlcPart.
    if (elemName == null) elemName = "GlcPart";
    buffer.EncodeStartElement(elemName);
    buffer.IncrLevel();

    buffer.Context.EventDispatcher.StartElement("zoneId", -1);
    zoneId.Encode(buffer, "zoneId");
    buffer.Context.EventDispatcher.EndElement("zoneId", -1);

    if (this.laneNumber != null) {
      buffer.Context.EventDispatcher.StartElement("laneNumber", -1);
      laneNumber.Encode(buffer, "laneNumber");
      buffer.Context.EventDispatcher.EndElement("laneNumber", -1);
    }

    if (this.zoneExtension != null) {
      buffer.Context.EventDispatcher.StartElement("zoneExtension", -1);
      // Checked after the StartElement event, so on failure the event has a start without an end.
      if (zoneExtension.mValue < 0 || zoneExtension.mValue > 255) {
        throw new Asn1ConsVioException ("zoneExtension.mValue", zoneExtension.mValue);
      }

      zoneExtension.Encode(buffer, "zoneExtension");
      buffer.Context.EventDispatcher.EndElement("zoneExtension", -1);
    }

    if (this.zoneHeading != null) {
      buffer.Context.EventDispatcher.StartElement("zoneHeading", -1);
      zoneHeading.Encode(buffer, "zoneHeading");
      buffer.Context.EventDispatcher.EndElement("zoneHeading", -1);
    }

    if (this.zone != null) {
      buffer.Context.EventDispatcher.StartElement("zone", -1);
      zone.Encode(buffer, "zone");
      buffer.Context.EventDispatcher.EndElement("zone", -1);
    }

    // Extension data is written after all named components, matching the XML decoder, which treats
    // trailing elements as extensions.
    if (this.extElem1 != null) extElem1.Encode (buffer);

    buffer.DecrLevel();
    buffer.EncodeEndElement(elemName);
  }

  /// <summary>  Prints the value of this instance to the supplied output stream.
  /// </summary>
  /// <param name="_out"> TextWriter instance to print to.
  /// </param>
  /// <param name="_varName"> Variable name to associate with the printed value of
  /// this instance.
  /// </param>
  /// <param name="_level"> Current nesting depth to use when printing this
  /// instance (used to regulate appearance of nested types).
  /// </param>
  public override void Print(TextWriter _out, String _varName, int _level) {
    // Each nested component is printed one level deeper than the braces around it.
    Indent(_out, _level);
    _out.WriteLine(_varName + " {");

    if (this.zoneId != null) {
      zoneId.Print(_out, "zoneId", (_level)+1);
    }

    if (this.laneNumber != null) {
      laneNumber.Print(_out, "laneNumber", (_level)+1);
    }

    if (this.zoneExtension != null) {
      zoneExtension.Print(_out, "zoneExtension", (_level)+1);
    }

    if (this.zoneHeading != null) {
      zoneHeading.Print(_out, "zoneHeading", (_level)+1);
    }

    if (this.zone != null) {
      zone.Print(_out, "zone", (_level)+1);
    }

    if (this.extElem1 != null) {
      // The holder's type name, when non-empty, is added to the label; a type name "Foo" gives the
      // label "extElem1 (Foo)", while null or empty gives just "extElem1".
      String extElemTypeName = extElem1.AsnTypeName;
      if (extElemTypeName != null && extElemTypeName != "") {
        extElemTypeName = " (" + extElemTypeName + ")";
      } else {
        extElemTypeName = "";
      }
      extElem1.Print(_out, "extElem1" + extElemTypeName, (_level)+1);
    }

    Indent(_out, _level);
    _out.WriteLine("}");
  }
} // class GlcPart
}
