/*
 * Wraps an integer that must lie between -60 and 67 inclusive. BER, JSON and XER check that range
 * after each decode and before each encode, throwing Asn1ConsVioException with the value when it
 * falls outside. The PER methods instead pass both bounds to the base integer coder. The three
 * constants name the lower bound, a one-degree step and the upper bound.
 */
using System;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
public class Temperature : Asn1Integer, Asn1XerDecodeMethod {

	/// <summary>
	/// The two bounds are inclusive, so -60 and 67 pass while -61 and 68 are rejected. The middle
	/// constant plays no part in any check.
	/// </summary>
	public const int equalOrSmallerThanMinus60Deg = -60;
	public const int oneDegreeCelsius = 1;
	public const int equalOrGreaterThan67Deg = 67;


	public string AsnTypeName { get { return "Temperature"; } }


   /// <summary>
   /// Runs once before the class is first used, passing the key and licence location from
   /// _ITS_ContainerValues to Asn1Type.
   /// </summary>
   static Temperature() {
	  Asn1Type._SetKey2(_ITS_ContainerValues._rtkey);
	  Asn1Type._SetLicLocation(_ITS_ContainerValues._licLocation);
   }

	/**
	 *  Default constructor
	 **/
	public Temperature () : base() {
   }

	/**
	 *  Constructor that takes a long value
	 **/
	public Temperature (long value_) : base(value_) {
   }

   // Decode (BER encoding)
   public override void Decode(Asn1BerDecodeBuffer buffer,
                               bool explicitTagging,
                               int implicitLength) {

	  // The base class decodes first, so the value has already been stored when an out-of-range
	  // check throws.
	  base.Decode(buffer, explicitTagging, implicitLength);

	  if (this.mValue < equalOrSmallerThanMinus60Deg || this.mValue > equalOrGreaterThan67Deg) {
		  throw new Asn1ConsVioException("mValue", this.mValue);
	  }
	}

   // Encode (BER encoding)
   public override int Encode(Asn1BerEncodeBuffer buffer,
                              bool explicitTagging) {

	  // Checking before the base encode means nothing is written to the buffer for a value outside
	  // the range.
	  if (this.mValue < equalOrSmallerThanMinus60Deg || this.mValue > equalOrGreaterThan67Deg) {
		  throw new Asn1ConsVioException("mValue", this.mValue);
	  }

	  return base.Encode(buffer, explicitTagging);
   }

   // Decode (JSON encoding)
   public override void Decode(Asn1JsonDecodeBuffer buffer) {
	  base.Decode(buffer);

	  if (this.mValue < equalOrSmallerThanMinus60Deg || this.mValue > equalOrGreaterThan67Deg) {
		  throw new Asn1ConsVioException("mValue", this.mValue);
	  }
   }

   // Encode (JSON encoding)
   public override void Encode(Asn1JsonOutputStream outstream) {
	   if (this.mValue < equalOrSmallerThanMinus60Deg || this.mValue > equalOrGreaterThan67Deg) {
		   throw new Asn1ConsVioException("mValue", this.mValue);
	   }

	   base.Encode(outstream);
   }

   // Decode (PER encoding)
   public override void Decode(Asn1PerDecodeBuffer buffer) {
	  // No check follows here; the lower and upper bounds go directly to the base PER decoder.
	  base.Decode(buffer,  equalOrSmallerThanMinus60Deg, equalOrGreaterThan67Deg);
   }

   // Encode (PER encoding)
   public override void Encode(Asn1PerEncodeBuffer buffer) {
	  base.Encode(buffer,  equalOrSmallerThanMinus60Deg, equalOrGreaterThan67Deg);
   }

   public void DecodeDocument(System.Xml.XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement()) {
         throw new Asn1Exception("start tag expected");
      }

      this.Decode(reader, false);
   }

   /// <summary>
   /// Reads the element's whole text content, parses it with DecodeXER and then applies the same
   /// range check. The asGroup flag is not used.
   /// </summary>
   public void Decode(System.Xml.XmlReader reader, bool asGroup) {



      String content = reader.ReadElementContentAsString();
      this.DecodeXER(content, (String)null);
	if (this.mValue < equalOrSmallerThanMinus60Deg || this.mValue > equalOrGreaterThan67Deg) {
		   throw new Asn1ConsVioException("mValue", this.mValue);
	   }

   }

   // Encode (XER encoding)
   public override void Encode(Asn1XerEncoder buffer, String elemName) {
	  if (this.mValue < equalOrSmallerThanMinus60Deg || this.mValue > equalOrGreaterThan67Deg) {
		   throw new Asn1ConsVioException("mValue", this.mValue);
	   }

	  base.Encode(buffer, elemName);
   }

} // end class Temperature

} // end namespace braroro.elvovia.its.etsi.ts
