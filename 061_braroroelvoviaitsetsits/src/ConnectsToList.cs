using System;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;
namespace braroro.elvovia.its.etsi.ts
{

/// <summary>
/// A SEQUENCE OF Connection that holds 1 to 16 elements. Every decoder and encoder except PER
/// decode checks that range itself and throws Asn1ConsVioException when it is broken. PER decode
/// leaves the range to the buffer's size constraint.
/// </summary>
public class ConnectsToList : Asn1SeqOf, Asn1XerDecodeMethod
{
	/// <summary>
	/// The static constructor runs once, before the first use of the type, so these runtime
	/// settings are in place before any encode or decode.
	/// </summary>
	static ConnectsToList()
	{
		Asn1Type._SetKey2 (_DSRCValues._rtkey);
		Asn1Type._SetLicLocation (_DSRCValues._licLocation);
	}
	// member variables
	public Connection [] elements;

    // Every generated class must implement this property
    public String AsnTypeName {
        get
        {
            return "ConnectsToList";
        }
    }

	/**
	 * Default constructor for this class.
	 */
	public ConnectsToList ()
	{
		// With a null array, getLength and every encoder throw a NullReferenceException until
		// elements is assigned.
		this.elements = null;
	}

	public ConnectsToList (int numRecords)
	{
		// The slots start out null, so each one must be filled before encoding; the encoders call
		// into every element without a null check.
		elements = new Connection [numRecords];                
	}

	/**
	 * Constructor that takes the element array.
	 *
	 */
	public ConnectsToList (Connection [] elements_)
	{
		// The array is stored by reference, not copied, so later changes to the caller's array
		// show up in this value.
		this.elements = elements_;
	}

	/** GetLength returns the length of the array */

	public int getLength ()
	{
		return this.elements.Length;
	}

	/**
	 * Checks equality of two ConnectsToList SEQUENCE OF values.
	 *
	 * @return True if the object given in the parameter list is a reference
     *          to the same object or if both the objects are equal.
	 */
	public override bool Equals (Object obj)
	{
		// Two values are equal when both arrays are null, or when they have the same length and
		// match slot by slot. A null slot only equals another null slot.
		if (this == obj) return true;
		if (!(obj is ConnectsToList)) return false;

		Connection [] value_ = ((ConnectsToList)obj).elements;
		if (this.elements == null && value_ != null) return false;
		if (this.elements != null && value_ == null) return false;
		if (this.elements == null && value_ == null) return true;
		if (this.elements.Length != value_.Length) return false;

		for (int i = 0; i < this.elements.Length; ++i) {
			if (this.elements [i] == null && value_ [i] != null) return false;
			if (value_ [i] == null && this.elements [i] != null) return false;
			if (value_ [i] != null || this.elements [i] != null) {
				if (!((Asn1Type)this.elements[i]).Equals((Asn1Type)value_ [i]))
					return false;
			}
		}
		return true;
	}

	/**
	 * Calcuates hash code for an ASN.1 SEQUENCE OF.
	 *
	 * @return The hash code for this class.
	 */
	public override int GetHashCode ()
	{
		// Null slots are skipped and not mixed in as zero. An all-null array and a null array both
		// hash to 1.
		int result = 1;

		if (this.elements != null) {
			for (int i = 0; i < this.elements.Length; ++i) {
				if (this.elements [i] != null)
					result = 31 * result + (this.elements [i].GetHashCode ());
			}
		}

		return result;
	}

	public override Asn1Type[] GetElementValues ()
	{
		// Hands back the live array, so callers can change this value through it.
		Asn1Type[] elems = this.elements;
		return elems;
	}

	/**
	 * Decodes data using canonical Basic Encoding Rules (BER).
	 *
	 * @param buffer      Buffer containing encoded data.
	 * @param explicitTagging  If true, it is expected that tag and length
	 *          information is next in the buffer, otherwise, no tag or
	 *          length is expected next (implicit tagging is used).
	 * @param implicitLength  This is the length determined by lengths in
	 *                          inner elements.
	 * @exception Asn1Exception  Thrown if an error occurs while decoding.
	 * @exception IOException    Thrown if an error occurs reading data.
	 */
	public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
	{
		// With explicit tagging, len comes from the SEQUENCE header. Otherwise the caller supplies
		// it.
		int len = (explicitTagging ?
			   MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength);

		System.Collections.ArrayList collection = new System.Collections.ArrayList ();
		Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext (buffer, len);
		Connection element;
		int subLen = 0;
		// Decode List values
		int jj_cnt1 = 0;
		// Elements are read until the context's length runs out, so the count is known only after
		// the loop ends. The 1..16 check therefore runs after all elements are decoded.
		while(!ctxt.Expired()){
			buffer.Context.EventDispatcher.StartElement("elements",jj_cnt1++);
			element = new Connection ();
			// subLen stays 0 because each Connection carries its own tag and length, since
			// explicitTagging is true.
			element.Decode (buffer, true, subLen);
            buffer.Context.EventDispatcher.EndElement("elements",jj_cnt1);
			collection.Add (element);
		}
		this.elements = new Connection [collection.Count];
		Asn1Util.ToArray (collection, this.elements);
		if ( this.elements.Length < 1 ||  this.elements.Length > 16 ){
			throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
		}
		// The value -9999 in len marks contents that end with an end-of-contents marker instead of
		// a definite length. That marker is read only after the elements.
		if (explicitTagging && len == -9999) { 
			// Match end-of-contents marker for context
			MatchTag (buffer, Asn1Tag.EOC);                        
		}
	}

	/**
	 * Encodes data into a canonical disgtinguished encoding rules (DER) buffer.
	 *
	 * @param buffer       Buffer for storing encoded data.
	 * @param explicitTagging   If true, encodes tag and length fields
	 *          explicitly (definite length encoding), otherwise, no tag and length
	 *          are encoded (implicit tagging).
	 * @return      Encoded length of data.
	 * @exception Asn1Exception    Thrown if an error occurs while encoding.
	 * @exception IOException      Thrown if an error occurs writing data.
	 */
	public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
	{
		int encodedLength = 0;                
		// The size check runs before anything is written, so a bad count leaves the buffer
		// untouched.
		if ( this.elements.Length < 1 ||  this.elements.Length > 16 ){
			throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
		}
		// This BER buffer is filled from the end backwards, so elements are encoded last to first.
		// That keeps them in order in the output and lets the SEQUENCE header be written last,
		// once its content length is known.
		for ( int _i = this.elements.Length-1 ; _i >= 0 ; _i-- ) {
			buffer.Context.EventDispatcher.StartElement("elements["+_i+"]",-1);
			int _enclen = this.elements [_i].Encode (buffer, true);
			encodedLength += _enclen;
            buffer.Context.EventDispatcher.EndElement("elements["+_i+"]",-1);
		}
		if (explicitTagging) {                        
			// The length passed here is the total of the element encodings only. The tag and
			// length bytes themselves are added to the return value afterwards.
			encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);
		}
		return encodedLength;
	}

	/**
	 * Decodes data using JavaScript Object Notation (JSON) encoding rules.
	 *
	 * @param buffer The JSON input data.
	 * @exception Asn1Exception  Thrown if an error occurs while decoding.
	 */
	public override void Decode (Asn1JsonDecodeBuffer buffer)
	{
		System.Collections.Generic.List<Connection> collection =
			new System.Collections.Generic.List<Connection> ();

		// An empty array "[]" skips the loop and then fails the size check below, because zero is
		// under the minimum of 1.
		buffer.ReadCharacter ('[');
		if (buffer.NextCharacterIsNot (']')) {
			while (true) {
				Connection elem = new Connection ();

				elem.Decode (buffer);
				collection.Add (elem);
				// Elements are separated by commas. A trailing comma leads into another element
				// decode, which then fails on the ']'.
				if (!buffer.NextCharacterIs (','))
					break;
				buffer.ReadCharacter (',');
			}

		}
		buffer.ReadCharacter (']');

		this.elements = new Connection[collection.Count];
		collection.CopyTo (this.elements);
		if ( this.elements.Length < 1 ||  this.elements.Length > 16 ){
			throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
		}
	}

	/**
	 * Encodes data using JavaScript Object Notation (JSON) encoding rules.
	 *
	 * @param outstream The stream to write a JSON encoded output to.
	 * @exception Asn1Exception  Thrown if an error occurs while encoding.
     */
	public override void Encode (Asn1JsonOutputStream outstream)
	{
		// Checked before writing, so nothing is written to the stream for an invalid count.
		if ( this.elements.Length < 1 ||  this.elements.Length > 16 ){
			throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
		}
		outstream.Write ('[');
		outstream.IncrLevel ();
		outstream.Indent ();
		for (int _i = 0; _i < this.elements.Length; ++_i) {
			if (_i > 0) {
				outstream.Write (',');
				outstream.Indent ();
			}
			this.elements [_i].Encode (outstream);
		}
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write (']');
	}

	/**
	 * Decodes data using packed encoding rules (PER).
	 *
	 * @param buffer The PER encoded input data.
	 * @exception Asn1Exception  Thrown if an error occurs while decoding.
	 * @exception IOException    Thrown if an error occurs reading data.
	 */
	public override void Decode (Asn1PerDecodeBuffer buffer)
	{
		// With the 1..16 constraint set, the length is read as a constrained value and not as a
		// general length. The encoder must set the same bounds or the bits will not line up.
		buffer.SetSizeConstraint ((Int64)1, (Int64)16);
		int nelem = (int) buffer.DecodeLength ();

		elements = new Connection[nelem];

		for (int _i = 0; _i < elements.Length; _i++) {
        	buffer.Context.EventDispatcher.StartElement("elements",_i);
			elements [_i] = new Connection ();
			elements [_i].Decode (buffer);
        	buffer.Context.EventDispatcher.EndElement("elements",_i);
		}
	} 

	/**
	 * Encodes data using packed encoding rules (PER).
	 *
	 * @param buffer Buffer containing encoded data.
	 * @exception Asn1Exception  Thrown if an error occurs while encoding.
	 * @exception IOException    Thrown if an error occurs reading data.
	 */
	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		/* sequence constant constraint begin */
		buffer.SetSizeConstraint ((Int64)1,(Int64)16);
		// The bounds must be set before the length is written, because they decide how the length
		// is encoded. It must match the decoder's setting above.
		buffer.EncodeLength ((Int64)elements.Length);
		/* sequence constant constraint end */
		for (int _i = 0; _i < elements.Length; _i++) {
            buffer.Context.EventDispatcher.StartElement("element",_i);
            elements [_i].Encode (buffer);
            buffer.Context.EventDispatcher.EndElement("element",_i);
		}
	}

	/**
	 * Decodes data using XER encoding rules.
	 *
	 * @param reader  The reader to read the XER encoded input from.
	 * @exception XmlException  Thrown if an error occurs while decoding.
	 */
	public void DecodeDocument (XmlReader reader)
	{
		reader.Read ();
		if (!reader.IsStartElement())
			throw new Asn1Exception("start tag expected");
		this.Decode (reader, false);
	}

	/**
	 * Decodes data using XER encoding rules.
	 *
	 * @param reader  The reader to read the XER encoded input from.
	 * @param asGroup A group flag to indicate if the type is a group type.
	 * @exception XmlException  Thrown if an error occurs while decoding.
	 */
	public void Decode (XmlReader reader, Boolean asGroup)
	{
		// An empty element such as <ConnectsToList/> yields no elements, and the size check at the
		// end then rejects it.
		if (!asGroup && reader.IsEmptyElement) {
			this.elements = new Connection[0];
			reader.Read ();
		}
		else {
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element
				    && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}
			System.Collections.Generic.List<Connection> collection =
				new System.Collections.Generic.List<Connection> ();
			// As a group, the list has no wrapper of its own. It ends at the first element that is
			// not named Connection, which is left for the enclosing type to read.
			while (reader.NodeType == XmlNodeType.Element) {
				String localName = reader.LocalName;
				if (localName.Equals ("Connection")) {
					Connection elem = new Connection ();
					elem.Decode (reader, /*asGroup*/ false);
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");

					collection.Add (elem);
				} else {
					if (asGroup)
						break;
					// throw unexp elem exc
					throw new Asn1XmlUnexpElemExc (localName);
				}
			}
			this.elements = new Connection[collection.Count];
			collection.CopyTo (this.elements);
			if (!asGroup) {
				// Outside a group, only the closing tag may follow the last Connection. Any other
				// element is rejected before that tag is consumed.
				if (reader.NodeType == XmlNodeType.Element) {
					// throw unexp elem exc
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read ();
			}
		}
		// This check also covers the empty-element path, where elements is an empty array, which
		// the check then rejects.
		if (this.elements.Length < 1 || this.elements.Length > 16) {
			throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
		}
	}

	/**
	 * Encodes data using XML encoding rules (XER).
	 *
	 * @param buffer  The XER encoder buffer to encode the type in.
	 * @param elemName  The name for the outermost element, or NULL to use
	 *                   "ConnectsToList" as the element name.
	 * @exception Asn1Exception  Thrown if an error occurs while encoding.
	 */
	public override void Encode (Asn1XerEncoder buffer, String elemName)
	{
		if (elemName == null) {
			elemName = "ConnectsToList";
		}
		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel ();
		// The start tag has already been written at this point, so a bad count throws with partial
		// output left in the buffer.
		if (this.elements.Length < 1 || this.elements.Length > 16) {
			throw new Asn1ConsVioException ("elements.Length", this.elements.Length);
		}
		for (int _i = 0; _i < this.elements.Length; _i++) {
            buffer.Context.EventDispatcher.StartElement("elements["+_i+"]",-1);
			this.elements [_i].Encode (buffer, "Connection");
            buffer.Context.EventDispatcher.EndElement("elements["+_i+"]",-1);
			
		}
		buffer.DecrLevel ();
		buffer.EncodeEndElement (elemName);
	}

	/**
	 * Prints ConnectsToList contents.
	 *
	 * @param _out Print writer for output.
	 * @param _varName User-defined name to print with value.
	 * @param _level The level indentation.
	 */
	public override void Print (System.IO.TextWriter _out, string _varName, int _level)
	{
		// Each element is printed under an indexed name such as "name [0]". A null slot throws
		// here.
		if (this.elements != null) {
			for (int i = 0; i < this.elements.Length; ++i) {
				String name = _varName + " [" + i + "]";
				this.elements [i].Print (_out, name, _level);
			}
		}
	}
} // class                  

} // namespace
