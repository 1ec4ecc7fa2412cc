/*
 * Models one ASN.1 SEQUENCE of ten named components, plus an extension holder, as public fields,
 * and converts it to and from BER, PER, JSON and XML (XER) through the Com.Garlabex runtime
 * buffers. Each decoder first calls Init to clear every field, then fills only the components
 * found in the input. relevanceZoneIds and data are the required components: the BER, JSON, PER
 * and XML decoders throw Asn1MissingRequiredException when either is absent. Components are
 * handled in a fixed order that matches context tags 0 to 9, and anything the decoders do not
 * recognise is kept in extElem1. Equals, GetHashCode, the element accessors and Print read the
 * same eleven fields, so adding or reordering a component means updating every one of these
 * methods together.
 */
using System;
using System.IO;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
  /**
   * TcPart
   */
  public class TcPart : Com.Garlabex.Asn1.Runtime.Asn1Seq, Com.Garlabex.Asn1.Runtime.Asn1XerDecodeMethod {
    /** Default constructor */
    public TcPart() {
      // Fields already start as null in a new object, so this call only leaves a default instance
      // in the same cleared state that every decoder starts from.
      Init();
    }

    /** Constructor that takes initial values for all elements */
    public TcPart(TcPart_detectionZoneIds detectionZoneIds_, TcPart_relevanceZoneIds relevanceZoneIds_, Direction direction_, TcPart_driverAwarenessZoneIds driverAwarenessZoneIds_, Com.Garlabex.Asn1.Runtime.Asn1Integer minimumAwarenessTime_, TcPart_applicableLanes applicableLanes_, Com.Garlabex.Asn1.Runtime.Asn1Integer layoutId_, Com.Garlabex.Asn1.Runtime.Asn1Integer preStoredlayoutId_, TcPart_text text_, Com.Garlabex.Asn1.Runtime.Asn1OctetString data_) {
      // Each argument is stored as given. A null for any optional component leaves it absent, and
      // each encoder skips absent optional components.
      this.detectionZoneIds = detectionZoneIds_;
      this.relevanceZoneIds = relevanceZoneIds_;
      this.direction = direction_;
      this.driverAwarenessZoneIds = driverAwarenessZoneIds_;
      this.minimumAwarenessTime = minimumAwarenessTime_;
      this.applicableLanes = applicableLanes_;
      this.layoutId = layoutId_;
      this.preStoredlayoutId = preStoredlayoutId_;
      this.text = text_;
      this.data = data_;
    }

    /** Constructor that takes initial values for mandatory elements */
    public TcPart(TcPart_relevanceZoneIds relevanceZoneIds_, Com.Garlabex.Asn1.Runtime.Asn1OctetString data_) {
      // Only the two required components are set; the other eight components and extElem1 keep
      // their default null, so an encoder writes the smallest valid value.
      this.relevanceZoneIds = relevanceZoneIds_;
      this.data = data_;
    }

    /** Constructor that takes initial values for all elements */
    public TcPart(TcPart_detectionZoneIds detectionZoneIds_, TcPart_relevanceZoneIds relevanceZoneIds_, long direction_, TcPart_driverAwarenessZoneIds driverAwarenessZoneIds_, long minimumAwarenessTime_, TcPart_applicableLanes applicableLanes_, long layoutId_, long preStoredlayoutId_, TcPart_text text_, byte[] data_) {
      // With this overload direction, minimumAwarenessTime, layoutId and preStoredlayoutId are
      // always wrapped and so always present. A minimumAwarenessTime_ of 300 is accepted here; the
      // BER, JSON and XER encoders reject it later with Asn1ConsVioException.
      this.detectionZoneIds = detectionZoneIds_;
      this.relevanceZoneIds = relevanceZoneIds_;
      this.direction = new Direction(direction_);
      this.driverAwarenessZoneIds = driverAwarenessZoneIds_;
      this.minimumAwarenessTime = new Com.Garlabex.Asn1.Runtime.Asn1Integer(minimumAwarenessTime_);
      this.applicableLanes = applicableLanes_;
      this.layoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer(layoutId_);
      this.preStoredlayoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer(preStoredlayoutId_);
      this.text = text_;
      // The byte array is wrapped in an Asn1OctetString, which is the only form the BER, PER, JSON
      // and XER paths read.
      this.data = new Com.Garlabex.Asn1.Runtime.Asn1OctetString(data_);
    }

    /** Constructor that takes initial values for mandatory elements */
    public TcPart(TcPart_relevanceZoneIds relevanceZoneIds_, byte[] data_) {
      // The raw-bytes twin of the mandatory constructor: relevanceZoneIds is stored as given and
      // data_ is wrapped, while every other field stays null.
      this.relevanceZoneIds = relevanceZoneIds_;
      this.data = new Com.Garlabex.Asn1.Runtime.Asn1OctetString(data_);
    }

    /** Initialize fields */
    public void Init() {
      // Clears all eleven fields, including extElem1. The decoders call this first so that a
      // reused instance does not keep components that are missing from the new input.
      this.detectionZoneIds = null;
      this.relevanceZoneIds = null;
      this.direction = null;
      this.driverAwarenessZoneIds = null;
      this.minimumAwarenessTime = null;
      this.applicableLanes = null;
      this.layoutId = null;
      this.preStoredlayoutId = null;
      this.text = null;
      this.data = null;
      this.extElem1 = null;
    }

    /** Returns value of ASN.1 type name */
    public String AsnTypeName {
      // Returns the fixed ASN.1 type name; the XER encoder uses the same literal as its default
      // element name.
      get { return "TcPart"; }
    }

    /** Compares this object to another */
    public override bool Equals(Object obj) {
      // A reference match returns early. The type test also turns away a null argument, because
      // null is never a TcPart.
      if ((object)this == obj) return true;
      if (!(obj is TcPart)) return false;

      TcPart target = (TcPart)obj;

      // Each field follows the same rule: both null counts as equal, exactly one null as unequal,
      // and otherwise the component's own Equals decides. The first mismatch returns false.
      if (this.detectionZoneIds == null) {
        if (target.detectionZoneIds != null)
          return false;
      }
      else if (!this.detectionZoneIds.Equals(target.detectionZoneIds))
        return false;

      if (this.relevanceZoneIds == null) {
        if (target.relevanceZoneIds != null)
          return false;
      }
      else if (!this.relevanceZoneIds.Equals(target.relevanceZoneIds))
        return false;

      if (this.direction == null) {
        if (target.direction != null)
          return false;
      }
      else if (!this.direction.Equals(target.direction))
        return false;

      if (this.driverAwarenessZoneIds == null) {
        if (target.driverAwarenessZoneIds != null)
          return false;
      }
      else if (!this.driverAwarenessZoneIds.Equals(target.driverAwarenessZoneIds))
        return false;

      if (this.minimumAwarenessTime == null) {
        if (target.minimumAwarenessTime != null)
          return false;
      }
      else if (!this.minimumAwarenessTime.Equals(target.minimumAwarenessTime))
        return false;

      if (this.applicableLanes == null) {
        if (target.applicableLanes != null)
          return false;
      }
      else if (!this.applicableLanes.Equals(target.applicableLanes))
        return false;

      if (this.layoutId == null) {
        if (target.layoutId != null)
          return false;
      }
      else if (!this.layoutId.Equals(target.layoutId))
        return false;

      if (this.preStoredlayoutId == null) {
        if (target.preStoredlayoutId != null)
          return false;
      }
      else if (!this.preStoredlayoutId.Equals(target.preStoredlayoutId))
        return false;

      if (this.text == null) {
        if (target.text != null)
          return false;
      }
      else if (!this.text.Equals(target.text))
        return false;

      if (this.data == null) {
        if (target.data != null)
          return false;
      }
      else if (!this.data.Equals(target.data))
        return false;

      // extElem1 is compared as well, so two values that differ only in unknown extension content
      // are not equal.
      if (this.extElem1 == null) {
        if (target.extElem1 != null)
          return false;
      }
      else if (!this.extElem1.Equals(target.extElem1))
        return false;

      return true;
    }

    /// <summary>
    /// Uses a 31-based rolling hash over the present fields. Example: with only relevanceZoneIds
    /// (hash r) and data (hash d) set, the result is 31*(31*1 + r) + d = 961 + 31r + d. In C#'s
    /// default unchecked context the multiplications wrap on overflow.
    /// </summary>
    public override int GetHashCode() {
      int hashCode = 1;

      // Null fields are skipped rather than hashed. This keeps the result consistent with Equals,
      // which treats two nulls as equal.
      if (this.detectionZoneIds != null)
        hashCode = 31 * hashCode + this.detectionZoneIds.GetHashCode();

      if (this.relevanceZoneIds != null)
        hashCode = 31 * hashCode + this.relevanceZoneIds.GetHashCode();

      if (this.direction != null)
        hashCode = 31 * hashCode + this.direction.GetHashCode();

      if (this.driverAwarenessZoneIds != null)
        hashCode = 31 * hashCode + this.driverAwarenessZoneIds.GetHashCode();

      if (this.minimumAwarenessTime != null)
        hashCode = 31 * hashCode + this.minimumAwarenessTime.GetHashCode();

      if (this.applicableLanes != null)
        hashCode = 31 * hashCode + this.applicableLanes.GetHashCode();

      if (this.layoutId != null)
        hashCode = 31 * hashCode + this.layoutId.GetHashCode();

      if (this.preStoredlayoutId != null)
        hashCode = 31 * hashCode + this.preStoredlayoutId.GetHashCode();

      if (this.text != null)
        hashCode = 31 * hashCode + this.text.GetHashCode();

      if (this.data != null)
        hashCode = 31 * hashCode + this.data.GetHashCode();

      if (this.extElem1 != null)
        hashCode = 31 * hashCode + this.extElem1.GetHashCode();


      // Equal objects give equal values, because both methods walk the same eleven fields with the
      // same null handling.
      return hashCode;
    }

  /// <summary>
  /// Public fields hold the decoded or caller-set components. Null means absent. All are optional
  /// except relevanceZoneIds and data, as the decoders show.
  /// </summary>
  public TcPart_detectionZoneIds detectionZoneIds;
  public TcPart_relevanceZoneIds relevanceZoneIds;
  public Direction direction;
  public TcPart_driverAwarenessZoneIds driverAwarenessZoneIds;
  /// <summary>
  /// The BER, JSON and XML decoders, and the BER, JSON and XER encoders, all require this value to
  /// lie from 0 to 255. PER reads and writes it as an integer constrained to 0..255.
  /// </summary>
  public Com.Garlabex.Asn1.Runtime.Asn1Integer minimumAwarenessTime;
  public TcPart_applicableLanes applicableLanes;
  /// <summary>
  /// In PER, a value from 1 to 4 takes the compact constrained form and any other value takes the
  /// extended form. BER, JSON and XML apply no range check to it.
  /// </summary>
  public Com.Garlabex.Asn1.Runtime.Asn1Integer layoutId;
  /// <summary>
  /// PER uses the compact form for values 1 to 64 and the extended form for any other value.
  /// </summary>
  public Com.Garlabex.Asn1.Runtime.Asn1Integer preStoredlayoutId;
  public TcPart_text text;
  /// <summary>
  /// A required component. The BER and XER encoders write it without a null test, so it must be set
  /// before those encoders run.
  /// </summary>
  public Com.Garlabex.Asn1.Runtime.Asn1OctetString data;
  /// <summary>
  /// Collects extension components that are not one of the ten known fields. Each decoder fills it
  /// in its own way, and it stays null when there are none.
  /// </summary>
  public Com.Garlabex.Asn1.Runtime.Asn1OpenExt extElem1;

    /// <summary>
    /// The count includes extElem1, so valid indexes run from 0 to 10, matching GetElementValue.
    /// </summary>
    public override int GetElementCount() {
      return 11;
    }

    /// <summary>
    /// The index order is the declaration order, which is also the BER tag number for indexes 0 to
    /// 9. Any index outside 0 to 10 returns null.
    /// </summary>
    public override Object GetElementValue(int index) {
      switch (index) {
      case 0:
        return detectionZoneIds;
      case 1:
        return relevanceZoneIds;
      case 2:
        return direction;
      case 3:
        return driverAwarenessZoneIds;
      case 4:
        return minimumAwarenessTime;
      case 5:
        return applicableLanes;
      case 6:
        return layoutId;
      case 7:
        return preStoredlayoutId;
      case 8:
        return text;
      case 9:
        return data;
      case 10:
        return extElem1;
      default:
        return null;
      }
    }

    /// <summary>
    /// Index 10, the extension holder, has no name and returns null just like an out-of-range
    /// index. Callers need to handle a null name.
    /// </summary>
    public override String GetElementName(int index) {
      switch (index) {
      case 0:
        return "detectionZoneIds";
      case 1:
        return "relevanceZoneIds";
      case 2:
        return "direction";
      case 3:
        return "driverAwarenessZoneIds";
      case 4:
        return "minimumAwarenessTime";
      case 5:
        return "applicableLanes";
      case 6:
        return "layoutId";
      case 7:
        return "preStoredlayoutId";
      case 8:
        return "text";
      case 9:
        return "data";
      case 10:
        return null;
      default:
        return null;
      }
    }

    /// <summary>
    /// The static constructor runs once before the first TcPart is created or a static member is
    /// used. It passes two _IVIValues values to Asn1Type's static setters.
    /// </summary>
    static TcPart() {
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetKey2(_IVIValues._rtkey);
      Com.Garlabex.Asn1.Runtime.Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }



    /**
     * BER Decode method
     */
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
      int mark;
      // With explicit tagging, MatchTag reads the outer SEQUENCE tag and returns its length.
      // Otherwise the caller has already consumed the tag and passes the length in implicitLength.
      int seqEocLen = (explicitTagging ? Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE) : implicitLength);

      // Init runs only after the outer tag has matched, so a tag mismatch leaves the existing
      // field values untouched.
      Init();

      // The context is bounded by seqEocLen. MatchElemTag and Expired use it to tell whether bytes
      // remain in this sequence.
      Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext context =
        new Com.Garlabex.Asn1.Runtime.Asn1BerDecodeContext (buffer, seqEocLen);

      // One holder is reused for every component. Each successful MatchElemTag overwrites mValue
      // with that component's length.
      Com.Garlabex.Asn1.Runtime.IntHolder elemLen = new Com.Garlabex.Asn1.Runtime.IntHolder();

      // detectionZoneIds is optional. If the next tag is not context-specific constructed [0],
      // this block is skipped, the field stays null, and matching goes on with tag [1].
      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 0, elemLen, true)) {
        // The byte count is recorded before the component is decoded, so the difference afterwards
        // is the number of bytes it actually consumed.
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("detectionZoneIds", -1);
        detectionZoneIds = new TcPart_detectionZoneIds()  ;
        detectionZoneIds.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("detectionZoneIds", -1);

        // The consumed bytes must equal the declared length. Example: a declared length of 12 with
        // only 10 bytes consumed throws Asn1InvalidLengthException. The check is skipped when the
        // length reads -9999.
        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }

        // A -9999 length has no byte count to check. Instead, the component must be followed by an
        // end-of-contents tag, which is consumed here so that the next MatchElemTag sees the next
        // component.
        if (elemLen.mValue == -9999)
          Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
      }


      // Tag [1] must come next. If it is not found, the else branch below throws
      // Asn1MissingRequiredException.
      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 1, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("relevanceZoneIds", -1);
        relevanceZoneIds = new TcPart_relevanceZoneIds()  ;
        relevanceZoneIds.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("relevanceZoneIds", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }

        if (elemLen.mValue == -9999)
          Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
      }

      // Primitive components such as direction take no end-of-contents step after their value;
      // only the length check applies.
      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 2, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("direction", -1);
        direction = new Direction()  ;
        direction.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("direction", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }
      }


      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 3, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("driverAwarenessZoneIds", -1);
        driverAwarenessZoneIds = new TcPart_driverAwarenessZoneIds()  ;
        driverAwarenessZoneIds.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("driverAwarenessZoneIds", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }

        if (elemLen.mValue == -9999)
          Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
      }


      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 4, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("minimumAwarenessTime", -1);
        minimumAwarenessTime = new Com.Garlabex.Asn1.Runtime.Asn1Integer()  ;
        minimumAwarenessTime.Decode (buffer, false, elemLen.mValue);
        // The range check runs right after decoding and before EndElement is sent. Example: a
        // decoded 300 throws Asn1ConsVioException carrying that value.
        if (this.minimumAwarenessTime.mValue < 0L || this.minimumAwarenessTime.mValue > 255L) {
        		throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("minimumAwarenessTime.mValue", this.minimumAwarenessTime.mValue);
      		 }
        buffer.Context.EventDispatcher.EndElement ("minimumAwarenessTime", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }
      }


      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 5, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("applicableLanes", -1);
        applicableLanes = new TcPart_applicableLanes()  ;
        applicableLanes.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("applicableLanes", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }

        if (elemLen.mValue == -9999)
          Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
      }


      // layoutId is read as a plain integer. BER places no 1 to 4 bound on it, unlike the PER
      // path.
      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 6, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("layoutId", -1);
        layoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer()  ;
        layoutId.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("layoutId", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }
      }


      // preStoredlayoutId is likewise read without a bound in BER.
      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 7, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("preStoredlayoutId", -1);
        preStoredlayoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer()  ;
        preStoredlayoutId.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("preStoredlayoutId", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }
      }


      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 8, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("text", -1);
        text = new TcPart_text()  ;
        text.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("text", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }

        if (elemLen.mValue == -9999)
          Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
      }


      // data, tag [9], is the second required component. When it is absent the else branch throws.
      if (context.MatchElemTag (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 9, elemLen, true)) {
        mark = buffer.ByteCount;

        buffer.Context.EventDispatcher.StartElement ("data", -1);
        data = new Com.Garlabex.Asn1.Runtime.Asn1OctetString()  ;
        data.Decode (buffer, false, elemLen.mValue);
        buffer.Context.EventDispatcher.EndElement ("data", -1);

        if (((buffer.ByteCount - mark) != elemLen.mValue) && (elemLen.mValue != -9999)) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1InvalidLengthException();
        }
      }
      else {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException(buffer);
      }

      // Any bytes left in the sequence after data are read one component at a time into a new
      // extElem1 until the context is used up. With nothing left, extElem1 is set to null.
      if (!context.Expired()) {
        extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
        while (!context.Expired()) {
          extElem1.DecodeEventComponent (buffer);
        }
      }
      else {
        extElem1 = null;
      }

      // Only when this method matched the outer tag itself, and that tag's length read -9999, does
      // it consume the closing end-of-contents tag of the whole sequence.
      if (explicitTagging) {
        if (seqEocLen == -9999)
          Com.Garlabex.Asn1.Runtime.Asn1Type.MatchTag (buffer, Com.Garlabex.Asn1.Runtime.Asn1Tag.EOC);
      }
    } // Decode




    /** 
     * BER encode function.
     */
    public override int Encode (Com.Garlabex.Asn1.Runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
      // encodedLength totals every byte written, including each component's tag and length, so the
      // explicit SEQUENCE header can wrap the exact size.
      int encodedLength = 0;
      int componentLen;

      // Fields are visited from last to first, the reverse of Decode's order. extElem1 therefore
      // comes first, and no context tag is added to it here.
      if (extElem1 != null) {
        buffer.Context.EventDispatcher.StartElement ("extElem1", -1);
        componentLen = extElem1.Encode (buffer, false);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("extElem1", -1);
      }

      // data is required and is written without a presence test.
      buffer.Context.EventDispatcher.StartElement ("data", -1);
      componentLen = data.Encode(buffer, false);
      // The value is encoded before its tag and length, so componentLen is already known. Example:
      // a 5-byte data value gives EncodeTagAndLength(CONTEXT, PRIMITIVE, 9, 5), and the total
      // grows by the header bytes plus 5.
      encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 9, componentLen);
      encodedLength += componentLen;
      buffer.Context.EventDispatcher.EndElement ("data", -1);


      if (text != null) {
        buffer.Context.EventDispatcher.StartElement ("text", -1);
        componentLen = text.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 8, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("text", -1);

      }

      if (preStoredlayoutId != null) {
        buffer.Context.EventDispatcher.StartElement ("preStoredlayoutId", -1);
        componentLen = preStoredlayoutId.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 7, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("preStoredlayoutId", -1);

      }

      if (layoutId != null) {
        buffer.Context.EventDispatcher.StartElement ("layoutId", -1);
        componentLen = layoutId.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 6, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("layoutId", -1);

      }

      if (applicableLanes != null) {
        buffer.Context.EventDispatcher.StartElement ("applicableLanes", -1);
        componentLen = applicableLanes.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 5, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("applicableLanes", -1);

      }

      if (minimumAwarenessTime != null) {
        buffer.Context.EventDispatcher.StartElement ("minimumAwarenessTime", -1);
        // The value is rejected before anything of it is written. Example: 256 throws
        // Asn1ConsVioException.
        if (this.minimumAwarenessTime.mValue < 0L || this.minimumAwarenessTime.mValue > 255L) {
        		throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("minimumAwarenessTime.mValue", this.minimumAwarenessTime.mValue);
      		 }
        componentLen = minimumAwarenessTime.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 4, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("minimumAwarenessTime", -1);

      }

      if (driverAwarenessZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement ("driverAwarenessZoneIds", -1);
        componentLen = driverAwarenessZoneIds.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 3, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("driverAwarenessZoneIds", -1);

      }

      if (direction != null) {
        buffer.Context.EventDispatcher.StartElement ("direction", -1);
        componentLen = direction.Encode(buffer, false);
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.PRIMITIVE, 2, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("direction", -1);

      }


      // relevanceZoneIds is required and, like data, is written without a presence test.
      buffer.Context.EventDispatcher.StartElement ("relevanceZoneIds", -1);
      componentLen = relevanceZoneIds.Encode(buffer, false);
      encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 1, componentLen);
      encodedLength += componentLen;
      buffer.Context.EventDispatcher.EndElement ("relevanceZoneIds", -1);


      if (detectionZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement ("detectionZoneIds", -1);
        componentLen = detectionZoneIds.Encode(buffer, false);
        // detectionZoneIds, tag [0], is handled last because of the back-to-front order, so in the
        // output it lands first, ahead of tag [1].
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.CONTEXT, Com.Garlabex.Asn1.Runtime.Asn1Tag.CONSTRUCTED, 0, componentLen);
        encodedLength += componentLen;
        buffer.Context.EventDispatcher.EndElement ("detectionZoneIds", -1);

      }

      // With explicit tagging, a SEQUENCE tag and length sized to everything written so far are
      // added, and their bytes are counted in the return value.
      if (explicitTagging) {
        encodedLength += buffer.EncodeTagAndLength (Com.Garlabex.Asn1.Runtime.Asn1Tag.SEQUENCE, encodedLength);
      }

      return encodedLength;
    } // Encode





    /**
     * JSON decode function.
     */
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1JsonDecodeBuffer buffer) {

      // Clears all fields so that keys missing from the JSON object stay null.
      this.Init();

      // The ten flags follow the GetElementValue index order and catch a repeated key. Unknown
      // keys are not tracked here.
      bool[] childPresent = new bool[10];
      /* Match : character */
      buffer.ReadCharacter('{');

      // An empty object {} skips the loop entirely, then fails the mandatory checks after the
      // closing brace.
      if (buffer.NextCharacterIsNot('}')) {
        while (true) {
          // Keys may arrive in any order. Each pass reads one key, its colon and its value.
          String fieldName = buffer.ReadString();
        /* Match : character */
        buffer.ReadCharacter(':');

        if (fieldName.Equals("detectionZoneIds")) {
          // A second occurrence of the same key throws Asn1SetDuplicateException, even if the
          // first occurrence was a null literal.
          if (childPresent[0])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("detectionZoneIds");
          childPresent[0] = true;
          // A value starting with 'n' is read as a JSON null literal. The field stays null but
          // still counts as seen.
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            detectionZoneIds = new TcPart_detectionZoneIds();
            detectionZoneIds.Decode(buffer);
          }
        }
        else if (fieldName.Equals("relevanceZoneIds")) {
          if (childPresent[1])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("relevanceZoneIds");
          childPresent[1] = true;
          // The required relevanceZoneIds has no null branch; its value always goes to the
          // component's own decoder.
          relevanceZoneIds = new TcPart_relevanceZoneIds();
          relevanceZoneIds.Decode(buffer);
        }
        else if (fieldName.Equals("direction")) {
          if (childPresent[2])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("direction");
          childPresent[2] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            direction = new Direction();
            direction.Decode(buffer);
          }
        }
        else if (fieldName.Equals("driverAwarenessZoneIds")) {
          if (childPresent[3])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("driverAwarenessZoneIds");
          childPresent[3] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            driverAwarenessZoneIds = new TcPart_driverAwarenessZoneIds();
            driverAwarenessZoneIds.Decode(buffer);
          }
        }
        else if (fieldName.Equals("minimumAwarenessTime")) {
          if (childPresent[4])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("minimumAwarenessTime");
          childPresent[4] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            minimumAwarenessTime = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
            minimumAwarenessTime.Decode(buffer);
            // The same 0 to 255 check as in the binary paths. It is skipped when the value is a
            // null literal.
            if (this.minimumAwarenessTime.mValue < 0L || this.minimumAwarenessTime.mValue > 255L) {
        				throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("minimumAwarenessTime.mValue", this.minimumAwarenessTime.mValue);
      		  }
          }
        }
        else if (fieldName.Equals("applicableLanes")) {
          if (childPresent[5])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("applicableLanes");
          childPresent[5] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            applicableLanes = new TcPart_applicableLanes();
            applicableLanes.Decode(buffer);
          }
        }
        else if (fieldName.Equals("layoutId")) {
          if (childPresent[6])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("layoutId");
          childPresent[6] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            layoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
            layoutId.Decode(buffer);
          }
        }
        else if (fieldName.Equals("preStoredlayoutId")) {
          if (childPresent[7])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("preStoredlayoutId");
          childPresent[7] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            preStoredlayoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
            preStoredlayoutId.Decode(buffer);
          }
        }
        else if (fieldName.Equals("text")) {
          if (childPresent[8])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("text");
          childPresent[8] = true;
          if (buffer.NextCharacterIs('n')) {
            buffer.ReadNull();
          } else {
            text = new TcPart_text();
            text.Decode(buffer);
          }
        }
        else if (fieldName.Equals("data")) {
          if (childPresent[9])
            throw new Com.Garlabex.Asn1.Runtime.Asn1SetDuplicateException("data");
          childPresent[9] = true;
          data = new Com.Garlabex.Asn1.Runtime.Asn1OctetString();

          // data is read as a hexadecimal string, matching EncodeAsHex in the JSON encoder.
          data.DecodeAsHex(buffer);
        }
        else {// open type
          // Any unknown key becomes an extension entry. extElem1 is created on the first one and
          // then collects the rest.
          if (extElem1 == null)
            extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
          extElem1.DecodeExtension(buffer, fieldName);
        }
        // A comma means another key follows. Anything else ends the loop, and the closing brace is
        // then required.
        if (!buffer.NextCharacterIs(',')) break;
        /* Match : character */
        buffer.ReadCharacter(',');
        }
      }
      /* Match : character */
      buffer.ReadCharacter('}');

        /* checkMissingMandatory */
        if (relevanceZoneIds == null) {
          // Required fields are checked only once the whole object has been read. Example: {}
          // reaches this point with both required fields null and throws for relevanceZoneIds.
          throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relevanceZoneIds");
        }
        if (data == null) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("data");
        }
    }

    /**
     * JSON Encode function.
     */
    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1JsonOutputStream outstream) {
      // The flag only decides whether a comma goes before relevanceZoneIds, since detectionZoneIds
      // is the only field that can precede it.
      bool lastWasTrue = false;

      /* WriteCharacter '{' */
      outstream.Write('{');
      // Raises the indentation level for the members; it is lowered again before the closing
      // brace.
      outstream.IncrLevel();
      outstream.Indent();

      if (detectionZoneIds != null) {
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("detectionZoneIds");
        outstream.Write("\":");
        detectionZoneIds.Encode(outstream);
        lastWasTrue = true;
      }

      /* checkMissingMandatory */
      if (relevanceZoneIds == null) {
        // The required check comes before relevanceZoneIds' key is written. detectionZoneIds may
        // already be on the stream by then.
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relevanceZoneIds");
      }
      if (lastWasTrue) {
        outstream.Write(',');
        outstream.Indent();
      }

      /* argumentName */
          /* WriteCharacter '"', WriteCharacter : */
      outstream.Write('\"');
      outstream.Write("relevanceZoneIds");
      outstream.Write("\":");
      relevanceZoneIds.Encode(outstream);
      lastWasTrue = true;
      // relevanceZoneIds is always written just before this point, so every later field starts
      // with a comma.
      if (direction != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("direction");
        outstream.Write("\":");
        direction.Encode(outstream);
      }

      if (driverAwarenessZoneIds != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("driverAwarenessZoneIds");
        outstream.Write("\":");
        driverAwarenessZoneIds.Encode(outstream);
      }

      if (minimumAwarenessTime != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("minimumAwarenessTime");
        outstream.Write("\":");
        // The range check comes after the key has been written and before the value is written.
        if (this.minimumAwarenessTime.mValue < 0L || this.minimumAwarenessTime.mValue > 255L) {
        		throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("minimumAwarenessTime.mValue", this.minimumAwarenessTime.mValue);
      		 }
        minimumAwarenessTime.Encode(outstream);
      }

      if (applicableLanes != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("applicableLanes");
        outstream.Write("\":");
        applicableLanes.Encode(outstream);
      }

      if (layoutId != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("layoutId");
        outstream.Write("\":");
        layoutId.Encode(outstream);
      }

      if (preStoredlayoutId != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("preStoredlayoutId");
        outstream.Write("\":");
        preStoredlayoutId.Encode(outstream);
      }

      if (text != null) {
        /* WriteCharacter , */
        outstream.Write(',');
        outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
        outstream.Write('\"');
        outstream.Write("text");
        outstream.Write("\":");
        text.Encode(outstream);
      }

      /* checkMissingMandatory */
      if (data == null) {
        // data is required, and its comma is unconditional because relevanceZoneIds always
        // precedes it.
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("data");
      }
      /* WriteCharacter , */
      outstream.Write(',');
      outstream.Indent();
          /* WriteCharacter '"', WriteCharacter : */
      outstream.Write('\"');
      outstream.Write("data");
      outstream.Write("\":");
      {
          // Writes data as a hex string, the form DecodeAsHex reads back.
          data.EncodeAsHex(outstream);
      }

      // Extension entries follow data and, like every other field after relevanceZoneIds, are
      // preceded by a comma.
      if (this.extElem1 != null) {   /* Add "...": */
        outstream.Write(',');
        outstream.Indent();
        this.extElem1.Encode(outstream, false);
      }

      /* WriteCharacter '}' */
      outstream.DecrLevel();
      // Indent runs after DecrLevel, so the closing brace lines up with the opening one.
      outstream.Indent();
      outstream.Write('}');
    } // Encode



    /**
     * PER Decode method
     */
    public override void Decode (Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer buffer) {

      // Clears all fields, then reads the preamble bits in the same order the PER encoder writes
      // them.
      this.Init();
      // The first bit says whether extension additions follow data. The next eight bits flag, in
      // field order, which optional components are present. The two required components have no
      // bit.
      bool optionsext = buffer.DecodeBit("extbit");
      bool optionsdType = buffer.DecodeBit("detectionZoneIdsPresent");
      bool optionsdirType = buffer.DecodeBit("directionPresent");
      bool optionsdrType = buffer.DecodeBit("driverAwarenessZoneIdsPresent");
      bool optionsminimumAwarenessTimeType = buffer.DecodeBit("minimumAwarenessTimePresent");
      bool optionsapplicableLanesType = buffer.DecodeBit("applicableLanesPresent");
      bool optionslayoutIdType = buffer.DecodeBit("layoutIdPresent");
      bool optionsprestoredlayoutIdType = buffer.DecodeBit("preStoredlayoutIdPresent");
      bool optionstextType = buffer.DecodeBit("textPresent");

      // Each optional component is decoded only when its presence bit is set; otherwise it is
      // explicitly left null.
      if (optionsdType) {
        buffer.Context.EventDispatcher.StartElement("detectionZoneIds", -1);

        detectionZoneIds = new TcPart_detectionZoneIds();
      detectionZoneIds.Decode(buffer);


        buffer.Context.EventDispatcher.EndElement("detectionZoneIds", -1);
      } else
         detectionZoneIds = null;
         // This runs whatever the previous bit was. relevanceZoneIds has no presence bit and is
         // always decoded.
         buffer.Context.EventDispatcher.StartElement("relevanceZoneIds", -1);

      relevanceZoneIds = new TcPart_relevanceZoneIds();
      relevanceZoneIds.Decode(buffer);


      buffer.Context.EventDispatcher.EndElement("relevanceZoneIds", -1);

      if (optionsdirType) {
        buffer.Context.EventDispatcher.StartElement("direction", -1);

        direction = new Direction();
      direction.Decode(buffer);


        buffer.Context.EventDispatcher.EndElement("direction", -1);
      } else
         direction = null;

      if (optionsdrType) {
        buffer.Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);

        driverAwarenessZoneIds = new TcPart_driverAwarenessZoneIds();
      driverAwarenessZoneIds.Decode(buffer);


        buffer.Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
      } else
         driverAwarenessZoneIds = null;

      if (optionsminimumAwarenessTimeType) {
        buffer.Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);

        minimumAwarenessTime = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
      // Decoded as an integer constrained to 0..255, the same bounds the encoder passes.
      this.minimumAwarenessTime.Decode(buffer, 0, 255);


        buffer.Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
      } else
         minimumAwarenessTime = null;

      if (optionsapplicableLanesType) {
        buffer.Context.EventDispatcher.StartElement("applicableLanes", -1);

        applicableLanes = new TcPart_applicableLanes();
      applicableLanes.Decode(buffer);


        buffer.Context.EventDispatcher.EndElement("applicableLanes", -1);
      } else
         applicableLanes = null;

      if (optionslayoutIdType) {
        buffer.Context.EventDispatcher.StartElement("layoutId", -1);

        layoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
      // A clear extbit_1 means the value was sent in the compact form within 1 to 4. A set bit
      // means it was sent as an unconstrained integer.
      if (!buffer.DecodeBit("extbit_1")) {
        this.layoutId.Decode(buffer, 1, 4);
      }
      else { 
      this.layoutId.Decode(buffer);
      }


        buffer.Context.EventDispatcher.EndElement("layoutId", -1);
      } else
         layoutId = null;

      if (optionsprestoredlayoutIdType) {
        buffer.Context.EventDispatcher.StartElement("preStoredlayoutId", -1);

        preStoredlayoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();
      if (!buffer.DecodeBit("extbit_2")) {
        // The same scheme as layoutId, with a compact range of 1 to 64 and an extbit_2 flag.
        this.preStoredlayoutId.Decode(buffer, 1, 64);
      }
      else { 
      this.preStoredlayoutId.Decode(buffer);
      }


        buffer.Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
      } else
         preStoredlayoutId = null;

      if (optionstextType) {
        buffer.Context.EventDispatcher.StartElement("text", -1);

        text = new TcPart_text();
      text.Decode(buffer);


        buffer.Context.EventDispatcher.EndElement("text", -1);
      } else
         text = null;
         // data is required, so it is decoded unconditionally after the optional text.
         buffer.Context.EventDispatcher.StartElement("data", -1);

      data = new Com.Garlabex.Asn1.Runtime.Asn1OctetString();
      data.Decode(buffer);


      buffer.Context.EventDispatcher.EndElement("data", -1);

      // Extension additions are read only when the first preamble bit was set.
      if (optionsext) {
        // The count gives how many extension bits follow. Every bit is read into extBits before
        // any value is decoded.
        int bmplength = buffer.DecodeSmallLength();
        int i1 = 0;
        int startBitOffset = buffer.BitOffset;
        bool[] extBits = new bool[bmplength];
        while (i1 < bmplength) {
          extBits[i1++] = buffer.DecodeBit("unknown");
        }
        i1 = 0;

        // i1 has been reset to 0, so this block runs only when the count is at least 1, and
        // extElem1 is created only then.
        if (i1 < bmplength) {
          extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
          int ve = 0;
          while (i1 < bmplength) {
            // A set bit decodes one open-type value at slot ve. A clear bit stores null at that
            // slot, so positions stay aligned. Example: bits 1,0,1 decode slots 0 and 2 and leave
            // slot 1 null.
            if (extBits[i1]) {
              buffer.Context.EventDispatcher.StartElement("...", -1);

              extElem1.DecodeOpenType(buffer, true, ve++);

              buffer.Context.EventDispatcher.EndElement("...", -1);
            }
            else {
              extElem1.SetOpenType((Com.Garlabex.Asn1.Runtime.Asn1OpenType)null, ve++);
            }
            i1++;
          }
        }
        // Realigns the buffer to a byte boundary after the extension values.
        buffer.ByteAlign();
      } // if (options.ext) 
    }


    /**
     * PER encode function.
     */
    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer buffer) {

/* Do we have to add an extension option bitmap */
      bool extMapBit = ((extElem1 != null) && extElem1.mValue.Count > 0) ? true : false;

      // The extension bit is set only when extElem1 exists and holds at least one value. An empty
      // extElem1 writes false and no bitmap.
      buffer.EncodeBit(extMapBit, "extbit");
      // The presence bits must be written in the same order the decoder reads them:
      // detectionZoneIds, direction, driverAwarenessZoneIds, minimumAwarenessTime,
      // applicableLanes, layoutId, preStoredlayoutId, text.
      buffer.EncodeBit(detectionZoneIds != null, null);

      buffer.EncodeBit(direction != null, null);

      buffer.EncodeBit(driverAwarenessZoneIds != null, null);

      buffer.EncodeBit(minimumAwarenessTime != null, null);

      buffer.EncodeBit(applicableLanes != null, null);

      buffer.EncodeBit(layoutId != null, null);

      buffer.EncodeBit(preStoredlayoutId != null, null);

      buffer.EncodeBit(text != null, null);

      if (detectionZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement("detectionZoneIds", -1);

        detectionZoneIds.Encode(buffer);


        buffer.Context.EventDispatcher.EndElement("detectionZoneIds", -1);
      }
      // relevanceZoneIds has no presence bit, so it must be set; a null value throws here.
      if (relevanceZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement("relevanceZoneIds", -1);

        relevanceZoneIds.Encode(buffer);

        buffer.Context.EventDispatcher.EndElement("relevanceZoneIds", -1);
      } else { 
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relevanceZoneIds");
      }

      if (direction != null) {
        buffer.Context.EventDispatcher.StartElement("direction", -1);
        this.direction.Encode(buffer);

        buffer.Context.EventDispatcher.EndElement("direction", -1);
      }
      if (driverAwarenessZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);

        driverAwarenessZoneIds.Encode(buffer);


        buffer.Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
      }
      if (minimumAwarenessTime != null) {
        buffer.Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);

        // Written as an integer constrained to 0..255, the bounds the decoder expects.
        minimumAwarenessTime.Encode(buffer, 0, 255);

        buffer.Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
      }
      if (applicableLanes != null) {
        buffer.Context.EventDispatcher.StartElement("applicableLanes", -1);

        applicableLanes.Encode(buffer);


        buffer.Context.EventDispatcher.EndElement("applicableLanes", -1);
      }
      if (layoutId != null) {
        buffer.Context.EventDispatcher.StartElement("layoutId", -1);

        // Example: a layoutId of 3 writes extbit_1 = false and the compact 1..4 form. A layoutId
        // of 0 or 5 writes true and an unconstrained integer. The decoder branches on the same
        // bit.
        if (this.layoutId.mValue >= 1 && this.layoutId.mValue <= 4) {
          buffer.EncodeBit(false, "extbit_1");
          this.layoutId.Encode(buffer, 1, 4);
        }
        else {
          buffer.EncodeBit(true, "extbit_1");
          this.layoutId.Encode(buffer);
        }


        buffer.Context.EventDispatcher.EndElement("layoutId", -1);
      }
      if (preStoredlayoutId != null) {
        buffer.Context.EventDispatcher.StartElement("preStoredlayoutId", -1);

        // Example: 64 takes the compact 1..64 form, and 65 sets extbit_2 and is sent
        // unconstrained.
        if (this.preStoredlayoutId.mValue >= 1 && this.preStoredlayoutId.mValue <= 64) {
          buffer.EncodeBit(false, "extbit_2");
          this.preStoredlayoutId.Encode(buffer, 1, 64);
        }
        else {
          buffer.EncodeBit(true, "extbit_2");
          this.preStoredlayoutId.Encode(buffer);
        }


        buffer.Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
      }
      if (text != null) {
        buffer.Context.EventDispatcher.StartElement("text", -1);

        text.Encode(buffer);


        buffer.Context.EventDispatcher.EndElement("text", -1);
      }
      // data is required. A null value throws after the earlier components have already been
      // written to the buffer.
      if (data != null) {
        buffer.Context.EventDispatcher.StartElement("data", -1);

        data.Encode(buffer);


        buffer.Context.EventDispatcher.EndElement("data", -1);
      } else { 
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("data");
      }


      // Only when the preamble announced extensions are the length, the bitmap and the values
      // written, in that order.
      if (extMapBit) {
 /* Encode bitMap + open types */
        int ebmplength = 0;
        if (extElem1 != null) {
          ebmplength += extElem1.mValue.Count;
        }
        // The small length carries the number of extension slots, which the decoder uses to size
        // its bit array.
        buffer.EncodeSmallLength(ebmplength);
        if (extElem1 != null && extElem1.mValue.Count > 0) { 
          extElem1.EncodeExtBits(buffer);
        } 
        if (extElem1 != null && extElem1.mValue.Count > 0) { 
          extElem1.Encode(buffer);
        } 
      }  // if (extMapBit) 
    }

    /**
     * XML Decode method.
     */
    public void DecodeDocument(System.Xml.XmlReader reader) {
      /* read in the next tag into the reader's buffer */
      reader.Read();

      // Reads the first node and insists it is a start tag before handing over to Decode.
      if (!reader.IsStartElement()) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
      }

      // asGroup is false, so Decode expects to be positioned on this value's own wrapper element.
      Decode(reader, false);
    }

    /// <summary>
    /// Reads the child elements in declaration order. A component is taken only when the current
    /// element's local name matches it. Otherwise the reader stays put for the next check.
    /// </summary>
    public void Decode(System.Xml.XmlReader reader, bool asGroup) {
      this.Init();

      // An empty wrapper element such as <TcPart/> cannot hold the required relevanceZoneIds, so
      // it is rejected at once.
      if (!asGroup && reader.IsEmptyElement) {
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relevanceZoneIds");
      }   

      String elemName = null;

      if (!asGroup) {
        // Moves off the wrapper's start tag to its first child, or to its end tag when it has no
        // content.
        reader.Read();
        reader.MoveToContent();

        if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
          (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
          throw new System.Xml.XmlException("tag expected");
        }
      }

/* detectionZoneIds is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        // The name of the current child. The optional blocks update it whenever they consume an
        // element.
        elemName = reader.LocalName;

        if (elemName.Equals("detectionZoneIds")) {
          detectionZoneIds = new TcPart_detectionZoneIds();

          detectionZoneIds.Decode(reader, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
      // If the optional detectionZoneIds was missing, elemName still holds the first child's name.
      // This branch then sees relevanceZoneIds directly or throws.
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("relevanceZoneIds")) {
          relevanceZoneIds = new TcPart_relevanceZoneIds();

          relevanceZoneIds.Decode(reader, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
          (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
        } else {
          // Any other element at this point, for example an optional element out of order, raises
          // Asn1XmlUnexpElemExc.
          throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
        }
      } else { 
        // Reaching the wrapper's end tag without a relevanceZoneIds element is reported as a
        // missing required component.
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("relevanceZoneIds");
      }


/* direction is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        // The name is read again here because the relevanceZoneIds branch does not update
        // elemName.
        elemName = reader.LocalName;

        if (elemName.Equals("direction")) {
          direction = new Direction();

          direction.Decode(reader, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
/* driverAwarenessZoneIds is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("driverAwarenessZoneIds")) {
          driverAwarenessZoneIds = new TcPart_driverAwarenessZoneIds();

          driverAwarenessZoneIds.Decode(reader, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
/* minimumAwarenessTime is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("minimumAwarenessTime")) {
          minimumAwarenessTime = new Com.Garlabex.Asn1.Runtime.Asn1Integer();

          // ReadElementContentAsString takes the element's text and moves past its end tag, so
          // DecodeXER only has to parse the string.
          String contentString0 = reader.ReadElementContentAsString();
         	minimumAwarenessTime.DecodeXER(contentString0, null);
          // The same 0 to 255 bound as the other decoders. It is checked before the reader moves
          // on.
          if (this.minimumAwarenessTime.mValue < 0L || this.minimumAwarenessTime.mValue > 255L) {
        		throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("minimumAwarenessTime.mValue", this.minimumAwarenessTime.mValue);
      		 }
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
/* applicableLanes is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("applicableLanes")) {
          applicableLanes = new TcPart_applicableLanes();

          applicableLanes.Decode(reader, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
/* layoutId is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("layoutId")) {
          layoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();

          String contentString0 = reader.ReadElementContentAsString();
         	layoutId.DecodeXER(contentString0, null);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
/* preStoredlayoutId is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("preStoredlayoutId")) {
          preStoredlayoutId = new Com.Garlabex.Asn1.Runtime.Asn1Integer();

          String contentString0 = reader.ReadElementContentAsString();
         	preStoredlayoutId.DecodeXER(contentString0, null);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
/* text is optional */
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        if (elemName.Equals("text")) {
          text = new TcPart_text();

          text.Decode(reader, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
          if (reader.NodeType == System.Xml.XmlNodeType.Element) {
            elemName = reader.LocalName;
          }
        }
      }
      if (reader.NodeType == System.Xml.XmlNodeType.Element) {
        // data must be the next element. Any other name here throws, and an end tag here means
        // data is missing.
        if (elemName.Equals("data")) {
          data = new Com.Garlabex.Asn1.Runtime.Asn1OctetString();

          String contentString0 = reader.ReadElementContentAsString();
         	// The element text is parsed into the octet string.
         	data.DecodeXER(contentString0, null, false);
          reader.MoveToContent();

          if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
            (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
            throw new System.Xml.XmlException("tag expected");
          }
        } else {
          throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(elemName);
        }
      } else { 
        throw new Com.Garlabex.Asn1.Runtime.Asn1MissingRequiredException("data");
      }


      // Every element left after data is captured as raw character data into an open type at the
      // next slot index. extElem1 is created only when at least one such element exists.
      int ve = 0;
      while (reader.NodeType == System.Xml.XmlNodeType.Element) {
        Com.Garlabex.Asn1.Runtime.Asn1OpenType an = new Com.Garlabex.Asn1.Runtime.Asn1OpenType();

        an.SetCharData(Com.Garlabex.Asn1.Runtime.Asn1XmlUtil.CaptureElement(reader, false, false), 3);
        reader.MoveToContent();

        if ((reader.NodeType != System.Xml.XmlNodeType.Element) &&
          (reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
          throw new System.Xml.XmlException("tag expected");
        }
        if (null == extElem1)
          extElem1 = new Com.Garlabex.Asn1.Runtime.Asn1OpenExt();
        extElem1.SetOpenType(an, ve++);
      } // while(reader.NodeType == System.Xml.XmlNodeType.Element) 


      // Only a value read as its own element consumes the wrapper's end tag. In group mode the
      // caller owns the surrounding tags.
      if (!asGroup) {
        /* unrecognized element */
        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
          throw new Com.Garlabex.Asn1.Runtime.Asn1XmlUnexpElemExc(reader.LocalName);
        }
        /* read in the end tag */
        reader.Read();
      }
    } // Decode


    /**
     * XER Encode method using an XmlWriter.
     */
    public override void Encode (Com.Garlabex.Asn1.Runtime.Asn1XerEncoder buffer, String elemName) {
      // Falls back to the type's own name when the caller supplies no element name.
      if (elemName == null) {
        elemName = "TcPart";
      }

      buffer.EncodeStartElement(elemName);

      // Children are written one level deeper. DecrLevel restores the level before the end tag.
      buffer.IncrLevel();
      if (detectionZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement("detectionZoneIds", -1);
        detectionZoneIds.Encode(buffer, "detectionZoneIds");
        buffer.Context.EventDispatcher.EndElement("detectionZoneIds", -1);
      }
      // relevanceZoneIds is required and written without a presence test, as is data further down.
      buffer.Context.EventDispatcher.StartElement("relevanceZoneIds", -1);

      relevanceZoneIds.Encode(buffer, "relevanceZoneIds");
      buffer.Context.EventDispatcher.EndElement("relevanceZoneIds", -1);
      if (direction != null) {
        buffer.Context.EventDispatcher.StartElement("direction", -1);

        direction.Encode(buffer, "direction");
        buffer.Context.EventDispatcher.EndElement("direction", -1);
      }
      if (driverAwarenessZoneIds != null) {
        buffer.Context.EventDispatcher.StartElement("driverAwarenessZoneIds", -1);

        driverAwarenessZoneIds.Encode(buffer, "driverAwarenessZoneIds");
        buffer.Context.EventDispatcher.EndElement("driverAwarenessZoneIds", -1);
      }
      if (minimumAwarenessTime != null) {
        buffer.Context.EventDispatcher.StartElement("minimumAwarenessTime", -1);
        // Rejects an out-of-range value before its element is written. Example: 256 throws
        // Asn1ConsVioException.
        if (this.minimumAwarenessTime.mValue < 0L || this.minimumAwarenessTime.mValue > 255L) {
        		throw new Com.Garlabex.Asn1.Runtime.Asn1ConsVioException("minimumAwarenessTime.mValue", this.minimumAwarenessTime.mValue);
      		 }
        minimumAwarenessTime.Encode(buffer, "minimumAwarenessTime");
        buffer.Context.EventDispatcher.EndElement("minimumAwarenessTime", -1);
      }
      if (applicableLanes != null) {
        buffer.Context.EventDispatcher.StartElement("applicableLanes", -1);

        applicableLanes.Encode(buffer, "applicableLanes");
        buffer.Context.EventDispatcher.EndElement("applicableLanes", -1);
      }
      if (layoutId != null) {
        buffer.Context.EventDispatcher.StartElement("layoutId", -1);

        layoutId.Encode(buffer, "layoutId");
        buffer.Context.EventDispatcher.EndElement("layoutId", -1);
      }
      if (preStoredlayoutId != null) {
        buffer.Context.EventDispatcher.StartElement("preStoredlayoutId", -1);

        preStoredlayoutId.Encode(buffer, "preStoredlayoutId");
        buffer.Context.EventDispatcher.EndElement("preStoredlayoutId", -1);
      }
      if (text != null) {
        buffer.Context.EventDispatcher.StartElement("text", -1);

        text.Encode(buffer, "text");
        buffer.Context.EventDispatcher.EndElement("text", -1);
      }
      buffer.Context.EventDispatcher.StartElement("data", -1);

      data.Encode(buffer, "data");
      buffer.Context.EventDispatcher.EndElement("data", -1);


      // Extension content follows data, the same position the XML decoder reads it from.
      if (this.extElem1 != null) { /* encode "..." here */
        this.extElem1.Encode(buffer);
      } // "..."

      buffer.DecrLevel();

      buffer.EncodeEndElement(elemName);
    } // Encode

    /// <summary>
    /// Writes a readable tree. Each present component is printed one level deeper, using the
    /// runtime's Indent helper.
    /// </summary>
    public override void Print (System.IO.TextWriter _out, String _varName, int _level) {
    	  Indent(_out, _level);
      	// Opens the block with the variable name. The matching closing brace is written at the
      	// same level at the end.
      	_out.WriteLine(_varName + " {");

      if (detectionZoneIds != null) {
        detectionZoneIds.Print(_out, "detectionZoneIds", _level+1);
      }

      // relevanceZoneIds is printed only when set, so an incomplete value can still be dumped.
      if (relevanceZoneIds != null) {
        relevanceZoneIds.Print(_out, "relevanceZoneIds", _level+1);
      }

      if (direction != null) {
        direction.Print(_out, "direction", _level+1);
      }

      if (driverAwarenessZoneIds != null) {
        driverAwarenessZoneIds.Print(_out, "driverAwarenessZoneIds", _level+1);
      }

      if (minimumAwarenessTime != null) {
        minimumAwarenessTime.Print(_out, "minimumAwarenessTime", _level+1);
      }

      if (applicableLanes != null) {
        applicableLanes.Print(_out, "applicableLanes", _level+1);
      }

      if (layoutId != null) {
        layoutId.Print(_out, "layoutId", _level+1);
      }

      if (preStoredlayoutId != null) {
        preStoredlayoutId.Print(_out, "preStoredlayoutId", _level+1);
      }

      if (text != null) {
        text.Print(_out, "text", _level+1);
      }

      if (data != null) {
        data.Print(_out, "data", _level+1);
      }

      // The extension's type name is added in parentheses when it is not empty. Example: a type
      // name Foo prints as "extElem1 (Foo)", and an empty or null name prints as plain "extElem1".
      if (extElem1 != null) {
        String typeName = extElem1.AsnTypeName;
        if (null != typeName && !typeName.Equals("")) {
          typeName = " (" + typeName + ")";
        }
        else {
          typeName = "";
        }
        extElem1.Print(_out, "extElem1" + typeName, _level+1);
      }


      // Closes the block at the caller's indentation level.
      Indent(_out, _level);
      _out.WriteLine("}");
    }

  } // TcPart

} // braroro.elvovia.its.etsi.ts
