using System;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// An OCTET STRING that must be exactly four bytes in every encoding.
/// </summary>
public class TemporaryID : Asn1OctetString, Asn1XerDecodeMethod {
	public string AsnTypeName { get { return "TemporaryID"; } }

   static TemporaryID() {
	  Asn1Type._SetKey2(_DSRCValues._rtkey);
	  Asn1Type._SetLicLocation(_DSRCValues._licLocation);
   }

	/**
	 *  Default constructor
	 **/
	public TemporaryID () : base() {
   }

   /**
    * Constructor that takes a buffer
    **/
   public TemporaryID (byte[] data) : base(data) {
   }


   /**
    * Constructor that takes a buffer, an offset, and the buffer length
    **/
   public TemporaryID (byte[] data, int offset, int nbytes) : base(data, offset, nbytes) {
   }


	public TemporaryID (string value_) : base (value_) {
   }

   // Decode (BER encoding)
   public override void Decode(Asn1BerDecodeBuffer buffer,
                               bool explicitTagging,
                               int implicitLength) {

	  base.Decode(buffer, explicitTagging, implicitLength);

	  if (this.Length != 4) {
	   	  throw new Asn1ConsVioException("Length", this.Length);
	  }
	}

   // Encode (BER encoding)
   public override int Encode(Asn1BerEncodeBuffer buffer,
                              bool explicitTagging) {

	  if (this.Length != 4) {
	   	  throw new Asn1ConsVioException("Length", this.Length);
	  }

	  return base.Encode(buffer, explicitTagging);
   }

   // Decode (JSON encoding)
   public override void Decode(Asn1JsonDecodeBuffer buffer) {
	  // In JSON the value is a hex string, so four bytes take eight hex digits.
	  base.DecodeAsHex(buffer);

	  if (this.Length != 4) {
	   	  throw new Asn1ConsVioException("Length", this.Length);
	  }

   }

   // Encode (JSON encoding)
   public override void Encode(Asn1JsonOutputStream outstream) {
	  if (this.Length != 4) {
	   	  throw new Asn1ConsVioException("Length", this.Length);
	  }

	  base.EncodeAsHex(outstream);

   }

   // Decode (PER encoding)
   public override void Decode(Asn1PerDecodeBuffer buffer) {

	  // Fixed size 4..4, so PER sends no length and reads exactly four bytes.
	  base.Decode(buffer, 4, 4);
   }

   // Encode (PER encoding)
   public override void Encode(Asn1PerEncodeBuffer buffer) {

	  // Range Constraint present on Length
	  // Don't need to check the range constraint, should
	  // have been checked by caller
	  base.Encode(buffer, 4, 4);

   }


   public void DecodeDocument(System.Xml.XmlReader reader) {
      reader.Read();
      if (!reader.IsStartElement()) {
         throw new Asn1Exception("start tag expected");
      }

      this.Decode(reader, false);
   }

   public void Decode(System.Xml.XmlReader reader, bool asGroup) {
      String content = reader.ReadElementContentAsString();
      // The element text is parsed as hex before the length is checked.
      this.DecodeXER(content, (String)null, false);
      if (this.Length != 4) {
	   	  throw new Asn1ConsVioException("Length", this.Length);
	  }
   }

   // Encode (XER encoding)
   public override void Encode(Asn1XerEncoder buffer,  String elemName) {

	  if (elemName == null) {
		  elemName = "TemporaryID";
	  }

      if (this.Length != 4) {
	   	  throw new Asn1ConsVioException("Length", this.Length);
	  }
	  base.Encode(buffer, elemName);
   }

} // end class TemporaryID


} // end namespace braroro.elvovia.its.etsi.ts
