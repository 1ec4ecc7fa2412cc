/*
 * Models a two-bit flag set over the runtime's bit-string base, with bit positions 0 and 1 named
 * ingressPath and egressPath. The BER, JSON and XML decoders and encoders all keep the value at
 * exactly two bits. A shorter value is widened by clearing bit 1, and a longer one throws. PER
 * passes 2, 2 as bounds to the base codec instead.
 */
using System;
using System.Xml;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;


namespace braroro.elvovia.its.etsi.ts {
public class LaneDirection : Asn1BitString, Asn1XerDecodeMethod {







  /// <summary>
  /// Bit positions, set to 0 and 1 in the static constructor.
  /// </summary>
  public static readonly int ingressPath;
  public static readonly int egressPath;





  public string AsnTypeName {
    get { return "LaneDirection"; }
  }

  static LaneDirection() {
    ingressPath = 0;
    egressPath = 1;
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }

  /// <summary>
  /// One byte of storage holds the two bits; trimZeroBits is set here and in every other
  /// constructor except the BitArray one.
  /// </summary>
  public LaneDirection () {
    mValue = new byte [1];
    trimZeroBits = true;
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }


  public LaneDirection (byte[] data) : this(data.Length * 8, data) {}


  public LaneDirection (int numbits_, byte[] data) : base (numbits_, data) {
    trimZeroBits = true;
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }


  public LaneDirection (bool[] bitValues) : base (bitValues) {
    trimZeroBits = true;
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }

  public LaneDirection (string value_) : base (value_) {
    trimZeroBits = true;
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }


  public LaneDirection (BitArray bitArray) : base (bitArray) {
    _SetKey2(_DSRCValues._rtkey);
  _SetLicLocation(_DSRCValues._licLocation);
  }


  /// <summary>
  /// After the base decode, a value shorter than two bits is widened by clearing bit 1 and is
  /// accepted, so a single set bit becomes 10. More than two bits throws.
  /// </summary>
  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
                               int implicitLength) {
    base.Decode(buffer, explicitTagging, implicitLength);
    if (Length < 2) {
      Set(1, false); // pad bits to minimum size
      return;
    }
    if (Length > 2)
      { throw new Asn1ConsVioException("Length", Length); }
  }

  /// <summary>
  /// Applies the same rule before writing, so encoding can widen the stored value itself.
  /// </summary>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    if (Length < 2) {
      Set(1, false); // pad bits to minimum size
    }
    else
      if (Length > 2)
        { throw new Asn1ConsVioException("Length", Length); }

    return base.Encode(buffer, explicitTagging);
  }

  /// <summary>
  /// Reads the JSON string form with 2 passed to the base, then applies the two-bit rule.
  /// </summary>
  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    base.DecodeString(buffer, 2);
    if (Length < 2) {
      Set(1, false); // pad bits to minimum size
      return;
    }
    if (Length > 2)
      { throw new Asn1ConsVioException("Length", Length); }
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (Length < 2) {
      Set(1, false); // pad bits to minimum size
    }
    else
      if (Length > 2)
        { throw new Asn1ConsVioException("Length", Length); }

    base.EncodeAsString(outstream);
  }

  /// <summary>
  /// The bounds 2, 2 fix the size for the base codec, so no separate length check follows.
  /// </summary>
  public override void Decode(Asn1PerDecodeBuffer buffer) {
    base.Decode(buffer, 2, 2);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    base.Encode(buffer, 2, 2);
  }

  public void DecodeDocument(XmlReader reader) {
    reader.Read();
    if (!reader.IsStartElement())
      { throw new Asn1Exception("start tag expected"); }

    Decode(reader, false);
  }

  /// <summary>
  /// Reads the element's text, parses it as a bit string, then applies the two-bit rule; asGroup is
  /// not used.
  /// </summary>
  public void Decode(XmlReader reader, bool asGroup) {
    String strVal = reader.ReadElementContentAsString();
    DecodeXER(strVal, null);

    if (Length < 2) {
      Set(1, false); // pad bits to minimum size
      return;
    }
    if (Length > 2)
      { throw new Asn1ConsVioException("Length", Length); }
  }

  /// <summary>
  /// A null elemName falls back to LaneDirection, and the two-bit rule runs before the base writes
  /// the element.
  /// </summary>
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    if (elemName == null) elemName = "LaneDirection";
    if (Length < 2) {
      Set(1, false); // pad bits to minimum size
    }
    else
      if (Length > 2)
        { throw new Asn1ConsVioException("Length", Length); }

    base.Encode(buffer, elemName);
  }

}

}
