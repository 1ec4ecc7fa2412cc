/*
 * Holds a 16-bit BIT STRING whose positions 0 to 13 have named constants, and converts it for BER,
 * JSON, PER and XML through the Asn1BitString base. The BER, JSON and XML paths share one
 * fixed-size rule: a shorter value is widened by setting bit 15 to false, and a longer one throws
 * Asn1ConsVioException. PER instead passes 16 as both size bounds to the base. Every constructor
 * and the static constructor call _SetKey2 and _SetLicLocation with _DSRCValues settings.
 */
using System;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;
using System.Xml;

namespace braroro.elvovia.its.etsi.ts {
public class IntersectionStatusObject : Asn1BitString, Asn1XerDecodeMethod
{
	  /// <summary>
	  /// These are bit positions for this value; positions 14 and 15 have no name.
	  /// </summary>
	  public static readonly  int manualControlIsEnabled = 0;
	  public static readonly  int stopTimeIsActivated = 1;
	  public static readonly  int failureFlash = 2;
	  public static readonly  int preemptIsActive = 3;
	  public static readonly  int signalPriorityIsActive = 4;
	  public static readonly  int fixedTimeOperation = 5;
	  public static readonly  int trafficDependentOperation = 6;
	  public static readonly  int standbyOperation = 7;
	  public static readonly  int failureMode = 8;
	  public static readonly  int off = 9;
	  public static readonly  int recentMAPmessageUpdate = 10;
	  public static readonly  int recentChangeInMAPassignedLanesIDsUsed = 11;
	  public static readonly  int noValidMAPisAvailableAtThisTime = 12;
	  public static readonly  int noValidSPATisAvailableAtThisTime = 13;
	public String AsnTypeName { get { return "IntersectionStatusObject"; } }

  
static IntersectionStatusObject()
{
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}
  
public IntersectionStatusObject() : base()
{
   // Two bytes give room for all 16 bits.
   mValue = new byte[2];
   // trimZeroBits is set here and by the byte, bool and string constructors, but not by the
   // BitArray one.
   trimZeroBits = true;

    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}

/// <summary>
/// Takes every bit of the given bytes, so two bytes give 16 bits and three give 24, which the
/// encoders later reject.
/// </summary>
public IntersectionStatusObject(byte[] data) : this (data.Length * 8, data)
{
}

public IntersectionStatusObject(int numbits_, byte[] data) : base(numbits_, data)
{
   this.trimZeroBits = true;

    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}

public IntersectionStatusObject(bool[] bitValues) : base(bitValues)
{
   this.trimZeroBits = true;

    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}

public IntersectionStatusObject(String value_) : base(value_)
{
   this.trimZeroBits = true;

    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}

public IntersectionStatusObject(BitArray bitArray) : base(bitArray)
{
    Asn1Type._SetKey2(_DSRCValues._rtkey);
    Asn1Type._SetLicLocation(_DSRCValues._licLocation);
}

/**
 * Override default Decode method
 */
public override void Decode(Asn1BerDecodeBuffer buffer,
    bool explicitTagging, int implicitLength)
{
    base.Decode (buffer, explicitTagging, implicitLength);
	// For example, 14 decoded bits are widened to 16 by setting bit 15 to false, while 17 bits
	// throw.
	if (Length < 16) Set (15, false); /* extend */
	else if (Length > 16)
	    throw new Asn1ConsVioException("Length", Length);
}
    
/**
 * Override default Encode method
 */
public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
{
	// The size is checked before the base writes anything, so nothing is encoded for an oversized
	// value.
	if (Length < 16) Set (15, false); /* extend */
	else if (Length > 16)
	    throw new Asn1ConsVioException("Length", Length);
    return base.Encode (buffer, explicitTagging);
}
    
/**
 * Override default Decode method
 */
public override void Decode(Asn1JsonDecodeBuffer buffer)
{
    // 16 is passed to the base string decoder as the expected size, and the length rule is applied
    // afterwards.
    base.DecodeString(buffer, (long)16);
	if (Length < 16) Set (15, false); /* extend */
	else if (Length > 16)
	    throw new Asn1ConsVioException("Length", Length);
}
    
/**
 * Override default EncodeTo method
 */
public override void Encode(Asn1JsonOutputStream outstream)
{
	if (Length < 16) Set (15, false); /* extend */
	else if (Length > 16)
	    throw new Asn1ConsVioException("Length", Length);
    base.EncodeAsString (outstream);
}
    
/**
 * Override default Decode method
 */
public override void Decode(Asn1PerDecodeBuffer buffer)
{
    // Equal lower and upper bounds fix the size at 16 bits, and no widening step follows on this
    // path.
    base.Decode (buffer, (long)16, (long)16);
}
    
/**
 * Override default EncodeTo method
 */
public override void Encode(Asn1PerEncodeBuffer buffer)
{
    base.Encode (buffer, (long)16, (long)16);
}
    
/* Decodes the document from the xml reader */
public void DecodeDocument(XmlReader reader)
{
    reader.Read();
    if (!reader.IsStartElement())
        throw new Asn1Exception("start tag expected");
    Decode(reader, false);
}

/* Decode this object from the xml stream. The stream is expected to be
 * positioned at the start of the element if the parameter asGroup is false. */
public void Decode(XmlReader reader, bool asGroup)
{
    // Reads the element's text and consumes the element; DecodeXER then parses that text.
    string data = reader.ReadElementContentAsString();
    DecodeXER (data, null); /* sets the internal mValue */
	if (Length < 16) Set (15, false); /* extend */
	else if (Length > 16)
	    throw new Asn1ConsVioException("Length", Length);
}

/**
 * Override Encode method for type: IntersectionStatusObject
 */
public override void Encode(Asn1XerEncoder buffer, String elemName)
{
    // A null element name defaults to the type's own name.
    if (elemName == null)
        elemName = "IntersectionStatusObject";
    
	if (Length < 16) Set (15, false); /* extend */
	else if (Length > 16)
	    throw new Asn1ConsVioException("Length", Length);
    base.Encode(buffer, elemName);
}

} // class IntersectionStatusObject
} // namespace braroro.elvovia.its.etsi.ts
