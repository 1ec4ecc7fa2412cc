/*
 * Defines two ASN.1 types and the code that reads and writes each of them as JSON, PER and XML.
 * NodeAttributeSetXY_regional holds a list of one to four RegionalExtension items, and each codec
 * checks that size. NodeAttributeSet_addGrpC is an extensible sequence with three optional
 * components, and it keeps any unknown extension additions in extElem1. For both types, decoding
 * resets or replaces the stored state before reading. Encoding writes the components in
 * declaration order and skips the ones that are null. Each static constructor passes values from a
 * values class to Asn1Type before the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103 {
///<summary>ASN.1 type definition for NodeAttributeSetXY_regional</summary>
public class NodeAttributeSetXY_regional:Asn1SeqOf, Asn1XerDecodeMethod {
	#region ASN.1 Support
	/// <summary>
	/// Reports the generic "SEQUENCE OF" rather than a type-specific name, unlike the sequence type
	/// below.
	/// </summary>
	public string AsnTypeName { get { return "SEQUENCE OF"; } }
	///<summary>Static initializer.</summary>
	static NodeAttributeSetXY_regional() {
	// Runs once, before the first use of the type, and hands the key and location values held by
	// _DSRCValues to the shared Asn1Type setup.
	Asn1Type._SetKey2 (_DSRCValues._rtkey);
	Asn1Type._SetLicLocation(_DSRCValues._licLocation);
	}
	#endregion

	#region Constructors

	/// <summary>
	/// Leaves elements null, so callers must assign it or decode before calling getLength or any
	/// Encode, which all read elements.Length. Only Print checks for null.
	/// </summary>
	public NodeAttributeSetXY_regional()
	: base() {
		elements = null;
	}

	/// <summary>
	/// Allocates numRecords empty slots. Each slot must be filled before encoding, because every
	/// encoder calls a method on every element.
	/// </summary>
	public NodeAttributeSetXY_regional(int numRecords) {
		elements = new RegionalExtension[numRecords];
	}

	/// <summary>
	/// Stores the caller's array reference, so later changes to that array are seen by this object.
	/// </summary>
	public NodeAttributeSetXY_regional(RegionalExtension[] elements_) {
		elements = elements_;
	}

	#endregion

	#region Accessor methods for "elements" field

	public int getLength () {
		return elements.Length;
	}

	#endregion

	#region Member variables

	/// <summary>
	/// Every encoder accepts only lengths 1 to 4, and every decoder rejects a decoded length
	/// outside that range.
	/// </summary>
	public RegionalExtension[] elements;

	#endregion

	#region Methods inherited from Asn1Object

	/* ---------------------------------------------------------------------- */
	/* Returns array containing values for this object type. */
	/* ---------------------------------------------------------------------- */

	public override Asn1Type[] GetElementValues () {
		// Array covariance lets the RegionalExtension array be returned as Asn1Type[]; it is the
		// same array, not a copy.
		Asn1Type[] values_ = elements;
		return values_;
	}

	#endregion

	#region Codec methods

	/// <summary>
	/// Reads '[' and then one item after another while a comma follows the item, then reads ']'.
	/// For example, "[a,b]" gives two items and passes the check, while "[]" skips the loop, gives
	/// zero items and then fails the size check.
	/// </summary>
	public override void Decode (Asn1JsonDecodeBuffer buffer) {
		List<RegionalExtension> vec = new List<RegionalExtension> ();

		buffer.ReadCharacter('[');
		if (buffer.NextCharacterIsNot(']')) {
			for (;;) {
				RegionalExtension item_ = new RegionalExtension ();
				item_.Decode (buffer);
				vec.Add (item_);
				if (buffer.NextCharacterIs(',')) {
					buffer.ReadCharacter(',');
					continue;
				}
				break;
			}
		}
		buffer.ReadCharacter(']');
		// The array is built only after parsing, because the item count is unknown until ']' is
		// reached.
		elements = new RegionalExtension [vec.Count];
		vec.CopyTo(elements);

		// The check runs after the whole JSON array is consumed, so a five-item array is fully
		// read before the exception is thrown.
		if (elements.Length < 1 || elements.Length > 4)
			throw new Asn1ConsVioException("elements.Length", elements.Length);
	}

	public override void Encode(Asn1JsonOutputStream outstream)  {
		// Validating before the first Write means an out-of-range length throws without emitting a
		// partial array.
		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
		}
		outstream.Write ('[');
		outstream.IncrLevel ();
		outstream.Indent ();
		for (int i = 0; i < elements.Length; ++i) {
			// Writes a comma and a new indented line before every item except the first.
			if (i > 0) {
				outstream.Write (',');
				outstream.Indent ();
			}
			elements [i].Encode (outstream);
		}
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write (']');
	}

	public override void Decode (Asn1PerDecodeBuffer buffer) {
		// The constraint must be set before DecodeLength so the length is read as a value within
		// 1..4, and Encode sets the same range so both sides agree. Under PER such a range takes
		// two bits holding the length minus one, so three elements travel as 2.
		buffer.SetSizeConstraint (1, 4);
		long numRecords = buffer.DecodeLength();
		elements = new RegionalExtension [numRecords];
		for (int i = 0; i < elements.Length; ++i) {
			// Wraps each item in start and end events with its index, so dispatcher listeners can
			// track the position within the list.
			buffer.Context.EventDispatcher.StartElement("elements", i);
			elements [i] = new RegionalExtension ();
			elements [i].Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("elements", i);
		}
	}

	public override void Encode (Asn1PerEncodeBuffer buffer) {
		buffer.SetSizeConstraint (1, 4);
		buffer.EncodeLength (elements.Length);
		for (int i = 0; i < elements.Length; ++i) {
			buffer.Context.EventDispatcher.StartElement("element", i);
			elements [i].Encode (buffer);
			buffer.Context.EventDispatcher.EndElement("element", i);
		}
	}

	/// <summary>
	/// Read moves the reader to the first node, which must be a start tag. The document root is
	/// then decoded as a wrapper element.
	/// </summary>
	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/// <summary>
	/// When asGroup is false, the current element wraps the list and its end tag is consumed. When
	/// asGroup is true, items are read from the current position, and the first element not named
	/// RegionalExtension ends the list and is left for the caller.
	/// </summary>
	public void Decode (XmlReader reader, bool asGroup) {
		if (!asGroup && reader.IsEmptyElement) {
			elements = new RegionalExtension[0];
			reader.Read();
		} else {
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
			}
			List<RegionalExtension> vec = new List<RegionalExtension> ();
			// Each item must be an element named RegionalExtension. Any other name throws in
			// wrapper mode.
			while (reader.NodeType == XmlNodeType.Element) {
				String _tagName = reader.LocalName;
				if (_tagName.Equals("RegionalExtension")) {
					RegionalExtension item_= new RegionalExtension ();
					item_.Decode(reader, false);
					// Skips whitespace after an item so the loop sees the next tag or the closing
					// tag.
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
					vec.Add (item_);
					continue;
				} else if (asGroup)
					break;
				else
					throw new Asn1XmlUnexpElemExc(_tagName);
			}
			elements = new RegionalExtension [vec.Count];
			vec.CopyTo(elements);
			// In wrapper mode the reader must now be on the end tag, which is consumed. A
			// remaining element is an unexpected child.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				else
					reader.Read();
			}
		}
		// This also runs on the empty-element path, where elements is an empty array. An empty
		// element therefore fails here rather than decoding as an empty list.
		if (elements.Length < 1 || elements.Length > 4)
			throw new Asn1ConsVioException("elements.Length", elements.Length);
	}

	public override void Encode (Asn1XerEncoder buffer, String elemName)  {
		if (elemName == null) { elemName = "SEQUENCE_OF"; }
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel ();
		if (elements.Length < 1 || elements.Length > 4) {
			throw new Asn1ConsVioException ("elements.Length", elements.Length);
		}
		for (int  i = 0; i < elements.Length; ++i) {
			buffer.Context.EventDispatcher.StartElement("elements[" + i + "]", -1);
			// Each item is written as an element named RegionalExtension, which is the only name
			// the XML decoder accepts.
			elements [i].Encode (buffer, "RegionalExtension");
			buffer.Context.EventDispatcher.EndElement("elements[" + i + "]", -1);
		}
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Writes no heading of its own. Each element prints at the same level under an indexed name,
	/// for example "v [0]", and a null array prints nothing.
	/// </summary>
	public override void Print (TextWriter _out, string _varName, int _level) {
		if (elements != null) {
			for (int i = 0; i < elements.Length; ++i) {
				string iVarName = _varName + " [" + i + "]";
				elements[i].Print (_out, iVarName, _level);
			}
		}
	}

	#endregion

}

///<summary>ASN.1 type definition for NodeAttributeSet-addGrpC</summary>
public class NodeAttributeSet_addGrpC:Asn1Seq, Asn1XerDecodeMethod {
	#region ASN.1 Support
	public string AsnTypeName { get { return "NodeAttributeSet-addGrpC"; } }
	///<summary>Static initializer.</summary>
	static NodeAttributeSet_addGrpC() {
	// Same one-time setup as the list type, here using the values held by _AddGrpCValues.
	Asn1Type._SetKey2 (_AddGrpCValues._rtkey);
	Asn1Type._SetLicLocation(_AddGrpCValues._licLocation);
	}
	#endregion

	#region Constructors

	public NodeAttributeSet_addGrpC()
	: base() {
		// Init sets every component to null, which means every optional component is omitted.
		Init();
	}

	/// <summary>
	/// extElem1 is not assigned here and keeps its default of null, meaning no extension additions.
	/// </summary>
	public NodeAttributeSet_addGrpC(PtvRequestType ptvRequest_, NodeLink nodeLink_, Node node_) {
		ptvRequest = ptvRequest_;
		nodeLink = nodeLink_;
		node = node_;
	}

	#endregion

	#region Member variables

	/// <summary>
	/// A null value in any of these fields means the optional component is absent, and every
	/// encoder skips it.
	/// </summary>
	public PtvRequestType ptvRequest;
	public NodeLink nodeLink;
	public Node node;
	/// <summary>
	/// Holds extension additions that are not known to this type, in arrival order. It is null when
	/// there are none.
	/// </summary>
	public Asn1OpenExt extElem1;

	#endregion

	#region Methods inherited from Asn1Object

	/* ---------------------------------------------------------------------- */
	/* Initializes each element in this sequence. */
	/* ---------------------------------------------------------------------- */

	public void Init () {
		ptvRequest = null;
		nodeLink = null;
		node = null;
		extElem1 = null;
	}

	/* ---------------------------------------------------------------------- */
	/* Returns count of components in this sequence including extension(s). */
	/* ---------------------------------------------------------------------- */

	public override int GetElementCount () {
		// The count is the three named components plus the extension holder at index 3.
		return 4;
	}

	/* ---------------------------------------------------------------------- */
	/* Returns value of indexed element in this sequence.  A null value */
	/* indicates an omitted "OPTIONAL" value. */
	/* ---------------------------------------------------------------------- */

	public override Object GetElementValue (int index) {
	switch (index) {
	case 0: return ptvRequest;
	case 1: return nodeLink;
	case 2: return node;
	case 3: return extElem1;
	default: return null;
	}
	}

	/* ---------------------------------------------------------------------- */
	/* Returns name of the indexed element in this sequence. */
	/* ---------------------------------------------------------------------- */

	public override string GetElementName (int index) {
	switch (index) {
	case 0: return "ptvRequest";
	case 1: return "nodeLink";
	case 2: return "node";
	// The extension slot has no component name.
	case 3: return null;
	default: return null;
	}
	}

	#endregion

	#region Codec methods

	/// <summary>
	/// Accepts keys in any order, and a repeated known key throws. A JSON null, detected by the
	/// leading 'n', marks the key as seen but leaves the field null, so {"node":null} decodes like
	/// an absent node. Unknown keys are passed to extElem1 by name.
	/// </summary>
	public override void Decode (Asn1JsonDecodeBuffer buffer) {
		// Init clears values from any earlier decode, so keys absent from this JSON end up null.
		Init();

		bool[] bPresent = new bool [3];

		buffer.ReadCharacter('{');
		if (buffer.NextCharacterIsNot('}')) {
			string elemName;
			for (;;) {
				elemName = buffer.ReadString();
				buffer.ReadCharacter(':');
				if	(elemName.Equals("ptvRequest")) {
					if (bPresent[0])
						throw new Asn1SetDuplicateException("ptvRequest");
					bPresent[0] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						// The enumeration arrives as a JSON string, which is mapped to its numeric
						// value and then to the shared enumeration object.
						ptvRequest = PtvRequestType.ValueOf (PtvRequestType.ParseJSONValue (buffer.ReadString()));
					}
				} else if	(elemName.Equals("nodeLink")) {
					if (bPresent[1])
						throw new Asn1SetDuplicateException("nodeLink");
					bPresent[1] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						nodeLink = new NodeLink();
						nodeLink.Decode(buffer);
					}
				} else if	(elemName.Equals("node")) {
					if (bPresent[2])
						throw new Asn1SetDuplicateException("node");
					bPresent[2] = true;
					if (buffer.NextCharacterIs('n')) {
						buffer.ReadNull();
					} else {
						node = new Node();
						node.Decode(buffer);
					}
				} else {
					if (extElem1 == null) {
						extElem1 = new Asn1OpenExt();
					}
					extElem1.DecodeExtension (buffer, elemName);
				}
				if (buffer.NextCharacterIs(',')) {
					buffer.ReadCharacter(',');
					continue;
				}
				break;
			}
		}
		buffer.ReadCharacter('}');
	}

	public override void Encode(Asn1JsonOutputStream outstream)  {
		// addedItem tracks whether a comma is needed. Omitted fields produce no key at all, so an
		// all-null value encodes as an empty object.
		bool addedItem = false;
		outstream.Write('{');
		outstream.IncrLevel ();
		outstream.Indent ();
		if (ptvRequest != null) {
			outstream.Write('"');
			outstream.Write("ptvRequest");
			outstream.Write ("\":");
			ptvRequest.Encode(outstream);
			addedItem = true;
		}
		if (nodeLink != null) {
			if (addedItem) {
				outstream.Write(',');
				outstream.Indent ();
			}
			outstream.Write('"');
			outstream.Write("nodeLink");
			outstream.Write ("\":");
			nodeLink.Encode(outstream);
			addedItem = true;
		}
		if (node != null) {
			if (addedItem) {
				outstream.Write(',');
				outstream.Indent ();
			}
			outstream.Write('"');
			outstream.Write("node");
			outstream.Write ("\":");
			node.Encode(outstream);
			addedItem = true;
		}
		if (extElem1 != null) {
			if (addedItem) {
				outstream.Write(',');
				outstream.Indent ();
			}
			extElem1.Encode(outstream, false);
			addedItem = true;
		}
		outstream.DecrLevel ();
		outstream.Indent ();
		outstream.Write('}');
	}

	public override void Decode (Asn1PerDecodeBuffer buffer) {
		Init();

		// The preamble is one extension bit followed by one presence bit per optional component.
		// It must keep the same order as in Encode, because the bits carry no names on the wire.
		bool extbit = buffer.DecodeBit("extbit");
		bool ptvRequestPresent = buffer.DecodeBit("ptvRequestPresent");
		bool nodeLinkPresent = buffer.DecodeBit("nodeLinkPresent");
		bool nodePresent = buffer.DecodeBit("nodePresent");
		if (ptvRequestPresent) {
			buffer.Context.EventDispatcher.StartElement("ptvRequest", -1);
			int enumValue = PtvRequestType.DecodeEnumValue(buffer);
			ptvRequest = PtvRequestType.ValueOf (enumValue);
			buffer.Context.EventDispatcher.EndElement("ptvRequest", -1);
		} else {
			ptvRequest = null;
		}
		if (nodeLinkPresent) {
			buffer.Context.EventDispatcher.StartElement("nodeLink", -1);
			nodeLink = new NodeLink();
			nodeLink.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("nodeLink", -1);
		} else {
			nodeLink = null;
		}
		if (nodePresent) {
			buffer.Context.EventDispatcher.StartElement("node", -1);
			node = new Node();
			node.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("node", -1);
		} else {
			node = null;
		}

		// The extension block holds a count of additions, then one presence bit per addition, then
		// each present addition as an open type. For example, cnt 2 with bits 1,0 decodes slot 0
		// and stores null in slot 1, so the indices stay aligned with the sender's additions.
		if (extbit) {
			int cnt = buffer.DecodeSmallLength();
			int i = 0;
			int pos = buffer.BitOffset;
			bool[] bPresent = new bool[cnt];
			while (i < cnt) {
				bPresent[i++] = buffer.DecodeBit("unknown");
			}
			i = 0;
			if (i < cnt) {
				extElem1 = new Asn1OpenExt ();
				int num = 0;
				while (i < cnt) {
					if (bPresent[i]) {
						buffer.Context.EventDispatcher.StartElement("...", -1);
						extElem1.DecodeOpenType(buffer, true, num++);
						buffer.Context.EventDispatcher.EndElement("...", -1);
					} else {
						extElem1.SetOpenType (null, num++);
					}
					i++;
				}
			}
			buffer.ByteAlign ();
		}
	}

	public override void Encode (Asn1PerEncodeBuffer buffer) {
		// The extension bit is set only when extElem1 holds at least one value, so an empty holder
		// encodes the same as no extensions.
		bool extbit = extElem1 != null && extElem1.mValue.Count != 0;
		buffer.EncodeBit(extbit, "extbit");
		buffer.EncodeBit(ptvRequest != null, null);
		buffer.EncodeBit(nodeLink != null, null);
		buffer.EncodeBit(node != null, null);
		if (ptvRequest != null) {
			buffer.Context.EventDispatcher.StartElement("ptvRequest", -1);
			ptvRequest.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("ptvRequest", -1);
		}
		if (nodeLink != null) {
			buffer.Context.EventDispatcher.StartElement("nodeLink", -1);
			nodeLink.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("nodeLink", -1);
		}
		if (node != null) {
			buffer.Context.EventDispatcher.StartElement("node", -1);
			node.Encode(buffer);
			buffer.Context.EventDispatcher.EndElement("node", -1);
		}
		if (extbit) {
			int cnt = 0;
			if (extElem1 != null)
				cnt += extElem1.mValue.Count;
			// Writes the addition count, then the presence bits, then the additions, in the same
			// order the PER decoder reads them.
			buffer.EncodeSmallLength(cnt);
			if (extElem1 != null && extElem1.mValue.Count > 0) {
				extElem1.EncodeExtBits(buffer);
			}
			if (extElem1 != null && extElem1.mValue.Count > 0) {
				extElem1.Encode(buffer);
			}
		}
	}

	public void DecodeDocument(XmlReader reader) {
		reader.Read();
		if (!reader.IsStartElement()) throw new Asn1Exception("start tag expected");
		Decode(reader, false);
	}

	/// <summary>
	/// Components must appear in the order ptvRequest, nodeLink, node, and each is optional.
	/// Elements left over are captured raw into extElem1. For example, if node comes before
	/// nodeLink, node is decoded and nodeLink is stored as an extension.
	/// </summary>
	public void Decode (XmlReader reader, bool asGroup) {
		Init();
		if (!asGroup && reader.IsEmptyElement) {
			reader.Read();
		} else {
			string _tagName = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
			}
			if (reader.NodeType == XmlNodeType.Element) {
				_tagName = reader.LocalName;
				if	(_tagName.Equals("ptvRequest")) {
					// The enumeration is expected as <ptvRequest><identifier/></ptvRequest>. The
					// identifier element may be empty or may have an immediate end tag, but it
					// must not contain text or children.
					if (reader.IsEmptyElement) {
						throw new Asn1Exception("unexpected empty element");
					}
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
					if (reader.NodeType != XmlNodeType.Element) {
						throw new Asn1Exception("empty element content");
					}
					string enumName = reader.LocalName;
					if (!reader.IsEmptyElement) {
						reader.Read();
						reader.MoveToContent();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
						if (reader.NodeType != XmlNodeType.EndElement) {
							throw new Asn1Exception("non-empty element content");
						}
					}
					reader.Read();
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
					if (reader.NodeType != XmlNodeType.EndElement) {
						throw new Asn1Exception("end of element content expected");
					}
					reader.Read();
					// The identifier is turned into a value only after both closing tags have been
					// consumed.
					int enumValue = PtvRequestType.ParseValue (enumName);
					ptvRequest = PtvRequestType.ValueOf (enumValue);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element) {
						_tagName = reader.LocalName;
					}
				}
				// Checking NodeType first keeps a stale _tagName from matching when the reader has
				// already reached the closing tag.
				if	(reader.NodeType == XmlNodeType.Element && _tagName.Equals("nodeLink")) {
					nodeLink = new NodeLink();
					nodeLink.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element) {
						_tagName = reader.LocalName;
					}
				}
				if	(reader.NodeType == XmlNodeType.Element && _tagName.Equals("node")) {
					node = new Node();
					node.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
					if (reader.NodeType == XmlNodeType.Element) {
						_tagName = reader.LocalName;
					}
				}
			}
			int numOpenTypes = 0;
			while (reader.NodeType == XmlNodeType.Element) {
				Asn1OpenType openType = new Asn1OpenType();
				// Captures the whole element as raw character data, consuming it from the reader,
				// and stores it at the next extension index.
				openType.SetCharData (Asn1XmlUtil.CaptureElement(reader, false, false), 3);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) throw new XmlException("tag expected");
				if (extElem1 == null) {
					extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(openType, numOpenTypes);
				numOpenTypes++;
			}
			// In wrapper mode only the closing tag may remain, and it is consumed here.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				else
					reader.Read();
			}
		}
	}

	/// <summary>
	/// Writes the components in declaration order, which is the only order the XML decoder accepts
	/// for the known components.
	/// </summary>
	public override void Encode (Asn1XerEncoder buffer, String elemName)  {
		if (elemName == null) { elemName = "NodeAttributeSet-addGrpC"; }
		buffer.EncodeStartElement(elemName);
		buffer.IncrLevel ();
		if (ptvRequest != null) {
			buffer.Context.EventDispatcher.StartElement("ptvRequest", -1);
			ptvRequest.Encode(buffer, "ptvRequest");
			buffer.Context.EventDispatcher.EndElement("ptvRequest", -1);
		}
		if (nodeLink != null) {
			buffer.Context.EventDispatcher.StartElement("nodeLink", -1);
			nodeLink.Encode(buffer, "nodeLink");
			buffer.Context.EventDispatcher.EndElement("nodeLink", -1);
		}
		if (node != null) {
			buffer.Context.EventDispatcher.StartElement("node", -1);
			node.Encode(buffer, "node");
			buffer.Context.EventDispatcher.EndElement("node", -1);
		}
		if (extElem1 != null)
			extElem1.Encode(buffer);
		buffer.DecrLevel();
		buffer.EncodeEndElement(elemName);
	}

	/// <summary>
	/// Braces print at _level and components at _level + 1. The extension label gains the holder's
	/// type name in parentheses when that name is non-empty, for example "extElem1 (T)".
	/// </summary>
	public override void Print (TextWriter _out, string _varName, int _level) {
		Indent(_out, _level);
		_out.WriteLine (_varName + " {");
		if (ptvRequest != null) {
			ptvRequest.Print (_out, "ptvRequest", _level + 1);
		}
		if (nodeLink != null) {
			nodeLink.Print (_out, "nodeLink", _level + 1);
		}
		if (node != null) {
			node.Print (_out, "node", _level + 1);
		}
		if (extElem1 != null) {
			string typeNameExtElem1 = extElem1.AsnTypeName;
			if (typeNameExtElem1 != null && !typeNameExtElem1.Equals("")) {
				typeNameExtElem1 = " (" + typeNameExtElem1 + ")";
			} else {
				typeNameExtElem1 = "";
			}
			extElem1.Print (_out, "extElem1" + typeNameExtElem1, _level + 1);
		}
		Indent(_out, _level);
		_out.WriteLine ("}");
	}

	#endregion

}

}
