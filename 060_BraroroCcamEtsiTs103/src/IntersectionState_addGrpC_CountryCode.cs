/*
 * Holds a bit string that must be exactly 10 bits long, and converts it to and from JSON, PER and
 * XML (XER) through the Asn1BitString base class. Each JSON and XER method checks the length and
 * throws Asn1ConsVioException for any other size. PER passes 10 as both the lower and upper bound
 * to the base class. Each constructor except the default one passes the _AddGrpCValues key and
 * location values to the runtime.
 */
#pragma warning disable
using System;
using System.Collections;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
/**
 * This class is for the ASN.1 type "IntersectionState-addGrpC-CountryCode".
 * It extends the Asn1BitString class in the ASN.1 runtime.
 */
public class IntersectionState_addGrpC_CountryCode : Asn1BitString, Asn1XerDecodeMethod
{
  public string AsnTypeName {
    get => "IntersectionState-addGrpC-CountryCode";
  }


    #region Asn1Type implementation (Read-write fields)

    static IntersectionState_addGrpC_CountryCode() {
      _SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
    }

    #endregion

  public IntersectionState_addGrpC_CountryCode()
    : base ()
  {
    // Two bytes are enough to hold the 10 bits.
    mValue = new byte [2];
_SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
  }

  /// <summary>
  /// The bit count is 8 per byte, so 2 bytes give 16 bits, and that fails the 10-bit check when
  /// encoding.
  /// </summary>
  public IntersectionState_addGrpC_CountryCode(byte[] data)
    : this (data.Length * 8, data)
  {
  }

  public IntersectionState_addGrpC_CountryCode (int numbits_, byte[] data)
    : base (numbits_, data)
  {
_SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
  }

  public IntersectionState_addGrpC_CountryCode (bool[] bitValues)
    : base (bitValues)
  {
_SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
  }

  public IntersectionState_addGrpC_CountryCode (String value_)
  	: base (value_)
  {
_SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
  }

  public IntersectionState_addGrpC_CountryCode(BitArray bitArray)
    : base(bitArray)
  {
_SetKey2(_AddGrpCValues._rtkey); 
      _SetLicLocation(_AddGrpCValues._licLocation);
  }

  public override void Decode (Asn1JsonDecodeBuffer buffer)
  {
    // The limit of 10 is passed in when the string is read, but the exact length is still checked
    // after decoding.
    base.DecodeString(buffer, 10);

    if (this.Length != 10) {
      throw new Asn1ConsVioException ("Length", this.Length);
    }
  } /* Decode */


  public override void Encode (Asn1JsonOutputStream outstream)
  {
    if (this.Length != 10) {
      throw new Asn1ConsVioException ("Length", this.Length);
    }

    this.EncodeAsString(outstream);
  } /* Encode */


  public override void Decode (Asn1PerDecodeBuffer buffer)
  {
    // With equal lower and upper bounds the size is fixed, so exactly 10 bits are read.
    base.Decode(buffer, 10, 10);
  } /* Decode */


  public override void Encode (Asn1PerEncodeBuffer buffer)
  {
    base.Encode(buffer, 10, 10);
  } /* Encode */


  public void DecodeDocument (XmlReader reader)
    {
        reader.Read();
        if (!reader.IsStartElement()) {
            throw new Asn1Exception ("start tag expected");
        }
        this.Decode(reader, false);
    } /* DecodeDocument */

  public void Decode(XmlReader reader, bool asGroup)
    {

    // Reads the element's text content as a string and consumes the element, then parses it as a
    // bit string.
    string _value_ = reader.ReadElementContentAsString();
      DecodeXER(_value_, null);

    if (this.Length != 10) {
      throw new Asn1ConsVioException ("Length", this.Length);
    }
  } /* Decode */


  public override void Encode (Asn1XerEncoder buffer, String elemName)
  {

    if (elemName == null) elemName = "IntersectionState-addGrpC-CountryCode";


    if (this.Length != 10) {
      throw new Asn1ConsVioException ("Length", this.Length);
    }

    base.Encode(buffer, elemName);
  } /* Encode */
}
}
