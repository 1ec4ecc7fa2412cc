using Com.Garlabex.Asn1.Runtime;
using System;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts
{

/// <summary>
/// A SEQUENCE with one required enumerated field, ptvRequest, and an extension marker. Extension
/// additions that this type does not know are kept opaquely in extElem1, so they survive a decode
/// and re-encode.
/// </summary>
public class Control_addGrpC : Asn1Seq, Asn1XerDecodeMethod
{
	static Control_addGrpC()
	{
		// Runs once before the first use of the type, so the runtime settings are in place before
		// any encode or decode.
		Asn1Type._SetKey2 (_AddGrpCValues._rtkey);
		Asn1Type._SetLicLocation (_AddGrpCValues._licLocation);
	}
	// member variables
	public PtvRequestType ptvRequest;
	public Asn1OpenExt extElem1;

    // Every generated class must implement this property
    public String AsnTypeName {
        get
        {
            return "Control-addGrpC";
        }
    }

	/**
	 * Default constructor for this class.
	 */
	public Control_addGrpC ()
	{
		Init ();
	}

	/// <summary>
	/// extElem1 is left at its default of null, so a value built this way has no extension
	/// additions.
	/// </summary>
	public Control_addGrpC (
		PtvRequestType ptvRequest_)
	{
		this.ptvRequest = ptvRequest_;
	}

	/**
	 * Sets all fields of an instance to uninitialized.
	 */
	public void Init ()
	{
		this.ptvRequest = null;
		this.extElem1 = null;
	}

	/**
	 * Checks equality of two Control_addGrpC SEQUENCE values.
	 *
	 * @return True if the object given in the parameter list is a reference
     *          to the same object or if both the objects are equal.
	 */
	public override bool Equals (Object obj)
	{
		if (this == obj) return true;
		if (!(obj is Control_addGrpC)) return false;

		Control_addGrpC other = (Control_addGrpC) obj;
		// A null field only equals a null field. Otherwise the comparison is left to the field's
		// own Equals.
		if (this.ptvRequest == null) {
			if (other.ptvRequest != null) return false;
		}
		else if (!((Asn1Type)this.ptvRequest).Equals ((Asn1Type)other.ptvRequest))
			return false;
		if (this.extElem1 == null) {
			if (other.extElem1 != null) return false;
		}
		else if (!((Asn1Type)this.extElem1).Equals ((Asn1Type)other.extElem1))
				return false;
		return true;
	}

	/**
	 * Calcuates hash code for an ASN.1 SEQUENCE.
	 *
	 * @return The hash code for this class.
	 */
	public override int GetHashCode ()
	{
		int result = 1;

		if (this.ptvRequest != null)
			result = 31 * result + (this.ptvRequest.GetHashCode ());
		if (this.extElem1 != null){
			result = 31 * result + (this.extElem1.GetHashCode ()); 
        }

		return result;
	}

	/**
	 * Returns the number of elements in this type.
	 *
	 * @return    Integer number of elements.
	 */
	public override int GetElementCount ()
	{
		// Counts the extension slot as well as ptvRequest, which is why index 1 below returns
		// extElem1.
		return 2;
	}
	/**
	 * Returns the value stored in the given element index.
	 *
	 * @param index Integer value of element index.
	 * @return Object reference to element field if one exists at the given
	 *			index, or null if no field exists.
	 */
	public override Object GetElementValue (int index)
	{
		switch (index) {
			case 0:
				return this.ptvRequest;
			case 1:
				return this.extElem1;
			default:
				return null;
		}
	}

	/**
	 * Returns the name of an element field in the class.
	 *
	 * @param index Integer value of element index.
	 * @return String name of the element field in the ASN.1
	 *		   specification.
	 */
	public override String GetElementName (int index)
	{
		switch (index) {
			case 0:
				return "ptvRequest";
			// case 1 is extension element
			default:
				// Index 1 is the extension slot and has no ASN.1 name, so it falls through to null
				// along with indexes that are out of range.
				return null;
		}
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
		int len = (explicitTagging ?
			   MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength);
		// Fields are reset first, so values from an earlier decode never leak into this one.
		Init ();
		Asn1BerDecodeContext bc = new Asn1BerDecodeContext (buffer, len);
		IntHolder lenHolder = new IntHolder ();

		// Match root component sequence tag
		if (!bc.MatchElemTag ((Int16)128, (Int16)0, 0, lenHolder, true)) {
			throw new Asn1MissingRequiredException (buffer);
		}
		int start = buffer.ByteCount;
		buffer.Context.EventDispatcher.StartElement("ptvRequest",-1);
		int val_= buffer.DecodeEnumValue (Asn1Enumerated._TAG, false, lenHolder.mValue);
		this.ptvRequest = PtvRequestType.ValueOf (val_);
        buffer.Context.EventDispatcher.EndElement("ptvRequest",-1);

		// The bytes consumed must equal the declared length. The only exception is the
		// indefinite-length marker -9999.
		if ((buffer.ByteCount - start != lenHolder.mValue) &&
		    (lenHolder.mValue != -9999)){
			throw new Asn1InvalidLengthException ();
		}

		// Decode 1st extension addition group

		if (!bc.Expired()) {
			this.extElem1 = new Asn1OpenExt();
			while (!bc.Expired()) {
				this.extElem1.DecodeEventComponent(buffer);
			}
		}
		else {
			this.extElem1 = null;
		}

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

		// encode addition component Control_addGrpC.extElem1 as an open type
		if (this.extElem1 != null) {
			buffer.Context.EventDispatcher.StartElement("extElem1",-1);
			int _enclen = ((Asn1Type)this.extElem1).Encode (buffer, false);
			encodedLength += _enclen;
            buffer.Context.EventDispatcher.EndElement("extElem1",-1);
		}

		// encode component Control_addGrpC.ptvRequest
		int _enclen1;
        buffer.Context.EventDispatcher.StartElement("ptvRequest",-1);
		// A null ptvRequest throws a NullReferenceException here. This path has no missing-field
		// check like the PER and JSON encoders.
		_enclen1 = this.ptvRequest.Encode (buffer, false);
		encodedLength +=_enclen1;

		// encode tag and length
		encodedLength += buffer.EncodeTagAndLength ((Int16)128, (Int16)0, 0, _enclen1);
        buffer.Context.EventDispatcher.EndElement("ptvRequest",-1);


		if (explicitTagging) {                        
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
		Init ();
		// Tracks whether ptvRequest has appeared, so that a second occurrence is rejected as a
		// duplicate.
		bool[] fieldCnt_ = new bool[1];

		buffer.ReadCharacter ('{');
		if (buffer.NextCharacterIsNot ('}')) {
			do {
				String type = buffer.ReadString ();
				buffer.ReadCharacter (':');
				if (type.Equals ("ptvRequest")) {
					if (fieldCnt_ [0]) {
						throw new Asn1SetDuplicateException ("ptvRequest");
					}
					fieldCnt_ [0] = true;
					this.ptvRequest = PtvRequestType.ValueOf (PtvRequestType.ParseJSONValue (buffer.ReadString ()));
				}
				else {
					// Any key other than ptvRequest is taken as an extension addition and kept
					// under its key.
					if (null == this.extElem1) {
						this.extElem1 = new Asn1OpenExt ();
					}
					this.extElem1.DecodeExtension (buffer, type);
				}
				if (!buffer.NextCharacterIs (','))
					break;
				buffer.ReadCharacter (',');
			} while (true);
		}
		buffer.ReadCharacter ('}');
		// The required field is checked only after the closing brace, because keys may come in any
		// order.
		if (null == this.ptvRequest) {
			throw new Asn1MissingRequiredException ("ptvRequest");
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
		outstream.Write ('{');
		outstream.IncrLevel ();
		outstream.Indent ();
		// The check comes after '{' has been written, so a failure leaves partial output in the
		// stream.
		if (null == this.ptvRequest) {
			throw new Asn1MissingRequiredException ("ptvRequest");
		}
		outstream.Write ('\"');
		outstream.Write ("ptvRequest");
		outstream.Write ("\":");
		this.ptvRequest.Encode (outstream);
		if (null != this.extElem1) {
			outstream.Write (',');
			outstream.Indent ();
			this.extElem1.Encode (outstream, false);
		}
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write ('}');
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
		Init ();
		bool[] extElems;
		// The leading bit says whether extension additions follow the root component. It must be
		// read before ptvRequest.
		bool extbit = buffer.DecodeBit ((String) "extbit");

		// decode root component Control_addGrpC.ptvRequest
		buffer.Context.EventDispatcher.StartElement("ptvRequest",-1);

		int val_1 = PtvRequestType.DecodeEnumValue (buffer);
		this.ptvRequest = PtvRequestType.ValueOf (val_1);
		buffer.Context.EventDispatcher.EndElement("ptvRequest",-1);

		// decode extension addition group 1
		if (extbit) {
			// Each extension addition has one presence bit, and this count says how many bits to
			// read.
			int nnf = buffer.DecodeSmallLength ();
			int k1, ii;
			extElems = new bool[nnf];
			k1 = 0;
/* decode presence of extension fields */
			while (k1 < nnf) {
				extElems[k1++] = buffer.DecodeBit ((String) "unknown");
			}
/* decode presence of extension fields  end */
			k1 = 0;
/* decode extension fields */
			if (k1 < nnf) {

				this.extElem1 = new Asn1OpenExt ();
				ii = 0;

				while (k1 < nnf) {
					if (extElems [k1]) {
						buffer.Context.EventDispatcher.StartElement("...",-1);
						this.extElem1.DecodeOpenType (buffer, true, ii++);
						buffer.Context.EventDispatcher.EndElement("...",-1);
					}
					else {
						// An absent addition still takes a slot, so later additions keep their
						// positions.
						this.extElem1.SetOpenType (null, ii++);
					}
					++k1;
				}
			}
			// Aligns the buffer to the next octet boundary after the extension additions.
			buffer.ByteAlign ();
/* decode extension fields end */
		}
	} 

	/**
	 * Encodes data using packed encoding rules (PER).
	 *
	 * @param buffer Buffer containing encoded data.
	 * @exception Asn1Exception  Thrown if an error occurs while encoding.
	 * @exception IOException    Thrown if an error occurs while writing data.
	 */
	public override void Encode (Asn1PerEncodeBuffer buffer)
	{
		// An open extension with no additions counts as absent, so no extension bit is set and
		// nothing more is written for it.
		bool extbit = ((null != this.extElem1) && (this.extElem1.mValue.Count != 0));
		// This bit must come first, to match the decoder, which reads it before ptvRequest.
		buffer.EncodeBit (extbit, (String) "extbit");

		// encode component control_addGrpC.ptvRequest
		if (null != this.ptvRequest) {
			buffer.Context.EventDispatcher.StartElement("ptvRequest",-1);
			this.ptvRequest.Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("ptvRequest",-1);
		}
		else {
			throw new Asn1MissingRequiredException ("ptvRequest");
		}

		/* encode extension addition component group 1*/
		if (extbit) {
			int nnf = 0;
			if (null != this.extElem1) {
				nnf += this.extElem1.mValue.Count;
			}
			// For example, with 2 additions this writes a count of 2, then 2 presence bits, then
			// the open-type encodings.
			buffer.EncodeSmallLength (nnf);
			if ((null != this.extElem1) && (this.extElem1.mValue.Count > 0)) {
				this.extElem1.EncodeExtBits (buffer);
			}
			if ((null != this.extElem1) && (this.extElem1.mValue.Count > 0)) {
				((Asn1Type)this.extElem1).Encode (buffer);
			}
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
		// Fields are reset first. An empty <Control-addGrpC/> then fails, because ptvRequest is
		// required.
		Init ();
		if (asGroup || !reader.IsEmptyElement) {
			String localName = null;

			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element
				    && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				localName = reader.LocalName;
				if (localName.Equals ("ptvRequest")) {
					// In XER the enumerated value is written as an empty child element named after
					// the value, as in <ptvRequest><name/></ptvRequest>. An empty ptvRequest
					// element therefore carries no value.
					if (reader.IsEmptyElement) {
						throw new Asn1Exception ("unexpected empty element");
					}
					reader.Read ();
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					if (reader.NodeType != XmlNodeType.Element) {
						throw new Asn1Exception ("empty element content");
					}
					String value_ = reader.LocalName;
					if (!reader.IsEmptyElement) {
						reader.Read ();
						reader.MoveToContent ();
						if (reader.NodeType != XmlNodeType.Element
						    && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException ("tag expected");
						// The child that names the value must be empty or hold no content. Text or
						// nested elements inside it are rejected.
						if (reader.NodeType != XmlNodeType.EndElement) {
							throw new Asn1Exception ("non-empty element content");
						}
					}
					reader.Read ();
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
					if (reader.NodeType != XmlNodeType.EndElement) {
						throw new Asn1Exception ("end of element content expected");
					}
					reader.Read ();

					// The name is converted to an enum value only after both closing tags have
					// been consumed, so a parse failure leaves the reader past this element.
					int val_= PtvRequestType.ParseValue (value_);
					this.ptvRequest = PtvRequestType.ValueOf (val_);

					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element
					    && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				else {
					throw new Asn1XmlUnexpElemExc (localName);
				}
			}
			else {
				throw new Asn1MissingRequiredException ("ptvRequest");
			}

			// Decode 1st extension addition group

			int extindex = 0;
			// Every element after ptvRequest is captured as raw XML and kept as an ordered
			// extension addition, not rejected.
			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType elem2 = new Asn1OpenType ();
				elem2.SetCharData (Asn1XmlUtil.CaptureElement (reader, false, false), 3);
				reader.MoveToContent ();
				if (reader.NodeType != XmlNodeType.Element
				    && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException ("tag expected");

				if (this.extElem1 == null) {
					this.extElem1 = new Asn1OpenExt ();
				}
				this.extElem1.SetOpenType (elem2, extindex);
				extindex++;
			}
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					// throw unexp elem exc
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read ();
			}
		}
		else {
			throw new Asn1MissingRequiredException ("ptvRequest");
		}
	} // Decode

	/**
	 * Encodes data using XML encoding rules (XER).
	 *
	 * @param buffer  The XER encoder buffer to encode the type in.
	 * @param elemName  The name for the outermost element, or NULL to use
	 *                   "Control-addGrpC" as the element name.
	 * @exception Asn1Exception  Thrown if an error occurs while encoding.
	 */
	public override void Encode (Asn1XerEncoder buffer, String elemName)
	{
		if (elemName == null) {
			elemName = "Control-addGrpC";
		}
		buffer.EncodeStartElement (elemName);
		buffer.IncrLevel ();

		// Encode component control_addGrpC.ptvRequest
		buffer.Context.EventDispatcher.StartElement("ptvRequest",-1);
		// A null ptvRequest throws a NullReferenceException here. There is no explicit
		// missing-field check on this path.
		this.ptvRequest.Encode (buffer, "ptvRequest");
        buffer.Context.EventDispatcher.EndElement("ptvRequest",-1);

		// Encode addition group 1
		if (null != this.extElem1) {
			this.extElem1.Encode(buffer);
		}
		buffer.DecrLevel ();

		buffer.EncodeEndElement (elemName);
	}

	/**
	 * Prints Control_addGrpC contents.
	 *
	 * @param _out Print writer for output.
	 * @param _varName User-defined name to print with value.
	 * @param _level The level indentation.
	 */
	public override void Print (System.IO.TextWriter _out, string _varName, int _level)
	{
		Indent (_out, _level);
		_out.WriteLine (_varName + " {");
		if (ptvRequest != null) {
			ptvRequest.Print (_out, "ptvRequest", _level + 1);
		}
		if (extElem1 != null) {
			String type = extElem1.AsnTypeName;
			// The type name is shown in parentheses only when it is non-empty.
			if (type != null && !type.Equals ("")) {
				type = " (" + type + ")";
			}
			else {
				type = "";
			}
			extElem1.Print (_out, "extElem1"+type, _level + 1);
		}
		Indent (_out, _level);
		_out.WriteLine ("}");
	}
} // class                  
} // namespace
