/*
 * Holds a SEQUENCE OF Zid values in one public array and moves it to and from BER, PER, JSON and
 * XML, with each element's encoding handed to Zid. The decoders replace elements with a newly
 * built array. The encoders and getLength need elements to be non-null with no empty slots. In PER
 * the count is bounded to 1..8, and an extension bit marks counts outside that range.
 */
using braroro.elvovia.its.etsi.ts;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

#nullable disable
namespace braroro.elvovia.its.etsi.ts
{
	/// <summary>This class represents the ASN.1 type TcPart_detectionZoneIds.</summary>
	public class TcPart_detectionZoneIds : Asn1SeqOf, Asn1XerDecodeMethod
	{
		// 
		//  Generated from ASN.1 Module "IVI" symbol "TcPart-detectionZoneIds".
		// 

		static TcPart_detectionZoneIds()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		// instance variables representing SEQUENCE OF elements
		public Zid [] elements;

		///<summary> Empty constructor </summary>
		public TcPart_detectionZoneIds ()
		{
			elements = null;
		}

		/// <summary>Create array with specified number of elements.</summary>
		public TcPart_detectionZoneIds (int numRecords)
		{
			// The array has numRecords null slots; each must be set to a Zid before an encoder
			// runs.
			elements = new Zid [numRecords];
		}

		/// <summary>Create array with specified elements.</summary>
		public TcPart_detectionZoneIds (Zid [] elements_)
		{
			this.elements = elements_;
		}

		/// <summary>Returns the length of the array.</summary>
		public int getLength()
		{
			// Throws when elements is null, as left by the empty constructor.
			return elements.Length;
		}

		public string AsnTypeName {
			get {
				return "SEQUENCE OF";
			}
		}

		/// <summary>
		/// Equal when both arrays are null, or when they have the same length and each pair of
		/// slots is both null or equal by Zid.Equals.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if ((object) this == obj)
				return true;

			if (!(obj is TcPart_detectionZoneIds))
				return false;
			Zid [] objData = ((TcPart_detectionZoneIds) obj).elements;

			if (elements == null && objData != null)
				return false;

			if (elements != null && objData == null)
				return false;

			if (elements == null && objData == null)
				return true;

			if (elements.Length != objData.Length)
				return false;

			for (int i = 0; i < elements.Length; i++) {
				if (elements [i] == null && objData [i] != null)
					return false;
				if (objData [i] == null && elements [i] != null)
					return false;

				// Only pairs where both slots are non-null get here; a single null has already
				// returned false.
				if (objData [i] != null || elements [i] != null) {
					if (!elements [i].Equals (objData [i]))
						return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			// For element hashes 2 and 3 the result is 31*(31*1+2)+3=1026; null slots leave the
			// hash unchanged.
			int hash = 1;

			if (elements != null)
			{
				for (int _e = 0; _e < elements.Length; _e++)
				if (elements[_e] != null)
					hash = 31 * hash + elements[_e].GetHashCode();
			}

			return hash;
		}

		public override Asn1Type[] GetElementValues()
		{
			// No copy is made: the returned Asn1Type[] refers to the same array as elements.
			Asn1Type[] _values = elements;
			return _values;
		}

		/// <summary>This method decodes this type from an input stream.</summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int implLen;
			ArrayList list = new ArrayList();
			// The contents length comes from the SEQUENCE header when tagging is explicit, and
			// from implicitLength otherwise.
			implLen = (explicitTagging) ?
				Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) :
				implicitLength;

			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implLen);

			int index = 0;
			int i = 0;
			// Elements are decoded one after another until the contents length runs out, then
			// collected into a new array.
			while(!context.Expired()) {
				buffer.Context.EventDispatcher.StartElement("elements", index++);
				Zid elements_ = new Zid();
				elements_.Decode(buffer, true, i);
				buffer.Context.EventDispatcher.EndElement("elements", index);
				list.Add(elements_);
			}
			elements =new Zid[list.Count];
			Asn1Util.ToArray(list, elements);

			// A MatchTag result of -9999 means an end-of-contents tag must also be matched after
			// the elements.
			if (explicitTagging && implLen == -9999)
				Asn1Type.MatchTag(buffer, Asn1Tag.EOC);
		}

		/// <summary>This method encodes this type onto an output stream.</summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int totalLen = 0, len;

			// Elements are encoded from last to first, and the SEQUENCE tag and length come after
			// them, so the header can carry their summed length.
			for (int i = elements.Length-1; i >=0; i--) {
				buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
				len = elements [i].Encode (buffer, true);
				totalLen += len;
				buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			}

			if(explicitTagging) {
			totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
			}

			return totalLen;
		}
		/// <summary>This method decodes this type from a JSON stream.</summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			List<Zid> list = new List<Zid>();
			buffer.ReadCharacter('[');
			// An empty JSON array skips the loop and leaves elements with zero length.
			if(buffer.NextCharacterIsNot(']'))
			{
			for(; ; )
			{
				Zid elements_= new Zid();
				elements_.Decode(buffer);
				list.Add(elements_);
				// Elements continue for as long as a comma follows; then the closing ']' must be
				// read.
				if(!buffer.NextCharacterIs(','))
				break;
				buffer.ReadCharacter(',');
				}
				}
				buffer.ReadCharacter(']');
				elements = new Zid[list.Count];
				list.CopyTo(elements);
		}

		/// <summary>This method encodes this type onto a JSON stream.</summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			outstream.Write('[');
		outstream.IncrLevel();
		outstream.Indent();
			for (int i = 0; i < elements.Length; i++) {
			// A comma and a line break go before every element after the first.
			if(i > 0){
					outstream.Write(',');
					outstream.Indent();
				}
				elements[i].Encode(outstream);
				}
				outstream.DecrLevel();
		outstream.Indent();
		outstream.Write(']');
		}

		/// <summary>This method decodes this type from a stream.</summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
	int elemCount;
	bool extbit;
	// The bit read first decides whether the count is read under the 1..8 constraint or as an
	// unconstrained length.
	extbit = buffer.DecodeBit("extbit");
	if(!extbit){
			buffer.SetSizeConstraint(1L, 8L);
				elemCount = (int)buffer.DecodeLength();			}
	else
		elemCount = (int)buffer.DecodeUnconsLength();

		elements = new Zid [elemCount];

		for (int element = 0; element < elements.Length; element++) {
			buffer.Context.EventDispatcher.StartElement("elements", element);
			elements[element]= new Zid ();
			elements[element].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", element);
		}
		}
		/// <summary>This method encodes this type onto a stream.</summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
	bool extbit;
	
	// Two zone ids give extbit false and a constrained count; zero or more than eight set the bit
	// and use the unconstrained form.
	if (elements.Length >= 1 && elements.Length <= 8)
		extbit = false;
	else
		extbit = true;
		
	buffer.EncodeBit(extbit, "extbit");
	if(extbit)
		buffer.EncodeUnconsLength((long)elements.Length);
	else {
		// This is the same 1..8 constraint the decoder sets, so both sides use the same length
		// form.
		buffer.SetSizeConstraint(1L, 8L);
		buffer.EncodeLength(elements.Length);
	}
	
		for (int element = 0; element < elements.Length; element++) {
			buffer.Context.EventDispatcher.StartElement("element", element);
			elements[element].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", element);
		}
		}
		
		public void DecodeDocument(XmlReader reader)
		{
			// The first node read must be a start tag, or an Asn1Exception is thrown.
			reader.Read ();
			if (!reader.IsStartElement ())
				throw new Asn1Exception ("start tag expected");
			Decode (reader, false);
		}
	
		public void Decode(XmlReader reader, bool asGroup)
		{
			// An empty start tag returns at once, leaving elements an empty array.
			if (!asGroup && reader.IsEmptyElement) {
			elements = new Zid[0];
			reader.Read ();
			return;
			}
			
			// Outside group mode the wrapper start tag is skipped, and the next node must be a
			// tag.
			if (!asGroup) {
			reader.Read ();
			reader.MoveToContent ();
			if (reader.NodeType != XmlNodeType.Element &&
				reader.NodeType != XmlNodeType.EndElement)
			throw new XmlException ("tag expected");
			}
			List<Zid> list = new List<Zid>();
			while (reader.NodeType == XmlNodeType.Element) {
				String elemName = reader.LocalName;
				// Only children named Zid are decoded; after each one the reader must rest on a
				// start or end tag.
				if(elemName.Equals("Zid")) {
				Zid elemtemp = new Zid();
				elemtemp.Decode(reader, false);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");
				list.Add(elemtemp);
				}
				else if (!asGroup)
				throw new Asn1XmlUnexpElemExc(elemName);
				else
				break;
			}
			elements = new Zid[list.Count];
			list.CopyTo(elements);
					
			// Outside group mode, any start tag left here is an error; otherwise the wrapper end
			// tag is read.
			if (!asGroup) {
			if (reader.NodeType == XmlNodeType.Element)
				throw new Asn1XmlUnexpElemExc (reader.LocalName);
			reader.Read ();
			}
			}
			
			public override void Encode(Asn1XerEncoder buffer, String elemName)
			{
			// The wrapper name defaults to SEQUENCE_OF, and each element is written as a Zid
			// element.
			if(elemName == null)
				elemName = "SEQUENCE_OF";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
			elements[i].Encode(buffer, "Zid");
			buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
			}
			buffer.DecrLevel();
	buffer.EncodeEndElement(elemName);
	}
		
		/// <summary>Convert this type to its string representation.</summary>
		public override void Print(TextWriter _out, string _varName, int _level)
		{
		// Nothing is printed for a null array; each element gets the variable name plus its index
		// in brackets.
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
		String _name = _varName + " [" + i + "]";
		elements[i].Print (_out, _name, _level);
		}}
		}
	}
}
