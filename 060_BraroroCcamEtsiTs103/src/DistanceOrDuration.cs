/*
 * Holds a two-field sequence: an integer value limited to 1..16384 and an RSCUnit limited to 2..9.
 * It converts that sequence to and from JSON, PER and XER XML, and prints it as indented text.
 * Each decoder first calls Init to clear both fields, then fills them and rejects values that are
 * out of range or missing. In PER both fields are written in a fixed order, value then unit, and
 * each is wrapped in event-dispatcher start/end calls. JSON accepts the two keys in either order,
 * while XML requires value before unit.
 */
using System;
using System.IO;
using System.Numerics;
using System.Xml;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	public class DistanceOrDuration : Asn1Seq, Asn1XerDecodeMethod
	{
        /// <summary>
        /// Starts as null after Init and is filled by a decoder or a constructor; the external
        /// element name for this field is "value", not "value_".
        /// </summary>
        public Asn1Integer value_;
		public RSCUnit unit;
		public string AsnTypeName
		{
			get {return "DistanceOrDuration" ;}
		}

        /// <summary>
        /// Runs once before the type is first used and hands the _IVIValues settings to the base
        /// runtime.
        /// </summary>
        static DistanceOrDuration()
        {
		    _SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
        }

		/// <summary>
		/// Leaves both fields null, so the JSON and PER encoders throw Asn1MissingRequiredException
		/// until both fields are set.
		/// </summary>
		public DistanceOrDuration()
		{
			Init();
		}

		/// <summary>
		/// Stores the given references without a range check; ranges are enforced only when
		/// encoding or decoding.
		/// </summary>
		public DistanceOrDuration(Asn1Integer value__, RSCUnit unit_)
		{
			value_ = value__;
			unit = unit_;
		}

		/// <summary>
		/// Wraps raw numbers; for example (100, 2) gives value 100 and unit 2.
		/// </summary>
		public DistanceOrDuration(long value__, long unit_)
		{
			value_ = new Asn1Integer(value__);
			unit = new RSCUnit(unit_);
		}
		
		public void Init()
		{
            value_ = null;

			unit = null;
		}

		/// <summary>
		/// Matches the two indexes handled by GetElementValue and GetElementName.
		/// </summary>
		public override int GetElementCount() 
		{
			return 2;
		}

		/// <summary>
		/// Index 0 is value and 1 is unit; any other index returns null instead of throwing.
		/// </summary>
		public override Object GetElementValue(int index) 
		{
			switch(index){
				case 0:
                    return value_;
				case 1:
					return unit;
            	default:
            		return null;
			}
		}

		public override String GetElementName(int index) 
		{
			switch(index){
				case 0:
					return "value";
				case 1:
					return "unit";
            	default:
            		return null;
			}
		}

		/////////////////////////////////////////////////////////
		// C# specific methods ////////////////////////////////
		/////////////////////////////////////////////////////////

		///////////////////////////////////////////////////////
		// JSON Methods
		///////////////////////////////////////////////////////
		
		/// <summary>Decode value from JSON character input buffer.</summary>
		/// <param name="buffer">Asn1JsonDecodeBuffer instance representing JSON
		/// document to be decoded.</param>	 
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// Records which keys have been seen, [0] for value and [1] for unit, so a repeated key
			// throws Asn1SetDuplicateException.
			bool[] nent_bits = new bool[2];
				
			buffer.ReadCharacter('{');
			// An empty object "{}" skips the loop and then fails the missing-value check below.
			if (buffer.NextCharacterIsNot('}')) {
				while (true) {
					string TempString;
					TempString = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (TempString == "value"){
						if (nent_bits[0]){
							throw new Asn1SetDuplicateException("value");
						}
						nent_bits[0] = true;
	                    {
	                        value_ = new Asn1Integer();
							value_.Decode(buffer);
						}
						// The range is checked after decoding, so 0 or 16385 is parsed first and
						// then rejected.
						if (value_.mValue < (System.Int64)1 || value_.mValue > (System.Int64)16384){
							throw new Asn1ConsVioException("value_.mValue", value_.mValue);
						}
					}
					else if (TempString == "unit"){
						if (nent_bits[1]){
							throw new Asn1SetDuplicateException("unit");
						}
						nent_bits[1] = true;
						{
							unit = new RSCUnit();
							unit.Decode(buffer);
						}
						if (unit.mValue < 2 || unit.mValue > 9){
							throw new Asn1ConsVioException("unit.mValue", unit.mValue);
						}
					}
					else {
						// Unknown keys are rejected rather than skipped.
						throw new Asn1Exception("unexpected elem: " + TempString);
					}
					// The loop ends at the first key not followed by a comma, and the closing
					// brace is then required.
					if (!buffer.NextCharacterIs(',')) {
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			// Presence is checked only after the loop because either key may come first or be
			// absent.
			if (value_ == null)
			{
				throw new Asn1MissingRequiredException("value");
			}
			if (unit == null)
			{
				throw new Asn1MissingRequiredException("unit");
			}
		}

		/// <summary>Encode value to JSON character output stream.</summary>
		/// <param name="outstream">Character output stream to encode to.</param>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			{
				outstream.Write('{');
			}
			outstream.IncrLevel();
			outstream.Indent();
			// Value is always written first and the comma is emitted only before unit, giving
			// {"value":…,"unit":…}.
			if (value_ == null)
			{
				throw new Asn1MissingRequiredException("value");
			}
			{
				outstream.Write('"');
				outstream.Write("value");
				outstream.Write("\":");
				if (value_.mValue < (System.Int64)1 || value_.mValue > (System.Int64)16384){
					throw new Asn1ConsVioException("value_.mValue", value_.mValue);
				}
				value_.Encode(outstream);
			}
			if (unit == null)
			{
				throw new Asn1MissingRequiredException("unit");
			}
			outstream.Write(',');
			outstream.Indent();
			{
				outstream.Write('"');
				outstream.Write("unit");
				outstream.Write("\":");
				if (unit.mValue < 2 || unit.mValue > 9){
					throw new Asn1ConsVioException("unit.mValue", unit.mValue);
				}
				unit.Encode(outstream);
			}
			outstream.DecrLevel();
			outstream.Indent();
			{
				outstream.Write('}');
			}
		}
		
		///////////////////////////////////////////////////////
		// Packed Encoding Methods 
		///////////////////////////////////////////////////////
		
		/// <summary>Decode value from per-encoded buffer.</summary>
		/// <param name="buffer">Per-encoded buffer.</param>	 
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();
				
			buffer.Context.EventDispatcher.StartElement("value_", -1);
			value_ = new Asn1Integer();
			// These bounds fix the constrained whole-number layout, and the encoder passes the
			// same bounds (1..16384 and 2..9); changing one side alone breaks round-tripping.
			value_.Decode(buffer, 1, 16384);
			buffer.Context.EventDispatcher.EndElement("value_", -1);
			buffer.Context.EventDispatcher.StartElement("unit", -1);
			unit = new RSCUnit();
			unit.Decode(buffer, 2, 9);
			buffer.Context.EventDispatcher.EndElement("unit", -1);
		}
		
		/// <summary>Encode value to per-encoded buffer.</summary>
		/// <param name="buffer">Per-encoded buffer.</param>	 
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// No presence bits exist in this encoding, so both fields must be non-null and are
			// written in declaration order.
			if (value_ != null){
				buffer.Context.EventDispatcher.StartElement("value_", -1);
				value_.Encode(buffer, 1, 16384);
				buffer.Context.EventDispatcher.EndElement("value_", -1);
			}
			else {
				throw new Asn1MissingRequiredException("value_");
			}
			if (unit != null){
				buffer.Context.EventDispatcher.StartElement("unit", -1);
				unit.Encode(buffer, 2, 9);
				buffer.Context.EventDispatcher.EndElement("unit", -1);
			}
			else {
				throw new Asn1MissingRequiredException("unit");
			}
		}
		
		///////////////////////////////////////////////////////
		// XML Encoding and Decoding Methods 
		///////////////////////////////////////////////////////

		/// <summary>Decode value as an XML document from a .Net XmlReader wrapping 
		/// an XML input source.</summary>	 
		/// <param name="reader">XmlReader instance representing an XML document
		/// to be decoded.</param>	 
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
				throw new Asn1Exception("start tag expected");

			Decode(reader, false);
		}

		/// <summary>Decode value from an .Net XmlReader wrapping an XML input source.</summary>	 
		/// <param name="reader">XmlReader instance representing an XML document
		/// to be decoded.</param>	 
		/// <param name="asGroup">Currently ignored.</param>	 
		public void Decode(XmlReader reader, bool asGroup)
		{
			// With asGroup false the reader sits on the enclosing start tag, which is consumed
			// here; with asGroup true it already sits on the first child.
			Init();
	
			// An empty enclosing element has no children, so it is reported as missing value.
			if (!asGroup && reader.IsEmptyElement) {
				throw new Asn1MissingRequiredException("value");
			}
			
			String localName = null;
			
			if (!asGroup)
			{
			    reader.Read();
				reader.MoveToContent();
				if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
				{
					throw new XmlException("tag expected");
				}
			}
			
			if (reader.NodeType == XmlNodeType.Element)
			{
				localName = reader.LocalName;
				if (localName.Equals("value"))
				{
					value_ = new Asn1Integer();
					// The value is taken as the text content of its element and parsed with
					// DecodeXER, while unit uses RSCUnit's own XML decoder.
					string stringValue = reader.ReadElementContentAsString();
					value_.DecodeXER(stringValue, null);
					if (value_.mValue < (System.Int64)1 || value_.mValue > (System.Int64)16384){
						throw new Asn1ConsVioException("value_.mValue", value_.mValue);
					}
					// Skips whitespace after the child so that the next node must be a tag, either
					// the next child or the closing tag.
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(localName);				
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("value");				
			}
			
			if (reader.NodeType == XmlNodeType.Element)
			{
				localName = reader.LocalName;
				if (localName.Equals("unit"))
				{
					unit = new RSCUnit();
					unit.Decode(reader, false);
					if (unit.mValue < 2 || unit.mValue > 9){
						throw new Asn1ConsVioException("unit.mValue", unit.mValue);
					}
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(localName);				
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("unit");				
			}
			// In non-group mode any element after unit is extra and rejected, and Read consumes
			// the enclosing end tag.
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
			    reader.Read();
			}
		}

		/// <summary>Encode value to an .Net XmlWriter instance.</summary>
		/// <param name="buffer">Xer XmlWriter instance to encode to.</param>
		/// <param name="elemName">Currently ignored.</param>	 
		public override void Encode(Asn1XerEncoder buffer, string elemName) 
		{
			// A null element name falls back to the type name, for example producing
			// <DistanceOrDuration>…</DistanceOrDuration>.
			if (elemName == null)
			{
				elemName = "DistanceOrDuration" ;
			}
			
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			buffer.Context.EventDispatcher.StartElement("value_", -1);
			if (value_.mValue < (System.Int64)1 || value_.mValue > (System.Int64)16384){
				throw new Asn1ConsVioException("value_.mValue", value_.mValue);
			}
			value_.Encode(buffer, "value");
			buffer.Context.EventDispatcher.EndElement("value_", -1);

			buffer.Context.EventDispatcher.StartElement("unit", -1);
			if (unit.mValue < 2 || unit.mValue > 9){
				throw new Asn1ConsVioException("unit.mValue", unit.mValue);
			}
			unit.Encode(buffer, "unit");
			buffer.Context.EventDispatcher.EndElement("unit", -1);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}
		
		/////////////////////////////////////////////////////////
		// end of C# specific methods ////////////////////////
		/////////////////////////////////////////////////////////
		
		/// <summary>Print out value to a TextWriter instance in a readable indented format.</summary>
		/// <param name="out">TextWriter representing an output destination for printing value.</param>
		/// <param name="varName">the name to be associated with value in printed output.
		/// If null, the default ASN.1 type name is used.</param>
		/// <param name="level">current indentation level for printed output.</param>
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			// Null fields are left out of the output instead of throwing.
			Indent(_out, _level); _out.WriteLine(_varName + " {");
			if (value_ != null)
			{
				value_.Print(_out, "value_", (_level+1));
			}
			if (unit != null)
			{
				unit.Print(_out, "unit", (_level+1));
			}
			Indent(_out, _level); _out.WriteLine("}");
		}
	}
}
