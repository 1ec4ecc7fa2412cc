/*
 * Holds a list of RegionalExtension items and converts it to and from BER, PER, JSON and XML, and
 * also supports equality, hashing and printing. Each item is decoded or encoded by the
 * RegionalExtension method for the same format, while this class handles the list framing and item
 * count. The BER, JSON and XML decoders build the array and then reject any count outside 1 to 4.
 * The PER methods pass that same range to the buffer as a size constraint.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts
{
	public class SignalRequestMessage_regional : Asn1SeqOf, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Null after the parameterless constructor. Equals, GetHashCode and Print handle null, but
		/// getLength and the encoders read elements.Length directly.
		/// </summary>
		public RegionalExtension[] elements;

		public String AsnTypeName { get { return "SEQUENCE OF"; } }

		/// <summary>
		/// Runs once before the type is first used, passing two values from _DSRCValues to the
		/// Asn1Type runtime setters.
		/// </summary>
		static SignalRequestMessage_regional() { Asn1Type._SetKey2(_DSRCValues._rtkey); Asn1Type._SetLicLocation(_DSRCValues._licLocation); }

		public SignalRequestMessage_regional()  
		{
			this.elements = null;
		}

		/// <summary>
		/// Creates numRecords empty slots, which the caller must fill before encoding.
		/// </summary>
		public SignalRequestMessage_regional(int numRecords)  
		{
			this.elements = new RegionalExtension[numRecords];
		}

		public SignalRequestMessage_regional(RegionalExtension[] elements_)  
		{
			this.elements = elements_;
		}

		public int getLength()
		{
			return elements.Length;
		}
		
		/// <summary>
		/// Two null arrays are equal, and a null array never equals a non-null one. Otherwise the
		/// lengths must match and each slot must match: a null slot equals only a null slot, and
		/// non-null slots are compared with Asn1Type.Equals.
		/// </summary>
		public override bool Equals(Object obj) 
		{
			if (this == obj) return true;

			if (!(obj is SignalRequestMessage_regional))
				return false;

			RegionalExtension[] list = ((SignalRequestMessage_regional)obj).elements;

			if (elements == null && list != null) return false;
			if (elements != null && list == null) return false;
			if (elements == null && list == null) return true;

			if (elements.Length != list.Length) return false;

			for (int elementsIdx = 0; elementsIdx < elements.Length; elementsIdx++) {
				if (elements[elementsIdx] == null && list[elementsIdx] != null) return false;
				else if (list[elementsIdx] == null && elements[elementsIdx] != null) return false;
				else if (list[elementsIdx] != null || elements[elementsIdx] != null) {
					if (!((Asn1Type)elements[elementsIdx]).Equals((Asn1Type)list[elementsIdx]))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and applies 31 * result + hash for each non-null item. For item hashes 5 and
		/// 7: 31*1+5=36, then 31*36+7=1123. Null slots are skipped, so {null, a} hashes the same as
		/// {a}.
		/// </summary>
		public override int GetHashCode()
		{
			int _result_ = 1;
			if (elements != null)
			{
				for (int _i_ = 0; _i_ < elements.Length; _i_++)
				{
					if (elements[_i_] != null)
					_result_ = 31 * _result_ + elements[_i_].GetHashCode();
				}
			}
			return _result_;
		}
		
		/// <summary>
		/// Returns the live array itself, not a copy.
		/// </summary>
		public override Asn1Type[] GetElementValues()
        {
			Asn1Type[] _result_ = elements;
			return _result_;
		}
		
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, MatchTag consumes the SEQUENCE tag and yields the content
			// length. Otherwise the caller supplies the length.
			int implicitLength_ = (explicitTagging) ?
				MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			ArrayList elements_list_ = new ArrayList();
			// Tracks how much of the content length has been consumed. Expired ends the loop once
			// the contents are exhausted.
			Asn1BerDecodeContext _diter_ = new Asn1BerDecodeContext(buffer, implicitLength_);
			RegionalExtension element_;
			int _explicitItemTag_ = 0;
			int _elementIndex_ = 0;
		
			while (!_diter_.Expired())
			{
				// The start event receives the index before the increment and the end event
				// receives it after, so for the first item the start sees 0 and the end sees 1.
				buffer.Context.EventDispatcher.StartElement("elements", _elementIndex_++);
				element_ = new RegionalExtension();
				element_.Decode(buffer, true, _explicitItemTag_);
				buffer.Context.EventDispatcher.EndElement("elements", _elementIndex_);
				elements_list_.Add(element_);
			}
			
			elements = new RegionalExtension [elements_list_.Count];
			object[] _list_ = elements;
			Asn1Util.ToArray(elements_list_, _list_);
		

			// The count is checked only after all content has been read.
			if (elements.Length < 1 || elements.Length > 4)
				throw new Asn1ConsVioException("elements.Length", elements.Length);

			// When MatchTag returned the -9999 sentinel, an end-of-contents tag still follows the
			// items and must be matched here.
			if (explicitTagging && implicitLength_ == ((int)-9999))
				MatchTag(buffer, Asn1Tag.EOC);
		}
		
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int _bytesEncoded_ = 0;
			int _size_;

			if (elements.Length < 1 || elements.Length > 4) {
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			}
			
			if (true) {
				// The SEQUENCE header is written after its contents, using their byte count, so
				// the buffer fills back to front. Items therefore go in last to first so they come
				// out in order.
				for (int index_ = elements.Length - 1; index_ >= 0; index_--) {
					buffer.Context.EventDispatcher.StartElement("elements[" + index_.ToString() + "]", -1);
					_size_ = elements[index_].Encode(buffer, true);
					_bytesEncoded_ += _size_;
					buffer.Context.EventDispatcher.EndElement("elements[" + index_.ToString() + "]", -1);
				}
			}
					
			if (explicitTagging) {
				// Adds the header size, so the returned count covers the whole encoding.
				_bytesEncoded_ += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, (int)_bytesEncoded_);
			}
			
			return _bytesEncoded_;
		}
		
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			System.Collections.Generic.List<RegionalExtension> elements_list_ = new System.Collections.Generic.List<RegionalExtension>();

			// An empty "[]" skips the loop and produces zero items, which the size check below
			// then rejects.
			buffer.ReadCharacter('[');
			if (buffer.NextCharacterIsNot(']')) {
				RegionalExtension _el_;

				for (;;) {
					_el_ = new RegionalExtension();
					_el_.Decode(buffer);
					elements_list_.Add(_el_);

					// Another item is read only when a comma follows the previous one.
					if (buffer.NextCharacterIs(',') == false) break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter(']');
			this.elements = new RegionalExtension[elements_list_.Count];
			elements_list_.CopyTo(this.elements);

			if (this.elements.Length < 1 || this.elements.Length > 4)
				throw new Asn1ConsVioException("elements.Length", this.elements.Length);
		}

		public override void Encode(Asn1JsonOutputStream outstream)
		{
			if (elements.Length < 1 || elements.Length > 4)
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			// Each item goes on its own indented line, with a comma written before every item
			// after the first.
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
			// The 1 to 4 bound must be set before DecodeLength so the count is read against that
			// range. Encode sets the same range.
			buffer.SetSizeConstraint(1L, 4L);
			int _length_ = (int)buffer.DecodeLength();
			elements = new RegionalExtension [_length_];
			for (int _i_ = 0; _i_ < elements.Length; _i_++) {
				buffer.Context.EventDispatcher.StartElement("elements", _i_);
				elements[_i_] = new RegionalExtension();
				elements[_i_].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("elements", _i_);
			}
		}
		
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// Must use the same range as the PER decoder, or the length field will not line up.
			buffer.SetSizeConstraint(1L, 4L);
			buffer.EncodeLength(elements.Length);
			for (int _i_ = 0; _i_ < elements.Length; _i_++) {
				buffer.Context.EventDispatcher.StartElement("element", _i_);
				elements[_i_].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("element", _i_);
			}
		}

		// This method decodes the content of a start element, leaving the next
		// tag to be decoded in reader.Name
		public void DecodeDocument(XmlReader reader)
		{
			// Moves to the first node, which has to be the wrapper start tag.
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");
			Decode(reader, false);
		}

		// This method decodes the content of a start element, leaving the next
		// (tag to be decoded) in reader.Name
		public void Decode(XmlReader reader, bool asGroup)
		{
			// An empty wrapper element like <x/> gives a zero-length array, which the size check
			// at the end rejects.
			if (asGroup == false && reader.IsEmptyElement) {
                this.elements = new RegionalExtension[0];
                reader.Read();
            } else {
				// Without group mode, the reader steps inside the wrapper. In group mode the
				// reader is already on the first item.
				if (asGroup == false) {
					reader.Read();
					reader.MoveToContent();
					
					if (reader.NodeType != XmlNodeType.Element
						&& reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
				
				System.Collections.Generic.List<RegionalExtension> elements_list_ = 
					new System.Collections.Generic.List<RegionalExtension>();

				// Only RegionalExtension child tags are taken. In group mode the first other tag
				// ends the list and is left for the caller to read.
				while (reader.NodeType == XmlNodeType.Element) {
					String _tagname_ = reader.LocalName;
					
					if (_tagname_.Equals("RegionalExtension")) {
						RegionalExtension _el_ = new RegionalExtension();
						_el_.Decode(reader, false);
						reader.MoveToContent();
						
						if (reader.NodeType != XmlNodeType.Element
							&& reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");

						elements_list_.Add(_el_);
					} else if (asGroup) {
						break;
					} else {
						throw new Asn1XmlUnexpElemExc(_tagname_);
					}
				}
				
				this.elements = new RegionalExtension[elements_list_.Count];
				elements_list_.CopyTo(this.elements);
				
				// In wrapper mode anything but the closing tag is an error, and reading past that
				// tag positions the reader on the next node.
				if (asGroup == false) {
					if (reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					} else {
						reader.Read();
					}
				}
			}

			if (elements.Length < 1 || elements.Length > 4)
				throw new Asn1ConsVioException("elements.Length", elements.Length);
		}
		
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// A null name falls back to SEQUENCE_OF as the wrapper tag.
			if (elemName == null) elemName = "SEQUENCE_OF";

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();

			if (elements.Length < 1 || elements.Length > 4)
				throw new Asn1ConsVioException("elements.Length", elements.Length);
			for (int _i_ = 0; _i_ < elements.Length; _i_++) {
				buffer.Context.EventDispatcher.StartElement("elements[" + _i_.ToString() + "]", -1);
				// Each item is written as a RegionalExtension element, which is the tag the XML
				// decoder looks for.
				elements[_i_].Encode(buffer, "RegionalExtension");
				buffer.Context.EventDispatcher.EndElement("elements[" + _i_.ToString() + "]", -1);
			}
			
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			if (elements != null) {
				for (int _i_ = 0; _i_ < elements.Length; _i_++) {
					// Labels each item with the variable name plus its index, such as "v [0]", and
					// passes the same level through.
					String _indexedVarName_ = _varName + " [" + _i_.ToString() + "]";
					elements[_i_].Print(_out, _indexedVarName_, _level);
				}
			}
		}
	}
}
