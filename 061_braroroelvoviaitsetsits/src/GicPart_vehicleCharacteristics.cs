/*
 * Holds a list of CompleteVehicleCharacteristics values and converts it to and from BER, PER, JSON
 * and XML text, with value equality, hashing and a printed tree. Each codec method walks the
 * elements array and hands every entry to the element type's matching Decode or Encode, reporting
 * start and end of each entry to the buffer's event dispatcher in the BER, PER and XER paths.
 * Decoders replace the array with a new one sized to what was read. Encoders read it without a
 * null check, so they need a non-null array with no null entries, while Print and Equals accept a
 * null array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {
	/// <remarks>
	/// ASN.1 SEQUENCE OF type
	/// </remarks>
	public class GicPart_vehicleCharacteristics : Asn1SeqOf, Asn1XerDecodeMethod {
		/// <summary>
		/// Null after the default constructor; every decoder assigns a fresh array, and an empty
		/// array is kept distinct from null by Equals.
		/// </summary>
		public CompleteVehicleCharacteristics[] elements;

		public string AsnTypeName { get { return("SEQUENCE OF"); }}

		/// <summary>
		/// Runs once before the class is first used, passing two values from _IVIValues to
		/// Asn1Type's setup methods.
		/// </summary>
		static GicPart_vehicleCharacteristics() {
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		/// <summary>
		///  Default constructor
		/// </summary>
		public GicPart_vehicleCharacteristics(
		) {
			elements = null;
		}
	

		/// <summary>
		///  Constructor
		/// </summary>
		public GicPart_vehicleCharacteristics (
			int numRecords
		) {
			// Creates numRecords null slots, which must be filled before any Encode call, since
			// encoders call methods on each entry.
			elements = new CompleteVehicleCharacteristics[numRecords];
		}

	
		/// <summary>
		///  Constructor
		/// </summary>
		public GicPart_vehicleCharacteristics (
			CompleteVehicleCharacteristics[] elements_
		) {
			elements = elements_;
		}

		/// <summary>
		/// Reads the array directly, so it throws if elements is still null.
		/// </summary>
		public int getLength () { return elements.Length; }

		/// <summary>
		/// Determine whether this Asn1 type is equal to the specified object, returning
		/// <code>true</code> if so and <code>false</code> otherwise.
		/// </summary>
		public override bool Equals(Object obj) {
			if (this == obj) return(true);
			if (!(obj is GicPart_vehicleCharacteristics)) return(false);
	
			// Compare elements
			CompleteVehicleCharacteristics[] other = ((GicPart_vehicleCharacteristics)obj).elements;
			// A null array equals only another null array; entries are then compared position by
			// position, with a null entry matching only a null entry.
			if (elements == null && other != null) return(false);
			if (elements != null && other == null) return(false);
			if (elements == null && other == null) return(true);
			if (elements.Length != other.Length) return(false);
			for (int i = 0; i < elements.Length; i++) {
				if (elements[i] == null && other[i] != null) return(false);
				if (other[i] == null && elements[i] != null) return(false);
				if (other[i] != null && elements[i] != null) {
					if (!elements[i].Equals(other[i])) return(false);
				}
			}
			return(true);
		}

		public override int GetHashCode() {
			// Null entries are skipped, so [null, a] and [a] both hash to 31 * 1 +
			// a.GetHashCode(); equal values still always get equal hashes.
			int _result = 1;
	
			// Hash elements
			if (elements != null)
				for (int i = 0; i < elements.Length; i++)
					if (elements[i] != null)
						_result = 31 * _result + elements[i].GetHashCode();
	
			return(_result);
		}

		public override Asn1Type[] GetElementValues () {
			// Returns the field itself through array covariance, not a copy, so changes through
			// the result alter this object.
			Asn1Type[] other = elements;
			return ((Asn1Type[])other);
		}

		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			int elemCount = 0, totalLength;
	
			// With explicit tagging the SEQUENCE tag is read here and its length used; otherwise
			// the caller has already consumed the tag and supplies the length.
			if (explicitTagging)
				totalLength = MatchTag(buffer, Asn1Tag.SEQUENCE);
			else 
				totalLength = implicitLength;

			ArrayList _seqOfList = new ArrayList();
			// The context bounds decoding to totalLength bytes, and the loop keeps reading
			// elements until those bytes are used up.
			Asn1BerDecodeContext _xdrContext = new Asn1BerDecodeContext(buffer,
				totalLength);

			int _tmplen = 0;
			while (!_xdrContext.Expired()) {
				buffer.Context.EventDispatcher.StartElement(
					"elements", elemCount++);
				CompleteVehicleCharacteristics newElement = new CompleteVehicleCharacteristics();
				// Each element is decoded with its own explicit tag, so the zero passed as
				// implicit length is not used for it.
				newElement.Decode(buffer, true, _tmplen);
				
				buffer.Context.EventDispatcher.EndElement("elements",
					elemCount);
				_seqOfList.Add(newElement);
			}

			elements = new CompleteVehicleCharacteristics[_seqOfList.Count];
			ArrayList _list = _seqOfList;
			object[] _dummyVar = elements;
			Asn1Util.ToArray(_list, _dummyVar);

			// When explicitly tagged and totalLength is -9999, an end-of-contents tag is also
			// matched after the elements.
			if (explicitTagging && (totalLength == -9999)) {
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int totalLength = 0;
			int encodeLength;

			// Encode elements of the SEQUENCE OF
			for (int elemCount = elements.Length - 1; elemCount >= 0; elemCount--) {
				buffer.Context.EventDispatcher.StartElement("elements[" + elemCount + "]", -1);
				encodeLength = elements[elemCount].Encode(buffer, true);
				totalLength += encodeLength;
				buffer.Context.EventDispatcher.EndElement("elements[" + elemCount + "]", -1);
			}

			if (explicitTagging) {
				totalLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
			}

			return (totalLength);
		}

		public override void Decode (Asn1JsonDecodeBuffer buffer) {
			List<CompleteVehicleCharacteristics> elemList = new List<CompleteVehicleCharacteristics>();

			buffer.ReadCharacter('[');
			// "[]" yields an empty array; otherwise elements are read while each is followed by a
			// comma.
			if (buffer.NextCharacterIsNot(']')) {
				while (true) {
					CompleteVehicleCharacteristics _elem0 = new CompleteVehicleCharacteristics();
					_elem0.Decode(buffer);
					elemList.Add(_elem0);
					if (buffer.NextCharacterIs(',')) {
						buffer.ReadCharacter(',');
					} else { 
						break; 
					}
				} 
			}
			buffer.ReadCharacter(']');
			elements = new CompleteVehicleCharacteristics[elemList.Count];
			elemList.CopyTo (elements); 
		}

		public override void Encode (Asn1JsonOutputStream outstream) {
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			
			// A comma and a new indented line go before every element except the first.
			for (int idx = 0; idx < elements.Length; idx++) {
				if (idx > 0) {
					outstream.Write(',');
					outstream.Indent();
				}
				elements[idx].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');	
		}
		
		public override void Decode (Asn1PerDecodeBuffer buffer) {
			int _numRecords;

			// A set extension bit means the count was sent unconstrained; otherwise it was sent as
			// a length limited to 1 to 8.
			if (buffer.DecodeBit("extbit")) {
				_numRecords = (int)buffer.DecodeUnconsLength();
			}
			else {
				buffer.SetSizeConstraint(1, 8);
				_numRecords = (int)buffer.DecodeLength();
			}
			
			elements = new CompleteVehicleCharacteristics[_numRecords];

			for (int _elemCount = 0; 
				_elemCount < elements.Length; _elemCount++) {

				buffer.Context.EventDispatcher.StartElement("elements", 
					_elemCount);

				elements[_elemCount] = new CompleteVehicleCharacteristics();

				elements[_elemCount].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement( "elements", 
					_elemCount);
			}
		}

		public override void Encode (Asn1PerEncodeBuffer buffer) {
			bool _extbit;
	
			// A count of 1 to 8 (say 3) clears the bit and uses the constrained length; 0 or 9 and
			// above set the bit and use the unconstrained form, matching the decoder's two
			// branches.
			if ((elements.Length >= 1) && (elements.Length <= 8)) {
				_extbit = false;
			}
			else {
				_extbit = true;
			}

			buffer.EncodeBit(_extbit, "extbit");

			if (_extbit) {
				buffer.EncodeUnconsLength((Int64)elements.Length);
			}
			else {
				// Encode number of elements of the SEQUENCE OF 

				buffer.SetSizeConstraint(1, 8);
				buffer.EncodeLength((Int64)elements.Length);
			}

			// Encode elements of the SEQUENCE OF
			for (int elemCount = 0; elemCount < elements.Length; elemCount++) {
				buffer.Context.EventDispatcher.StartElement("element", elemCount);
				elements[elemCount].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element", elemCount);
			}
		}

		public void DecodeDocument (XmlReader reader) {
			// Moves the reader onto the first node, which must be a start tag, and decodes it as
			// the wrapper element.
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}

		public void Decode (XmlReader reader, bool asGroup) {
			// An empty element such as <x/> yields an empty array; only the tag is skipped.
			if (asGroup || !reader.IsEmptyElement) {

				if (!asGroup)
				{
					reader.Read();
					// Steps inside the wrapper and skips whitespace; text content there is
					// rejected.
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException( "tag expected" );
				}

				List<CompleteVehicleCharacteristics> _vector1 = new List<CompleteVehicleCharacteristics>();
				while (reader.NodeType == XmlNodeType.Element) {
					string _nodeName1 = reader.LocalName;
					// Only children named CompleteVehicleCharacteristics are accepted, the same
					// name the XER encoder writes for each entry.
					if (_nodeName1.Equals("CompleteVehicleCharacteristics")) {
						CompleteVehicleCharacteristics elem1 = new CompleteVehicleCharacteristics();
						elem1.Decode(reader, false);
		
						// Move to next XML tag
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException( "tag expected" );
		
						_vector1.Add(elem1);
					}
					else {
						if (asGroup) {
							break;
						}
						else {
							throw new Asn1XmlUnexpElemExc(_nodeName1);
						}
					}
				}

				elements = new CompleteVehicleCharacteristics[_vector1.Count];
				_vector1.CopyTo(elements);
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc (reader.LocalName);
					// Consumes the wrapper's end tag so the caller's reader is positioned after
					// this value.
					reader.Read();
				}
			}
			else {
				elements = new CompleteVehicleCharacteristics[0];
				reader.Read();
			}
		}

		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null) {
				// With no name given, the wrapper is written as SEQUENCE_OF.
				elemName = "SEQUENCE_OF";
			}

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			for (int _count1 = 0; _count1 < elements.Length; _count1++) {
				buffer.Context.EventDispatcher.StartElement("elements[" + _count1 + "]", -1);
				elements[_count1].Encode(buffer, "CompleteVehicleCharacteristics");
				buffer.Context.EventDispatcher.EndElement("elements[" + _count1 + "]", -1);
			}

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Write the current tree for this object
		/// </summary>
		public override void Print(TextWriter _out, string _varName, int _level)
		{
			// Iterate thru elements of the SEQUENCE OF
			if (elements != null) {
				for (int _loop1 = 0; _loop1 < elements.Length; _loop1++) {
					// Each entry is printed at the caller's level under the label varName [i]; a
					// null array prints nothing.
					string _varName1 = _varName + " [" + _loop1 + "]";
					elements[_loop1].Print(_out, _varName1, _level);
				}
			}
		}
	}
} 
