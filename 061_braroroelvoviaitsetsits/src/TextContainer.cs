/*
 * Holds an ordered array of TcPart values and converts it to and from BER, JSON, PER and XML, and
 * also supports equality, hashing and printing. Each encoder walks the array and hands each item
 * to TcPart's matching method. Each decoder rebuilds the array from what it reads, and all but PER
 * collect items in a temporary list first. Under PER, a count from 1 to 16 is written as a
 * size-constrained length and any other count as an unconstrained length, with a leading bit
 * marking which was used.
 */
using System;
using Com.Garlabex.Asn1.Runtime;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Collections;

namespace braroro.elvovia.its.etsi.ts {
	public class TextContainer : Asn1SeqOf, Asn1XerDecodeMethod {
		// Begin Base class functions and properties
		//======================================================

		public String AsnTypeName {
			get { return "TextContainer"; }
		}
		/// <summary>
		/// Runs once, before the type is first used, passing _IVIValues._rtkey and
		/// _IVIValues._licLocation to Asn1Type.
		/// </summary>
		static TextContainer(){
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}

		//======================================================
		// End Base class functions and properties

		public TcPart[] elements;

		/// <summary>
		/// Leaves elements null, so callers must assign it before calling getLength or any Encode
		/// method, since those read elements.Length.
		/// </summary>
		public TextContainer() {
			elements = null;
		}
		/// <summary>
		/// Creates numRecords empty slots, and every slot must hold a TcPart before encoding.
		/// </summary>
		public TextContainer(int numRecords)  {
			elements = new TcPart[numRecords];			
		}

		public TextContainer(TcPart[] elements_) {
			elements = elements_;
		}

		public int getLength() {
			return elements.Length;
		} // getLength

		/// <summary>
		/// A null array equals only another null array; otherwise lengths must match and each pair
		/// of slots must be both null or Equal.
		/// </summary>
		public override bool Equals(Object obj)  {
			if (this == obj) {
				return true;
			}
			if (!(obj is TextContainer)) {
				return false;
			}

			TcPart[] _inst2 = ((TextContainer)obj).elements;
			if ((elements == null) && (_inst2 != null)) {
				return false;
			}
			if ((elements != null) && (_inst2 == null)) {
				return false;
			}
			if ((elements == null) && (_inst2 == null)) {
				return true;
			}
			if (elements.Length != _inst2.Length) {
				return false;
			}
			for (int i=0; i<elements.Length; i++) {
				if ((elements[i] == null) && (_inst2[i] != null)) {
					return false;
				}
				if ((_inst2[i] == null) && (elements[i] != null)) {
					return false;
				}
				// Reached only when both slots are non-null, because the two checks above already
				// returned on a mismatch.
				if ((_inst2[i] != null) || (elements[i] != null)) {
					if (!((elements[i]).Equals(_inst2[i]))) {
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Starts at 1 and folds in each non-null part as 31*result+hash; for parts hashing 5 and 7
		/// this gives 31*1+5=36, then 31*36+7=1123, while null slots are skipped.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 1;
			if (elements != null) {
				for (int i=0; i<elements.Length; i++) {
					if (elements[i] != null) {
						result = (31 * result) + (((Asn1Type)elements[i]).GetHashCode ());
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the elements array itself rather than a copy.
		/// </summary>
		public override Asn1Type[] GetElementValues()  {
			Asn1Type[] _vec = elements;
			return _vec;
		}
		public override void Decode (Asn1BerDecodeBuffer buffer, bool explicitTagging, 
			int implicitLength)  {
			// With explicit tagging, the SEQUENCE tag is matched here and its length comes from
			// it; otherwise the caller supplies the length.
			int _tlen =  explicitTagging ?  Asn1Type.MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

			List<TcPart> _list = new List<TcPart>();
			Asn1BerDecodeContext _lastctx = new Asn1BerDecodeContext (buffer, _tlen);
			TcPart _vb;
			int _lenlen = 0;	
			int _elemIndex = 0;
						
			// The context expires once the content length has been consumed, so parts are decoded
			// until the content is used up.
			while (!_lastctx.Expired()) {
				buffer.Context.EventDispatcher.StartElement ("elements", _elemIndex++);
				_vb = new TcPart();
				_vb.Decode (buffer, true, _lenlen);
				buffer.Context.EventDispatcher.EndElement ("elements", _elemIndex);
				_list.Add (_vb);
			}
			
			elements = new TcPart[_list.Count];
			IList _cv = _list;
			Object[] _inst1 = elements;
			Asn1Util.ToArray( _cv, _inst1);

			// When MatchTag returned -9999, a closing EOC tag is read as well.
			if ((explicitTagging) && (_tlen == -9999)) {
				Asn1Type.MatchTag (buffer, Asn1Tag.EOC);
			}
		}

		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			int _totalBytes = 0;

			int _lenbytes;
			// Parts are encoded from last to first, and the tag and length are encoded after the
			// content, so the buffer is filled back to front. The return value counts the content
			// bytes plus the header bytes.
			for (int _i = ( elements.Length - 1); _i >= 0; _i--) {
				buffer.Context.EventDispatcher.StartElement ("elements[" + _i.ToString() + "]", -1);
				_lenbytes = elements[_i].Encode (buffer, true);
				_totalBytes += _lenbytes;
				buffer.Context.EventDispatcher.EndElement ("elements[" + _i.ToString() + "]", -1);
			}

			// encode the length 
			if (explicitTagging) {
				_totalBytes += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, _totalBytes);
			}

			return _totalBytes;
		}

		public override void Decode (Asn1JsonDecodeBuffer buffer)  {
			List<TcPart> _list = new List<TcPart>();
			TcPart _val;

			// An empty JSON array yields zero parts. After each part a comma continues the loop,
			// and anything else ends it, so the closing bracket must follow.
			buffer.ReadCharacter('[');
			if (buffer.NextCharacterIsNot(']'))  {
				do {
					_val = new TcPart();
					_val.Decode(buffer);
					_list.Add(_val);
					if (buffer.NextCharacterIs(','))
						buffer.ReadCharacter(',');
					else
						break;
				}
				while (true);
			}
			buffer.ReadCharacter(']');

			elements = new TcPart[_list.Count];
			_list.CopyTo(elements);
		}

		/// <summary>
		/// Writes each part on its own indented line, with a comma before every part after the
		/// first.
		/// </summary>
		public override void Encode (Asn1JsonOutputStream outstream)  {
			outstream.Write('[');
			outstream.IncrLevel();
			outstream.Indent();
	
			for (int _i = 0; _i < elements.Length; _i++) {
				if (_i > 0) {
					outstream.Write(',');
					outstream.Indent();
				}
				elements[_i].Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write(']');
		}

		public override void Decode (Asn1PerDecodeBuffer buffer)  {
			int count;
			// A clear bit means the count was written under the 1 to 16 size constraint, and the
			// same constraint is set before it is read.
			if (!buffer.DecodeBit("extbit")) {
				// extensibility bit indicates no extension component present,
				// verify length constraint
				buffer.SetSizeConstraint(1, 16);
				count = (int)buffer.DecodeLength();
			}
			else {
				// extensibility bit indicates an extension component present,
				// verify unconstrained length
				count = (int)buffer.DecodeUnconsLength();
			}
			elements = new TcPart[count];
			for (int _i = 0; _i < count; _i++) {
				buffer.Context.EventDispatcher.StartElement ("elements", _i);
				elements[_i] = new TcPart();
				elements[_i].Decode(buffer);
				buffer.Context.EventDispatcher.EndElement ("elements", _i);
			}

		}

		public override void Encode (Asn1PerEncodeBuffer buffer)  {
			int count = elements.Length;
			bool extbit;

			// For example, 3 parts give a clear bit and a constrained length, while 0 or 17 parts
			// set the bit and use an unconstrained length.
			if ((count < 1) || (count > 16)) {
				extbit = true;
			}
			else {
				extbit = false;
			}
			buffer.EncodeBit(extbit, "extbit");

			if (extbit) {
				// length is not constrained by size, encode as unconstrained
				buffer.EncodeUnconsLength(count);
			}
			else {				
				buffer.SetSizeConstraint(1, 16);
				buffer.EncodeLength(count);
			}
			for (int _i = 0; _i < count; _i++) {
				buffer.Context.EventDispatcher.StartElement ("element", _i);
				elements[_i].Encode(buffer);
				buffer.Context.EventDispatcher.EndElement ("element", _i);
			}
			
		}

		/// <summary>
		/// Reads the first node, requires it to be a start element, and then decodes the whole
		/// document as a non-group element.
		/// </summary>
		public void DecodeDocument (XmlReader reader)  {
			reader.Read ();
			if (!reader.IsStartElement ()) {
				throw new Asn1Exception ("start tag expected");
			}
			this.Decode (reader, false);
		}

		public void Decode (XmlReader reader, bool asGroup)  {
			// An empty element such as <TextContainer/> decodes to no parts, and elements becomes
			// an empty array.
			if (asGroup == false && reader.IsEmptyElement) {
				elements = new TcPart[0];
				reader.Read (); // Skip <sequence of>
				return;
			}

			// Outside group mode, the reader steps past the container's start tag onto its first
			// child or onto its end tag.
			if (!asGroup) {
				reader.Read ();
				reader.MoveToContent ();
			
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
					throw new XmlException ("tag expected");
				}
			}
			List<TcPart> _list = new List<TcPart> ();
			// Only TcPart children are accepted. In group mode the first other element ends the
			// list and is left for the caller; otherwise that element throws.
			while (reader.NodeType == XmlNodeType.Element) {
				string _lname = reader.LocalName;
				if (_lname.Equals ("TcPart")) {
					TcPart _inst1 = new TcPart();
					_inst1.Decode (reader, false);
					reader.MoveToContent ();
				
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) {
						throw new XmlException ("tag expected");
					}
					_list.Add (_inst1);
				} else if (asGroup) {
					break;
				} else {
					throw new Asn1XmlUnexpElemExc (_lname);
				}
			}
			elements = new TcPart[_list.Count];
			_list.CopyTo (elements);

			// Outside group mode the reader must now be on the end tag, which is consumed so the
			// reader is left after the container.
			if (!asGroup) {
				if (reader.NodeType == XmlNodeType.Element) {
					throw new Asn1XmlUnexpElemExc (reader.LocalName);
				}
				reader.Read ();
			}
		}
		

		/// <summary>
		/// A null elemName falls back to TextContainer, and each part is written as a TcPart
		/// element inside it.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, String elemName)  {
			if (elemName == null) {
				elemName = "TextContainer";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			for (int _i = 0; _i < elements.Length; _i++) {
				buffer.Context.EventDispatcher.StartElement ("elements[" + _i.ToString() + "]", -1);
				((Asn1Type)elements[_i]).Encode(buffer, "TcPart");			
				buffer.Context.EventDispatcher.EndElement ("elements[" + _i.ToString() + "]", -1);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);

		}		

		/// <summary>
		/// Prints each part under the name followed by its index, such as x [0]; a null array
		/// prints nothing.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level) {
			if (elements != null) {
				for (int _i = 0; _i < elements.Length; _i++) {
					String _newVarName = _varName + " [" + _i.ToString() + "]";
					((Asn1Type)elements[_i]).Print(_out, _newVarName, _level);
				}
			}
		}

	} // End SEQUENCE OF
} // End namespace
