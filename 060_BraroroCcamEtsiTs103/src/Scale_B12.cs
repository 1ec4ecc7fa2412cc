/*
 * Holds an integer limited to -2048..2047, the range of a 12-bit signed value. PER passes these
 * bounds to the base codec, which enforces them. The JSON and XML paths check the range themselves
 * on both decode and encode, throwing Asn1ConsVioException when the value is outside it.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Xml;

namespace Braroro.Ccam.Etsi.Ts103 {
public class Scale_B12 : Asn1Integer, Asn1XerDecodeMethod {
  public Scale_B12() : base() {
  }
  public Scale_B12 (Int64 value_) : base(value_) {
  }
  static Scale_B12() {
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
  }

#region CODEC methods

  public override void Decode (Asn1JsonDecodeBuffer buffer) {
    base.Decode(buffer);
    if (this.mValue < -2048 || this.mValue > 2047) {
      throw new Asn1ConsVioException
        ("mValue", this.mValue);
    }
  }
  public override void Encode (Asn1JsonOutputStream outstream) {
    if (this.mValue < -2048 || this.mValue > 2047) {
      throw new Asn1ConsVioException
        ("mValue", this.mValue);
    }
    base.Encode(outstream);
  }
  /// <summary>
  /// The bounds give the base codec a range of 4096 values for the constrained encoding.
  /// </summary>
  public override void Decode (Asn1PerDecodeBuffer buffer) {
    base.Decode (buffer,(Int64) (-2048), (Int64) 2047);
  }
  public override void Encode (Asn1PerEncodeBuffer buffer) {
    base.Encode (buffer,(Int64) (-2048), (Int64) 2047);
  }





  /// <summary>
  /// Steps to the first node, requires it to be a start tag, then decodes that element.
  /// </summary>
  public void DecodeDocument (XmlReader reader) {
    reader.Read ();
    if (!reader.IsStartElement()) {
      throw new Asn1Exception("start tag expected");
    }
    Decode(reader, false);
  }

  /// <summary>
  /// Parses the element text first and checks the range afterwards, so "2048" parses successfully
  /// but is then rejected.
  /// </summary>
  public void Decode (XmlReader reader, bool asGroup) {
    String _tstr = reader.ReadElementContentAsString();
    this.DecodeXER(_tstr, (String)null);
    if (this.mValue < -2048 || this.mValue > 2047) {
      throw new Asn1ConsVioException
        ("mValue", this.mValue);
    }
}

  public override void Encode (Asn1XerEncoder buffer, string elemName) {
    if (this.mValue < -2048 || this.mValue > 2047) {
      throw new Asn1ConsVioException
        ("mValue", this.mValue);
    }
    base.Encode(buffer, elemName);
  }



#endregion // end CODEC methods

  public string AsnTypeName {
    get { return "Scale-B12"; }
  }
}
}
