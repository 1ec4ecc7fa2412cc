using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
/// <summary>
/// Sequence of StationType values. PER treats 1 to 3 entries as the root size range; other counts,
/// including zero, use the extension form.
/// </summary>
public class RestrictedTypes : Asn1SeqOf, Asn1XerDecodeMethod
{
	// Array of values
	public StationType[] elements;

	static RestrictedTypes() {
		_SetKey2(_ITS_ContainerValues._rtkey);
		_SetLicLocation(_ITS_ContainerValues._licLocation);
	}


	//===========================================================
	// Constructors
	//===========================================================
	public RestrictedTypes() {
		elements = null;
	}

	public RestrictedTypes(int numRecords) {
		elements = new StationType[numRecords];
	}

  public RestrictedTypes(StationType[] elements_) {
	elements = (StationType[])elements_;
  }

	//===========================================================
	// Number of elements
	//===========================================================
	public int getLength() {
		// Throws if elements is null, as after the parameterless constructor; Encode and
		// GetElementValues have the same precondition, while Print tolerates null.
		return elements.Length;
	}

    public override Asn1Type[] GetElementValues()
    {
        return (Asn1Type[])elements;
    }

    public override void Decode(Asn1JsonDecodeBuffer buffer) {
		ArrayList _array = new ArrayList();

		buffer.ReadCharacter('[');

		// An empty JSON array "[]" skips the loop and yields a zero-length elements array, not
		// null.
		if (buffer.NextCharacterIsNot(']')) {
			while (true) {
				StationType elem = new StationType();
				elem.Decode(buffer);
				_array.Add(elem);
				if (!buffer.NextCharacterIs(',')) {
					break;
				}
				buffer.ReadCharacter(',');
			}
		}

		buffer.ReadCharacter(']');

		// Create the array
		elements = new StationType[_array.Count];
		_array.CopyTo(elements);
	}

	//===========================================================
	// Encode to the JSON format buffer
	//===========================================================
	public override void Encode(Asn1JsonOutputStream outstream)
	{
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

	//===========================================================
	// Decode from the PER format buffer
	//===========================================================
	public override void Decode(Asn1PerDecodeBuffer buffer) {
		int _arraysize;
		bool _extbit;

		_extbit = buffer.DecodeBit("extbit");
		if (!_extbit) {
			// The size constraint must be set immediately before DecodeLength so the length is
			// read in its constrained 1..3 form, mirroring Encode.
			buffer.SetSizeConstraint(1, 3);
			_arraysize = (int)buffer.DecodeLength();
		}
		else {
			// Extended lengths carry no upper bound, so the array size comes straight from the
			// input.
			_arraysize = (int)buffer.DecodeUnconsLength();
		}

		// Create the array
		elements = new StationType[_arraysize];
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("elements", i);
			elements[i] = new StationType();
			elements[i].Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}

	//===========================================================
	// Encode to the PER format buffer
	//===========================================================
	public override void Encode(Asn1PerEncodeBuffer buffer) {
		// The extension bit is set for any length outside 1..3; e.g. 0 or 4 elements set it and
		// send an unconstrained length, while 2 elements clear it and send the length within the
		// 1..3 range.
		bool _extbit = !(elements.Length >= 1 && elements.Length <= 3);

		buffer.EncodeBit(_extbit, "extbit");

		if (_extbit) {
			buffer.EncodeUnconsLength(elements.Length);
		}
		else {
			buffer.SetSizeConstraint(1, 3);
			buffer.EncodeLength(elements.Length);
		}

		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements[i].Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}

	/*
	 * Decode an XML document from the specified XmlReader.
	 * New objects are accessible thru the instance variables
	 * and private data is accessible thru the access methods.
	 */
	public void DecodeDocument(XmlReader reader) {
		reader.Read();  // advance to start of document element
		if (!reader.IsStartElement()) {
			throw new Asn1Exception("start tag expected");
		}

		// Now decode ASN.1 type
		Decode(reader, false);
	}

	/*
	 * Decode an ASN.1 value from the XML input.  The reader is assumed
	 * already advanced to this type's element.
	 *
	 * If "asGroup" is false (usual), the reader is further advanced to the
	 * next element.  If "asGroup" is true, this type and all its value's
	 * values are decoded as a group.  The reader is left at the very
	 * last element in that group.  In this case, parent object MUST
	 * immediately follow with a call to reader.Read().
	 */
	public void Decode(XmlReader reader, bool asGroup) {
		if (asGroup || !reader.IsEmptyElement) {
			if (!asGroup) {
				reader.Read();  // advance to element value
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element &&
					reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException("tag expected");
				}
			}

			ArrayList _vlist = new ArrayList();

			// Collects consecutive StationType children; in group mode the first other element
			// ends the list and is left for the caller.
			while (reader.NodeType == XmlNodeType.Element) {
				// Expect a value-element for each item decoded
				String ename = reader.LocalName;
				if (ename.Equals("StationType")) {
					StationType element = new StationType();
					element.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
						reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException("tag expected");
					}
					_vlist.Add(element);
				}
				else {
					if (asGroup) {
						break;  // end of group
					}
					else {
						// Something else -- invalid element
						throw new Asn1XmlUnexpElemExc(ename);
					}
				}
			}

			elements = new StationType[_vlist.Count];
			_vlist.CopyTo(elements);

			if (!asGroup) {
				// Make sure we're at the end element
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}

				// advance to next element
				reader.Read();
			}
		}
		else {
			// An empty element such as <RestrictedTypes/> yields an empty array.
			elements = new StationType[0];
			reader.Read();  // advance to next element
		}
	}


	/*
	 * Encode an ASN.1 value to an XML output stream with the
	 * specified element name.
	 */
	public override void Encode(Asn1XerEncoder buffer, String elemName) {
		if (elemName == null) {
			elemName = "RestrictedTypes";
		}
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel();
		for (int i = 0; i < elements.Length; i++) {
			buffer.Context.EventDispatcher.StartElement(
				"elements[" + i + "]", -1);
			// Each item is written under the fixed name StationType because the XML decoder
			// recognises items only by that name.
			elements[i].Encode(buffer, "StationType");
			buffer.Context.EventDispatcher.EndElement(
				"elements[" + i + "]", -1);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	//===========================================================
	// Print out stuff
	//===========================================================

	public override void Print(TextWriter _out, string _varName, int _level) {
		if (elements != null) {
			for (int i = 0; i < elements.Length; i++) {
				string elemName = _varName + " [" + i + "]";
				elements[i].Print(_out, elemName, _level);
			}
		}
	}

	public String AsnTypeName {
		get {
			return "RestrictedTypes";
		}
	}
}

}
