using System;

using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
/// <summary>
/// ASN.1 INTEGER with value range 0..7; the named constants cover only 0 to 3, but values 4 to 7
/// still pass every check.
/// </summary>
public class IviStatus : Asn1Integer, Asn1XerDecodeMethod {

    /// <summary>
    /// The trailing underscore is needed because new is a C# keyword.
    /// </summary>
    public const int new_ = 0;
    public const int update = 1;
    public const int cancellation = 2;
    public const int negation = 3;

    
    public String AsnTypeName {
        get {
            return "IviStatus";
        }
    }

    /// <summary>
    /// Registers the shared runtime key and licence location once, before any instance of this type
    /// is used.
    /// </summary>
    static IviStatus() {
        _SetKey2(_IVIValues._rtkey);
        _SetLicLocation(_IVIValues._licLocation);
    }

    public IviStatus() {
    }

    public IviStatus(long value_) : base(value_) {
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

		// The base decode accepts any integer, so the range check after it is what rejects values
		// outside 0..7.
		if (mValue < 0L || mValue > 7L)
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
		if (mValue < 0L || mValue > 7L)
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

        if (mValue < 0L || mValue > 7L)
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
		if (mValue < 0L || mValue > 7L)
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
        // PER packs the value as a constrained whole number in 0..7, so the field width follows
        // from these bounds; they must match Encode.
        base.Decode(buffer, 0L, 7L);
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
        // Same 0..7 bounds as Decode; changing only one side breaks the bit alignment of later
        // fields.
        base.Encode(buffer, 0L, 7L);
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
			// Consumes the element and its end tag, leaving the reader on the next node for the
			// caller.
			String txt = reader.ReadElementContentAsString ();

			DecodeXER(txt, null);

      if (mValue < 0L || mValue > 7L)
        throw new Asn1ConsVioException("mValue", mValue);
    }

    /**
     * This method XER encodes this type using the given encode buffer.
     *
     * @param buffer The encode buffer to write the encoded data to.
     */
    public override void Encode(Asn1XerEncoder buffer, string elemName) {
			// Validated before the element is written, so an invalid status produces no output.
			if (mValue < 0L || mValue > 7L)
            throw new Asn1ConsVioException("mValue", mValue);
        
      base.Encode(buffer, elemName);
    }
}
} // namespace braroro.elvovia.its.etsi.ts
