/*
 * Wraps a two-bit bit string whose bit 0 and bit 1 are named by the static fields, relying on
 * Asn1BitString for the actual coding. The BER, JSON and XML paths hold the size at 2: a shorter
 * value gets bit 1 set to false and a longer one throws Asn1ConsVioException. PER passes the 2..2
 * size bounds to the base instead. The constructors set trimZeroBits, all but the BitArray one,
 * and register _ITS_ContainerValues._rtkey and _licLocation.
 */
namespace braroro.elvovia.its.etsi.ts{

using System;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;

/**
 * 
 * ASN.1 Bit-String "LightBarSirenInUse ::= BIT STRING (
 * SIZE(2),
 * lightBarActivated (0), 
 * sirenActivated (1) 
 * )". 
 */
public class LightBarSirenInUse : Asn1BitString, Asn1XerDecodeMethod {


  public static readonly int lightBarActivated = 0;

  public static readonly int sirenActivated = 1;

  public string AsnTypeName {
    get { return "LightBarSirenInUse"; }
  }

static LightBarSirenInUse()
{
  Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
  Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
}

  /// <summary>
  /// One byte of storage covers both bits.
  /// </summary>
  public LightBarSirenInUse() {
    mValue = new byte[1];
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  /// <summary>
  /// The bit count is eight per byte, e.g. one byte of data gives numbits 8.
  /// </summary>
  public LightBarSirenInUse(byte[] data) :
    this(data.Length * 8, data) { }

  public LightBarSirenInUse(int numbits_, byte[] data) : base (numbits_, data) {
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public LightBarSirenInUse(bool[] bitValues) : base(bitValues) {
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public LightBarSirenInUse(String value_) : base(value_) {
    trimZeroBits = true;
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public LightBarSirenInUse(BitArray bitArray) : base(bitArray) {
    Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
    Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
  }

  public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging,
    int implicitLength) {
    base.Decode(buffer, explicitTagging, implicitLength);
    // A value shorter than two bits has bit 1 written as false so both named bits are present,
    // e.g. a single set bit becomes set, clear.
    if (Length < 2) {
      Set(1, false);
      return;
    }
    if (Length > 2) {
      throw new Asn1ConsVioException("Length", (long)Length);
    }
  }

  /// <summary>
  /// The same size rule is applied before encoding, so a short value is extended in place and a
  /// long one is rejected.
  /// </summary>
  public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
    if (Length < 2) {
      Set(1, false);
    }
    else
    if (Length > 2) {
      throw new Asn1ConsVioException("Length", (long)Length);
    }

    return base.Encode(buffer, explicitTagging);
  }

  public override void Decode(Asn1JsonDecodeBuffer buffer) {
    // The 2 passed here is the expected bit count; the size checks still follow.
    base.DecodeString(buffer, 2);
    if (Length < 2) {
      Set(1, false);
      return;
    }
    if (Length > 2) {
      throw new Asn1ConsVioException("Length", (long)Length);
    }
  }

  public override void Encode(Asn1JsonOutputStream outstream) {
    if (Length < 2) {
      Set(1, false);
    }
    else
    if (Length > 2) {
      throw new Asn1ConsVioException("Length", (long)Length);
    }

    base.EncodeAsString(outstream);
  }

  public override void Decode(Asn1PerDecodeBuffer buffer) {
    // Minimum and maximum size are both 2, so the size is fixed and PER needs no length.
    base.Decode(buffer, 2, 2);
  }

  public override void Encode(Asn1PerEncodeBuffer buffer) {
    base.Encode(buffer, 2, 2);
  }

  public void DecodeDocument(System.Xml.XmlReader reader){
    reader.Read();
    if(!reader.IsStartElement()) 
      throw new Com.Garlabex.Asn1.Runtime.Asn1Exception("start tag expected");
    Decode(reader, /*asGroup=*/ false);
  }

  public void Decode(System.Xml.XmlReader reader, bool asGroup) {
    // The whole element text is read at once and handed to DecodeXER, which leaves the reader past
    // the element.
    string content = reader.ReadElementContentAsString();
    DecodeXER(content, null);

    if (Length < 2) {
      Set(1, false);
      return;
    }
    if (Length > 2) {
      throw new Asn1ConsVioException("Length", (long)Length);
    }
  }
  
  public override void Encode(Asn1XerEncoder buffer, String elemName) {
    // A null name defaults to the type name.
    if (elemName == null) elemName = "LightBarSirenInUse";

    if (Length < 2) {
      Set(1, false);
    }
    else
    if (Length > 2) {
      throw new Asn1ConsVioException("Length", (long)(Length));
    }

    base.Encode(buffer, elemName);
  }
} /* LightBarSirenInUse */


} // package
