using System;

using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// ASN.1 INTEGER with value range 0..3; the named constants cover 0 to 2. Every encoder and decoder
/// enforces the range.
/// </summary>
public class IviPurpose : Asn1Integer, Asn1XerDecodeMethod {

    public const int safety = 0;
    public const int environmental = 1;
    public const int trafficOptimisation = 2;

    
    public String AsnTypeName {
        get {
            return "IviPurpose";
        }
    }

    /// <summary>
    /// Registers the shared runtime key and licence location once, before any instance of this type
    /// is used.
    /// </summary>
    static IviPurpose() {
        _SetKey2(_IVIValues._rtkey);
        _SetLicLocation(_IVIValues._licLocation);
    }

    public IviPurpose() {
    }

    public IviPurpose(long value_) : base(value_) {
    }


    // BER Methods

    /**
     * This method performs BER decoding of this type using the supplied
     * message buffer.  The decoded data is stored in the members of this
     * object.
     *
     * @param buffer The source of the encoded data.
     * @param explicitTagging True if tagging has not been switched to implicit.
     * @param implicitLength The length of the type if tagging has been set to
     *               implicit.
     */
    public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
        base.Decode (buffer, explicitTagging, implicitLength);

		// The base decode accepts any integer, so the range is checked after decoding; a value out
		// of range is read in full and then rejected.
		if (mValue < 0L || mValue > 3L)
            throw new Asn1ConsVioException("mValue", mValue);
    }


    /**
     * This method performs BER encoding of this type using the supplied
     * message buffer.  Before this method is called, the component data
     * members should be set as required subject to any constraints
     * associated with this type (such as mandatory).
     *
     * @param buffer The encode buffer to write the encoded data to.
     * @param explicitTagging If the tagging of this type has not been set
     *                         to implicit, this value is true.
     * @returns     The number of bytes of content that were encoded.
     */
    public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
		// Check before calling the base encoder so nothing is written for a value out of range.
		if (mValue < 0L || mValue > 3L)
            throw new Asn1ConsVioException("mValue", mValue);

        return base.Encode (buffer, explicitTagging);
    }


    // JSON Methods

    /**
     * This method performs JSON decoding of this type using the supplied
     * message buffer.  The decoded data is stored in the members of this
     * object.
     *
     * @param buffer The source of the encoded data.
     */
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        base.Decode (buffer);

        if (mValue < 0L || mValue > 3L)
            throw new Asn1ConsVioException("mValue", mValue);
    }


    /**
     * This method performs JSON encoding of this type using the supplied
     * output stream.  Before this method is called, the component data
     * members should be set as required subject to any constraints
     * associated with this type (such as mandatory).
     *
     * @param outstream The output stream to write the encoded data to.
     */
    public override void Encode(Asn1JsonOutputStream outstream) {
		if (mValue < 0L || mValue > 3L)
            throw new Asn1ConsVioException("mValue", mValue);

        base.Encode (outstream);
    }


    // PER Methods

    /**
     * This method performs PER decoding of this type using the supplied
     * message buffer.  The decoded data is stored in the members of this
     * object.
     *
     * @param buffer The source of the encoded data.
     */
    public override void Decode(Asn1PerDecodeBuffer buffer) {
        // PER packs the value as a constrained whole number within 0..3, so these bounds fix the
        // field width and must match Encode.
        base.Decode(buffer, 0L, 3L);
    }


    /**
     * This method performs PER encoding of this type using the supplied
     * message buffer.  Before this method is called, the component data
     * members should be set as required subject to any constraints
     * associated with this type (such as mandatory).
     *
     * @param buffer The encode buffer to write the encoded data to.
     */
    public override void Encode(Asn1PerEncodeBuffer buffer) {
        // Bounds must match Decode exactly, or the two ends will read a different number of bits.
        base.Encode(buffer, 0L, 3L);
    }


    // XML Methods

    /**
     * This method decodes an object of this type from the first element in the
     * contents of the supplied XmlReader.
     *
     * @param reader The XmlReader to use.
     */
    public void DecodeDocument(XmlReader reader) {
    	reader.Read();
    	if (!reader.IsStartElement())
    		throw new Asn1Exception("start tag expected");
		Decode (reader, false);
    }


    /**
     * This method decodes and object of this type from the supplied
     * stream reader as a group of elements in an enclosing group.
     *
     * @param reader The XmlReader to use.
     * @param asGroup True to indicate that the element is a grouping.
     */
    public void Decode(XmlReader reader, bool asGroup) {
			// Reads the whole text of the element and advances past its end tag; the text is then
			// parsed by the XER integer rules.
			String txt = reader.ReadElementContentAsString ();

			DecodeXER(txt, null);

      if (mValue < 0L || mValue > 3L)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    /**
     * This method XER encodes this type using the given encode buffer.
     *
     * @param buffer The encode buffer to write the encoded data to.
     */
    public override void Encode(Asn1XerEncoder buffer, string elemName) {
			// Check before writing the element so nothing is written for a value out of range.
			if (mValue < 0L || mValue > 3L)
            throw new Asn1ConsVioException("mValue", mValue);
        
      base.Encode(buffer, elemName);
    }
}
} // namespace braroro.elvovia.its.etsi.ts
