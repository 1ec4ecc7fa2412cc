/*
 * Holds a sequence of RegionalExtension items, bounded to 1 to 4 entries, and converts it to and
 * from BER, JSON, PER and XER/XML, or prints it. The BER, JSON and XML decoders build the whole
 * array first and check the count afterward. The BER, JSON and XER encoders check the count before
 * writing. In PER, the bound is handed to the buffer through SetSizeConstraint instead of being
 * checked here. Items are delegated one by one to RegionalExtension's own encode and decode
 * methods.
 */
namespace braroro.elvovia.its.etsi.ts {
	using System;
	using System.Xml;
	using System.IO;
	using Com.Garlabex.Asn1.Runtime;

	public class MapData_regional  : Asn1SeqOf, Asn1XerDecodeMethod {

		/// <summary>
		/// getLength, the encoders and the bound checks read elements.Length, so they need a
		/// non-null array.
		/// </summary>
		public RegionalExtension[] elements;


		public string AsnTypeName { 
			get {
				return "SEQUENCE OF"; 
			}
		}

 
	/**
	* Class constructor initializes the internal ASN.1 identifier and
	* license information for the {@link MapData_regional}
	* class.
	*/
		static MapData_regional() {
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		public MapData_regional()  {
			elements = null;
		}

		/// <summary>
		/// Creates numRecords null slots. These must be filled before encoding, because the
		/// encoders call methods on each item.
		/// </summary>
		public MapData_regional (int numRecords) {
			elements = new RegionalExtension[numRecords];
		}

		public MapData_regional (RegionalExtension[] elements_
) {
			elements = elements_;
		}

		public int getLength() {
			return (elements.Length);
		}

		public override bool Equals (Object obj)
		{
			RegionalExtension[] sequence_of;

			if (this == obj) return true;

			if (!(obj is MapData_regional)) return false;

			sequence_of = ((MapData_regional)obj).elements;
			// Null arrays equal only each other. Otherwise the lengths must match and items are
			// compared pairwise, with two null items counted as equal.
			if (elements == null && sequence_of != null) return false;

			if (elements != null && sequence_of == null) return false;

			if (elements == null && sequence_of == null) return true;

			if (elements.Length != sequence_of.Length) return false;

			for (int i=0; i<elements.Length; i++) {
				if ((elements[i] == null) && (sequence_of[i] != null))
					return false;

				if ((sequence_of[i] == null) && (elements[i] != null))
					return false;

				// Reached with a call only when both items are non-null, because the checks above
				// return on a one-sided null.
				if ((sequence_of[i] != null) || (elements[i] != null)) {
					if (!elements[i].Equals(sequence_of[i])) return false;
				}
			}

			return true;
		}
			
		public override int GetHashCode () {
			int result = 1;

			// Null items are skipped, so [a, null] and [a] hash alike: both give 31 + hash(a).
			if (elements != null) {
				for (int i=0; i<elements.Length; i++)
					if (elements[i] != null)
						result = 31*result + elements[i].GetHashCode();
			}


			return result;
		}

		public override Asn1Type[] GetElementValues()
		{
			// Returns the same array, not a copy, through array reference conversion.
			Asn1Type[] values = (Asn1Type[]) (elements);
			return values;
		}

		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)

		{
			int elemLen;
			elemLen = explicitTagging? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
			System.Collections.ArrayList myvector = new System.Collections.ArrayList();
			Asn1BerDecodeContext context;

			context = new Asn1BerDecodeContext (buffer, elemLen);

			RegionalExtension element;

			int objCount = 0;
			int seqLen = 0;
			// Items are decoded until the outer length is used up. The count is checked only
			// afterward, so five items are all decoded before the constraint error is thrown.
			while (!context.Expired ()) {
				buffer.Context.EventDispatcher.StartElement ("elements", objCount++);
				element = new RegionalExtension();
				element.Decode(buffer, true, seqLen);
				buffer.Context.EventDispatcher.EndElement ("elements", objCount);

				myvector.Add(element);
			}

			elements = new RegionalExtension[myvector.Count];
			Asn1Util.ToArray(myvector, (Object[])elements);
			if ((elements.Length < 1) || (elements.Length > 4))
				throw new Asn1ConsVioException ("elements.Length",
					elements.Length);

			if (explicitTagging && (elemLen == -9999))
				MatchTag (buffer, Asn1Tag.EOC);
		}

		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)

		{
			int totalCount = 0;

			if ((elements.Length < 1) || (elements.Length > 4))
				throw new Asn1ConsVioException ("elements.Length",
					elements.Length);

			// Items are encoded last to first, and the returned lengths are summed to form the
			// enclosing SEQUENCE length.
			for (int i = elements.Length - 1; i >= 0; i--) {
				buffer.Context.EventDispatcher.StartElement ("elements[" + i.ToString() + "]", -1);
				  int encodeLength = elements[i].Encode(buffer, true);
					  totalCount += encodeLength;
				buffer.Context.EventDispatcher.EndElement ("elements[" + i.ToString() + "]", -1);
			}
			if (explicitTagging)
				totalCount += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalCount);
			return totalCount;
		}

		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			System.Collections.Generic.List<RegionalExtension>
				vec = new System.Collections.Generic.List<RegionalExtension>();

			buffer.ReadCharacter('[');
			// An empty "[]" yields zero items, which then fails the 1 to 4 check below.
			if (buffer.NextCharacterIsNot(']')) {
				for (;;) {
					RegionalExtension val = new RegionalExtension();
					val.Decode(buffer);
					vec.Add(val);

					if (buffer.NextCharacterIs(',')) {
						buffer.ReadCharacter(',');
						continue;
					}
					break;
				}
			}
			buffer.ReadCharacter(']');

			elements = new RegionalExtension[vec.Count];
			vec.CopyTo(elements);
			if ((elements.Length < 1) || (elements.Length > 4))
				throw new Asn1ConsVioException ("elements.Length",
					elements.Length);
		}

		public override void Encode (Asn1JsonOutputStream outstream)
		{
			if ((elements.Length < 1) || (elements.Length > 4))
				throw new Asn1ConsVioException ("elements.Length",
					elements.Length);
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
			for (int i = 0; i < elements.Length; i++) {
				if (i > 0) {
					outstream.Write(',');
					outstream.Indent();
				}
				elements[i].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');
		}

	

		public override void Decode(Asn1PerDecodeBuffer buffer)

		{
			// Sets the 1 to 4 size bounds before reading the length, so the length is read under
			// this range. No separate count check follows.
			buffer.SetSizeConstraint (1, 4);
			int len = (int)buffer.DecodeLength();

			elements = new RegionalExtension[len];
				for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement ("elements", i);
					elements[i] = new RegionalExtension();
					elements[i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement ("elements", i);
				}
		}

		public override void Encode (Asn1PerEncodeBuffer buffer)

		{
			// The same 1 to 4 bounds are set before the length is written, matching the decoder.
			buffer.SetSizeConstraint (1, 4);
			buffer.EncodeLength(elements.Length);

			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement ("element", i);
				elements[i].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement ("element", i);

			}
		}

		public void DecodeDocument (XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement()) 
				throw new Asn1Exception("start tag expected");

			Decode (reader, false);
		}

		public void Decode (XmlReader reader, bool asGroup)
		
		{
			if (asGroup || !reader.IsEmptyElement) {
				if (!asGroup) {
					reader.Read();
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && 
						reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException ("tag expected");
				}
				
				System.Collections.Generic.List<RegionalExtension>
					vec = new System.Collections.Generic.List<RegionalExtension>();

				// Only children named RegionalExtension are accepted. In group mode another name
				// ends the list. Otherwise it throws.
				while (reader.NodeType == XmlNodeType.Element) {
					String name = reader.LocalName;

					if (name.Equals ("RegionalExtension")) {
						RegionalExtension val = new RegionalExtension();
						val.Decode (reader, false); 
						reader.MoveToContent ();
						if (reader.NodeType != XmlNodeType.Element && 
							reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException ("tag expected");

						vec.Add(val);
					}
					else {
						if (asGroup) break;

						throw new Asn1XmlUnexpElemExc (name);
					}
				}
				elements = new RegionalExtension[vec.Count];
				vec.CopyTo(elements);

				// Outside group mode, the wrapper's end tag must come next and is consumed.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc (reader.LocalName);

					reader.Read();
				}
			}
			else {
				elements = new RegionalExtension[0];
				reader.Read();
			}

			// The check also covers the empty element case, where elements is an empty array.
			if ((elements.Length < 1) || (elements.Length > 4))
				throw new Asn1ConsVioException ("elements.Length",
					elements.Length);
		}

		public override void Encode(Asn1XerEncoder buffer, String elemName)

		{
			if (elemName == null)
				elemName = "SEQUENCE_OF";

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			if ((elements.Length < 1) || (elements.Length > 4))
				throw new Asn1ConsVioException ("elements.Length",
					elements.Length);

			for (int i = 0; i < elements.Length; i++) {
				buffer.Context.EventDispatcher.StartElement ("elements[" + i.ToString() + "]", -1);
				// Each item is wrapped in an element named RegionalExtension, which is the only
				// name the XML decoder accepts.
				elements[i].Encode(buffer, "RegionalExtension");
				buffer.Context.EventDispatcher.EndElement ("elements[" + i.ToString() + "]", -1);

			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);

}

		public override void Print (System.IO.TextWriter _out, String _varName, int _level)
		{
			// Items are printed at the caller's level, each named like "x [0]" for a _varName of
			// "x".
			if (elements != null) {
				for (int i=0; i<elements.Length; i++) {
					String name = _varName + " [" + i.ToString() + "]";
					elements[i].Print(_out, name, _level);
				}
			}
		}
	} //End: class MapData_regional
} //End: namespace braroro.elvovia.its.etsi.ts
