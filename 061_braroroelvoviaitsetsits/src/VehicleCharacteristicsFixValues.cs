/*
 * Holds one value out of seven vehicle-characteristic alternatives, or an unknown extension
 * alternative, and converts it to and from BER, PER, JSON and XML, with a text printer as well.
 * The base choice class keeps the choice id and the element; the constructors and setters fill
 * both through SetElement, and the decoders do so through SetElement or by assigning them
 * directly. The encoders switch on the choice id and cast the element to the matching type, so the
 * two must agree. Each encoding tells the alternatives apart in its own way: context tags [0] to
 * [6] in BER, an extension bit plus an index in PER, the single member name in JSON, and the child
 * element name in XML. The BER, JSON and XML encoders throw Asn1InvalidChoiceOptionException for a
 * choice id with no matching case.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

/// 
///  ASN.1 Definitions.
/// 
namespace braroro.elvovia.its.etsi.ts {


	public class VehicleCharacteristicsFixValues : Asn1Choice, Asn1XerDecodeMethod {
		// Possible alternatives
		public const byte _SIMPLEVEHICLETYPE = 1;
		/// <summary>
		/// Choice ids run from 1 to 7 in declaration order, and PER sends the id minus one as its
		/// index, so euVehicleCategoryCode (2) goes out as index 1.
		/// </summary>
		public const byte _EUVEHICLECATEGORYCODE = 2;
		public const byte _ISO3833VEHICLETYPE = 3;
		public const byte _EUROANDCO2VALUE = 4;
		public const byte _ENGINECHARACTERISTICS = 5;
		public const byte _LOADTYPE = 6;
		public const byte _USAGE = 7;
		/// <summary>
		/// Id 8 marks an alternative beyond the extension marker that this code does not know; its
		/// content is kept as an open or captured value, not as a typed one.
		/// </summary>
		public const byte _EXTELEM1 = 8;

		public string AsnTypeName { 
			get {
				return "VehicleCharacteristicsFixValues";
			}
		}

		/// 
		/// <summary>Static Constructor</summary>
		/// 
		static VehicleCharacteristicsFixValues() {
			// Runs once, before the type is first used, and passes the values held by _IVIValues
			// to the runtime through _SetKey2 and _SetLicLocation; the setup is shared by every
			// instance.
			_SetKey2(_IVIValues._rtkey);
			_SetLicLocation(_IVIValues._licLocation);
		}

		/// 
		/// <summary>Default Constructor</summary>
		/// 
		public VehicleCharacteristicsFixValues() {
		}

		/// 
		/// <summary>Initialization Constructor</summary>
		/// 
		public VehicleCharacteristicsFixValues(byte choiceId_, Asn1Type element_) {
			// The encoders later cast the element according to choiceId_, so element_ has to be of
			// the type that id names, e.g. id 5 with an EngineCharacteristics.
			SetElement(choiceId_, element_);
		}

		/// 
		/// <summary>Get element name.</summary>
		/// 
		public override String ElemName { 
			get {
				// Maps the current choice id to the alternative name that is used in the event
				// dispatcher calls and by Print; any id outside 1 to 8 yields "UNDEFINED".
				switch (choiceID) {
				case _SIMPLEVEHICLETYPE:
					return "simpleVehicleType";
				case _EUVEHICLECATEGORYCODE:
					return "euVehicleCategoryCode";
				case _ISO3833VEHICLETYPE:
					return "iso3833VehicleType";
				case _EUROANDCO2VALUE:
					return "euroAndCo2value";
				case _ENGINECHARACTERISTICS:
					return "engineCharacteristics";
				case _LOADTYPE:
					return "loadType";
				case _USAGE:
					return "usage";
				case _EXTELEM1:
					// Unknown extension values report the extension marker "..." as their name.
					return "...";
	
				}
				return "UNDEFINED";
			}
		}

		/// <summary>
		/// Each setter passes the fixed id of its alternative, together with the value, to
		/// SetElement, so values set this way always carry a matching id and element type.
		/// </summary>
		public void Set_simpleVehicleType( StationType value)
		{
			SetElement(_SIMPLEVEHICLETYPE, (Asn1Type)value);
		}
		
		public void Set_euVehicleCategoryCode( EuVehicleCategoryCode value)
		{
			SetElement(_EUVEHICLECATEGORYCODE, (Asn1Type)value);
		}
		
		public void Set_iso3833VehicleType( Iso3833VehicleType value)
		{
			SetElement(_ISO3833VEHICLETYPE, (Asn1Type)value);
		}
		
		public void Set_euroAndCo2value( EnvironmentalCharacteristics value)
		{
			SetElement(_EUROANDCO2VALUE, (Asn1Type)value);
		}
		
		public void Set_engineCharacteristics( EngineCharacteristics value)
		{
			SetElement(_ENGINECHARACTERISTICS, (Asn1Type)value);
		}
		
		public void Set_loadType( LoadType value)
		{
			SetElement(_LOADTYPE, (Asn1Type)value);
		}
		
		public void Set_usage( VehicleRole value)
		{
			SetElement(_USAGE, (Asn1Type)value);
		}
		

		/// 
		/// <summary>
		/// Decode this type.
		/// </summary>
		/// 
		public override void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			Asn1Tag tag_ = new Asn1Tag();
			// Mark records the position before the tag, so the final else branch can rewind and
			// read an unknown alternative again as a whole tag-length-value.
			buffer.Mark();
			int len_ = buffer.DecodeTagAndLength(tag_);
			// The alternative is chosen by the context tag number and form: [0], [2], [4] and [6]
			// must be primitive, and [1], [3] and [5] must be constructed.
			if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 0)) {
				buffer.Context.EventDispatcher.StartElement("simpleVehicleType", -1);

				StationType val_ = new StationType();
				// Implicit tagging: the decoder is given len_ and reads the content directly, with
				// no inner tag of its own.
				val_.Decode(buffer, false, len_);
				buffer.Context.EventDispatcher.EndElement("simpleVehicleType", -1);
				SetElement(_SIMPLEVEHICLETYPE, (Asn1Type)val_);

			}
			else if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.CONS, 1)) {
				buffer.Context.EventDispatcher.StartElement("euVehicleCategoryCode", -1);

				EuVehicleCategoryCode val_ = new EuVehicleCategoryCode();
				// Unlike its neighbours, this alternative decodes with explicitTagging true, so
				// the content of [1] holds the value's own tag and length as well.
				val_.Decode(buffer, true, len_);
				buffer.Context.EventDispatcher.EndElement("euVehicleCategoryCode", -1);
				SetElement(_EUVEHICLECATEGORYCODE, (Asn1Type)val_);

				// An indefinite length on a constructed tag ends with an end-of-contents marker,
				// which has to be consumed after the inner value; the primitive alternatives have
				// no such case.
				if (len_ == Asn1Status.INDEFLEN) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 2)) {
				buffer.Context.EventDispatcher.StartElement("iso3833VehicleType", -1);

				Iso3833VehicleType val_ = new Iso3833VehicleType();
				val_.Decode(buffer, false, len_);
				buffer.Context.EventDispatcher.EndElement("iso3833VehicleType", -1);
				SetElement(_ISO3833VEHICLETYPE, (Asn1Type)val_);

			}
			else if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.CONS, 3)) {
				buffer.Context.EventDispatcher.StartElement("euroAndCo2value", -1);

				EnvironmentalCharacteristics val_ = new EnvironmentalCharacteristics();
				val_.Decode(buffer, false, len_);
				buffer.Context.EventDispatcher.EndElement("euroAndCo2value", -1);
				SetElement(_EUROANDCO2VALUE, (Asn1Type)val_);

				if (len_ == Asn1Status.INDEFLEN) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 4)) {
				buffer.Context.EventDispatcher.StartElement("engineCharacteristics", -1);

				EngineCharacteristics val_ = new EngineCharacteristics();
				val_.Decode(buffer, false, len_);
				buffer.Context.EventDispatcher.EndElement("engineCharacteristics", -1);
				SetElement(_ENGINECHARACTERISTICS, (Asn1Type)val_);

			}
			else if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.CONS, 5)) {
				buffer.Context.EventDispatcher.StartElement("loadType", -1);

				LoadType val_ = new LoadType();
				val_.Decode(buffer, false, len_);
				buffer.Context.EventDispatcher.EndElement("loadType", -1);
				SetElement(_LOADTYPE, (Asn1Type)val_);

				if (len_ == Asn1Status.INDEFLEN) {
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag_.Equals(Asn1Tag.CTXT, Asn1Tag.PRIM, 6)) {
				buffer.Context.EventDispatcher.StartElement("usage", -1);

				// The enumerated content is read as a raw value using len_ and is then mapped to a
				// VehicleRole instance by ValueOf.
				VehicleRole val_ = VehicleRole.ValueOf(buffer.DecodeEnumValue(Asn1Enumerated._TAG, false, len_));
				buffer.Context.EventDispatcher.EndElement("usage", -1);
				SetElement(_USAGE, (Asn1Type)val_);

			}
			else {
				// No known tag matched, so the buffer rewinds to the mark and the tag and length
				// just read become part of the extension value.
				buffer.Reset();

				buffer.Context.EventDispatcher.StartElement("...", -1);

				SetElement(_EXTELEM1, new Asn1OpenType());
				// element is the Asn1OpenType just stored; it decodes with explicit tagging and a
				// zero implicit length, taking in the whole unknown encoding.
				element.Decode(buffer, true, 0);buffer.Context.EventDispatcher.EndElement("...", -1);

			}
		}
		

		/// 
		/// <summary>Encode this type.</summary>
		/// 
		public override int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			// length counts every byte this alternative adds, its tag and length included, and is
			// the return value.
			int length = 0,
			          size_;
			switch (choiceID) {
				case _SIMPLEVEHICLETYPE:
 				{
					StationType val_ = (StationType)GetElement();
					// The content is encoded before its tag and length, so size_ is known when the
					// length is written; e.g. a one-byte StationType gives size_ 1, a one-byte tag
					// [0] and a one-byte length are added, and the method returns 3.
					buffer.Context.EventDispatcher.StartElement("simpleVehicleType", -1);size_ = val_.Encode(buffer, false);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 0, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("simpleVehicleType", -1);
 				}
					break;
				case _EUVEHICLECATEGORYCODE:
 				{
					EuVehicleCategoryCode val_ = (EuVehicleCategoryCode)GetElement();
					// Encodes with explicitTagging true, matching the decoder, so the value's own
					// tag sits inside the constructed [1].
					buffer.Context.EventDispatcher.StartElement("euVehicleCategoryCode", -1);size_ =  val_.Encode(buffer, true);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 1, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("euVehicleCategoryCode", -1);
 				}
					break;
				case _ISO3833VEHICLETYPE:
 				{
					Iso3833VehicleType val_ = (Iso3833VehicleType)GetElement();
					buffer.Context.EventDispatcher.StartElement("iso3833VehicleType", -1);size_ = val_.Encode(buffer, false);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 2, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("iso3833VehicleType", -1);
 				}
					break;
				case _EUROANDCO2VALUE:
 				{
					EnvironmentalCharacteristics val_ = (EnvironmentalCharacteristics)GetElement();
					buffer.Context.EventDispatcher.StartElement("euroAndCo2value", -1);size_ =  val_.Encode(buffer, false);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 3, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("euroAndCo2value", -1);
 				}
					break;
				case _ENGINECHARACTERISTICS:
 				{
					EngineCharacteristics val_ = (EngineCharacteristics)GetElement();
					buffer.Context.EventDispatcher.StartElement("engineCharacteristics", -1);size_ = val_.Encode(buffer, false);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 4, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("engineCharacteristics", -1);
 				}
					break;
				case _LOADTYPE:
 				{
					LoadType val_ = (LoadType)GetElement();
					buffer.Context.EventDispatcher.StartElement("loadType", -1);size_ =  val_.Encode(buffer, false);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 5, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("loadType", -1);
 				}
					break;
				case _USAGE:
 				{
					VehicleRole val_ = (VehicleRole)GetElement();
					buffer.Context.EventDispatcher.StartElement("usage", -1);size_ = val_.Encode(buffer, false);


					length += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 6, size_);
					length += size_;

					buffer.Context.EventDispatcher.EndElement("usage", -1);
 				}
					break;
				case _EXTELEM1:
 				{
					Asn1OpenType val_ = (Asn1OpenType)GetElement();
					// No tag or length is added for the extension value; only its own size is
					// counted.
					buffer.Context.EventDispatcher.StartElement("extElem1", -1);size_ = val_.Encode(buffer, false);


					length += size_;
					buffer.Context.EventDispatcher.EndElement("extElem1", -1);
 				}
					break;
				default:
					// Thrown for any id that is not one of the eight alternatives.
					throw new Asn1InvalidChoiceOptionException();
			}
			return length;
		}
		

		/// 
		/// <summary>
		/// Decode this value using Canonical JSON (CER/JER) Encoding Rules.
		/// </summary>
		/// 
		public override void Decode(Asn1JsonDecodeBuffer buffer) {
			String _fldtok;

			// Expects an object with one member: the member name selects the alternative, and that
			// alternative's type decodes the value.
			buffer.ReadCharacter('{');
			_fldtok = buffer.ReadString();
			buffer.ReadCharacter(':');

			if (_fldtok.Equals("simpleVehicleType")) {
				StationType val_ = new StationType();
				val_.Decode(buffer);
				SetElement(_SIMPLEVEHICLETYPE, (Asn1Type)val_);

			} else if (_fldtok.Equals("euVehicleCategoryCode")) {
				EuVehicleCategoryCode val_ = new EuVehicleCategoryCode();
				val_.Decode(buffer);
				SetElement(_EUVEHICLECATEGORYCODE, (Asn1Type)val_);

			} else if (_fldtok.Equals("iso3833VehicleType")) {
				Iso3833VehicleType val_ = new Iso3833VehicleType();
				val_.Decode(buffer);
				SetElement(_ISO3833VEHICLETYPE, (Asn1Type)val_);

			} else if (_fldtok.Equals("euroAndCo2value")) {
				EnvironmentalCharacteristics val_ = new EnvironmentalCharacteristics();
				val_.Decode(buffer);
				SetElement(_EUROANDCO2VALUE, (Asn1Type)val_);

			} else if (_fldtok.Equals("engineCharacteristics")) {
				EngineCharacteristics val_ = new EngineCharacteristics();
				val_.Decode(buffer);
				SetElement(_ENGINECHARACTERISTICS, (Asn1Type)val_);

			} else if (_fldtok.Equals("loadType")) {
				LoadType val_ = new LoadType();
				val_.Decode(buffer);
				SetElement(_LOADTYPE, (Asn1Type)val_);

			} else if (_fldtok.Equals("usage")) {
				// VehicleRole is read as a JSON string, turned into its numeric value by
				// ParseJSONValue, and then mapped to an instance.
				VehicleRole val_ = VehicleRole.ValueOf(VehicleRole.ParseJSONValue(buffer.ReadString()));
				SetElement(_USAGE, (Asn1Type)val_);

			} else {
				// An unrecognised member name is stored as an extension; DecodeExtension receives
				// the name together with the buffer, which is positioned at the member's value.
				Asn1OpenType val_ = new Asn1OpenType();
				val_.DecodeExtension(buffer, _fldtok);
				SetElement(_EXTELEM1, (Asn1Type)val_);

			}
			// Only one member is read before the closing brace is expected.
			buffer.ReadCharacter('}');
		}
		

		/// 
		/// <summary>
		/// Encode this value using Canonical JSON (CER/JER) Encoding Rules.
		/// </summary>
		/// 
		public override void Encode(Asn1JsonOutputStream outstream) {
			outstream.Write('{');
			// IncrLevel and DecrLevel bracket the single "name": value member, so the nested value
			// indents one level deeper than the braces.
			outstream.IncrLevel();
			outstream.Indent();

			switch (choiceID) {
				case _SIMPLEVEHICLETYPE:
					outstream.Write('"');
					outstream.Write("simpleVehicleType");
					outstream.Write("\":");
					((StationType)element).Encode(outstream);
					break;
				case _EUVEHICLECATEGORYCODE:
					outstream.Write('"');
					outstream.Write("euVehicleCategoryCode");
					outstream.Write("\":");
					((EuVehicleCategoryCode)element).Encode(outstream);
					break;
				case _ISO3833VEHICLETYPE:
					outstream.Write('"');
					outstream.Write("iso3833VehicleType");
					outstream.Write("\":");
					((Iso3833VehicleType)element).Encode(outstream);
					break;
				case _EUROANDCO2VALUE:
					outstream.Write('"');
					outstream.Write("euroAndCo2value");
					outstream.Write("\":");
					((EnvironmentalCharacteristics)element).Encode(outstream);
					break;
				case _ENGINECHARACTERISTICS:
					outstream.Write('"');
					outstream.Write("engineCharacteristics");
					outstream.Write("\":");
					((EngineCharacteristics)element).Encode(outstream);
					break;
				case _LOADTYPE:
					outstream.Write('"');
					outstream.Write("loadType");
					outstream.Write("\":");
					((LoadType)element).Encode(outstream);
					break;
				case _USAGE:
					outstream.Write('"');
					outstream.Write("usage");
					outstream.Write("\":");
					((VehicleRole)element).Encode(outstream);
					break;
				case _EXTELEM1:
					((Asn1OpenType)element).EncodeAsExtension(outstream);
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}
		

		/// 
		/// <summary>
		/// Decode this type.
		/// </summary>
		/// 
		public override void Decode(Asn1PerDecodeBuffer buffer) {
			Asn1PerDecodeBuffer _saveBuf = null;
			int _choice;
			StationType _simpleVehicleType;
			EuVehicleCategoryCode _euVehicleCategoryCode;
			Iso3833VehicleType _iso3833VehicleType;
			EnvironmentalCharacteristics _euroAndCo2value;
			EngineCharacteristics _engineCharacteristics;
			LoadType _loadType;
			VehicleRole val_;
			int _enumVal;

			// The leading bit separates a root alternative (0) from an extension alternative (1).
			if (!buffer.DecodeBit("extbit")) {
				// Root alternatives are sent as a constrained index in 0..6, which is seven values
				// in three bits; e.g. bits 100 give index 4, then choice id 5,
				// engineCharacteristics.
				_choice = (int)buffer.DecodeConsWholeNumber(7, "index");
				// choiceID is set before StartElement so that ElemName already reports the
				// alternative being decoded.
				choiceID = _choice + 1;
				buffer.Context.EventDispatcher.StartElement(ElemName, -1);

				switch (_choice) {
					case 0:
						// element is assigned directly, not through SetElement, because choiceID
						// was already set above.
						element = _simpleVehicleType = new StationType();
						_simpleVehicleType.Decode(buffer);
						break;
					case 1:
						element = _euVehicleCategoryCode = new EuVehicleCategoryCode();
						_euVehicleCategoryCode.Decode(buffer);
						break;
					case 2:
						element = _iso3833VehicleType = new Iso3833VehicleType();
						_iso3833VehicleType.Decode(buffer);
						break;
					case 3:
						element = _euroAndCo2value = new EnvironmentalCharacteristics();
						_euroAndCo2value.Decode(buffer);
						break;
					case 4:
						element = _engineCharacteristics = new EngineCharacteristics();
						_engineCharacteristics.Decode(buffer);
						break;
					case 5:
						element = _loadType = new LoadType();
						_loadType.Decode(buffer);
						break;
					case 6:
						// The enumerated index is read by VehicleRole's own PER routine and then
						// mapped to an instance.
						_enumVal = VehicleRole.DecodeEnumValue(buffer);
						element = val_ = VehicleRole.ValueOf(_enumVal);
						break;
					default:
						throw new Asn1InvalidChoiceOptionException(buffer, _choice);
				}
			} else {
				// Extension alternatives carry their index as a normally small whole number; index
				// 0 gives choice id 8, the only extension id this type names.
				int _extIndex = buffer.DecodeSmallNonNegWholeNumber();

				choiceID = _extIndex + 8;

				buffer.Context.EventDispatcher.StartElement(ElemName, -1);

				// The open type's content starts on an octet boundary, so the buffer is aligned
				// first.
				buffer.ByteAlign();
				Asn1OpenType _extElem1 = new Asn1OpenType();
				_extElem1.Decode(buffer);
				// The value is stored under id 8 through SetElement, even though choiceID above
				// was derived from the received index.
				SetElement(_EXTELEM1, (Asn1Type)_extElem1);
			}
			buffer.Context.EventDispatcher.EndElement(ElemName, -1);
			if (_saveBuf != null) {
				buffer = _saveBuf;
			}


		}
		

		/// 
		/// <summary>
		/// Encode this type.
		/// </summary>
		/// 
		public override void Encode(Asn1PerEncodeBuffer buffer) {
			// Ids above 7 are extensions and set the leading bit.
			bool _isExtChoice138 = choiceID > 7;
			buffer.EncodeBit(_isExtChoice138, "extbit");

			if (!_isExtChoice138) {
				// Subtracting one from the id gives the 0..6 index; e.g. choice id 7 (usage) is
				// written as index 6.
				buffer.EncodeConsWholeNumber((long)(choiceID - 1), 7, "index");
				buffer.Context.EventDispatcher.StartElement("ElemName", -1);
				switch (choiceID) {
					case 1:
						((StationType)element).Encode(buffer);
						break;
					case 2:
						((EuVehicleCategoryCode)element).Encode(buffer);
						break;
					case 3:
						((Iso3833VehicleType)element).Encode(buffer);
						break;
					case 4:
						((EnvironmentalCharacteristics)element).Encode(buffer);
						break;
					case 5:
						((EngineCharacteristics)element).Encode(buffer);
						break;
					case 6:
						((LoadType)element).Encode(buffer);
						break;
					case 7:
						((VehicleRole)element).Encode(buffer);
						break;
					default:
						throw new Asn1InvalidChoiceOptionException();
				}
			} else {
				// The extension index is the id minus 8, so id 8 writes 0.
				buffer.EncodeSmallNonNegWholeNumber(choiceID - 8);
				buffer.Context.EventDispatcher.StartElement("ElemName", -1);

				Asn1OpenType _extElem1 = (Asn1OpenType)element;
				// Aligned to an octet boundary, matching the decoder, which aligns before it reads
				// the open type.
				buffer.ByteAlign();
				_extElem1.Encode(buffer);
			}
			buffer.Context.EventDispatcher.StartElement("ElemName", -1);

		}
		
		/// <summary>
		/// Decodes a value from an XML document.
		/// </summary>
		/// <param name="reader">XmlReader with passed to the parser.</param>
		/// <exception cref="Asn1Exception">Asn1Exception</exception>
		/// <exception cref="System.IO.IOException">System.IO.IOException</exception>
		/// <exception cref="System.Xml.XmlException">System.Xml.XmlException</exception>
		public void DecodeDocument(System.Xml.XmlReader reader) {
			// Reads the first node, which must be a start tag, and then decodes the choice as the
			// content of that element.
			reader.Read();
			if (!reader.IsStartElement()) {
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}
		

		/// <summary>
		/// Decodes a value from an XML document.
		/// </summary>
		/// <param name="reader">XmlReader with passed to the parser.</param>
		/// <param name="asGroup">flag indicating whether this value should be parsed as a type(regular XML encoding) or a group(embedded PDV case)</param>
		/// <exception cref="Asn1Exception">Asn1Exception</exception>
		/// <exception cref="System.IO.IOException">System.IO.IOException</exception>
		/// <exception cref="System.Xml.XmlException">System.Xml.XmlException</exception>
		public void Decode(System.Xml.XmlReader reader, bool asGroup) {
			String _elemName;

			// With asGroup false, the reader sits on the choice's own start tag, and an empty
			// element is rejected because it holds no alternative. With asGroup true, the reader
			// is already at the alternative's element.
			if (asGroup || !reader.IsEmptyElement) {
				if (!asGroup) {
					// Steps into the wrapper and, through MoveToContent, skips whitespace and
					// comments to reach the first content node.
					reader.Read();
					reader.MoveToContent();
					if (((reader.NodeType != System.Xml.XmlNodeType.Element))
					 && ((reader.NodeType != System.Xml.XmlNodeType.EndElement))) {
						throw new System.Xml.XmlException("tag expected");
					}
				}
				_elemName = null;
				// An end tag here means the wrapper has no child, which leaves _elemName null and
				// leads to the invalid-choice exception.
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				   _elemName = reader.LocalName;
				}
				if (_elemName != null) {

					if (_elemName.Equals("simpleVehicleType")) {
						StationType val_ = new StationType();
						val_.Decode(reader, false);
						Set_simpleVehicleType(val_);
					} else if (_elemName.Equals("euVehicleCategoryCode")) {
						EuVehicleCategoryCode val_ = new EuVehicleCategoryCode();
						val_.Decode(reader, false);
						Set_euVehicleCategoryCode(val_);
					} else if (_elemName.Equals("iso3833VehicleType")) {
						Iso3833VehicleType val_ = new Iso3833VehicleType();
						val_.Decode(reader, false);
						Set_iso3833VehicleType(val_);
					} else if (_elemName.Equals("euroAndCo2value")) {
						EnvironmentalCharacteristics val_ = new EnvironmentalCharacteristics();
						val_.Decode(reader, false);
						Set_euroAndCo2value(val_);
					} else if (_elemName.Equals("engineCharacteristics")) {
						EngineCharacteristics val_ = new EngineCharacteristics();
						val_.Decode(reader, false);
						Set_engineCharacteristics(val_);
					} else if (_elemName.Equals("loadType")) {
						LoadType val_ = new LoadType();
						val_.Decode(reader, false);
						Set_loadType(val_);
					} else if (_elemName.Equals("usage")) {
						// An enumerated value is written as a child element whose name is the
						// value, as in <usage><name/></usage>; the steps below check that shape
						// and take the child's local name.
						String _valueStr;
						if (reader.IsEmptyElement) {
							throw new Asn1Exception("unexpected empty element");
						}
						reader.Read();
						reader.MoveToContent();
						if (((reader.NodeType != System.Xml.XmlNodeType.Element))
						 && ((reader.NodeType != System.Xml.XmlNodeType.EndElement))) {
							throw new System.Xml.XmlException("tag expected");
						}
						if (reader.NodeType != System.Xml.XmlNodeType.Element) {
							throw new Asn1Exception("empty element content");
						}
						_valueStr = reader.LocalName;
						// A child written as a start tag and end tag pair is accepted too, as long
						// as nothing sits between the two tags.
						if (!reader.IsEmptyElement) {
							reader.Read();
							reader.MoveToContent();
							if (((reader.NodeType != System.Xml.XmlNodeType.Element))
							 && ((reader.NodeType != System.Xml.XmlNodeType.EndElement))) {
								throw new System.Xml.XmlException("tag expected");
							}
							if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
								throw new Asn1Exception("non-empty element content");
							}
						}
						// After the value element, the next node must be the closing usage tag,
						// and the reader then moves past it.
						reader.Read();
						reader.MoveToContent();
						if (((reader.NodeType != System.Xml.XmlNodeType.Element))
						 && ((reader.NodeType != System.Xml.XmlNodeType.EndElement))) {
							throw new System.Xml.XmlException("tag expected");
						}
						if (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
							throw new Asn1Exception("end of element content expected");
						}
						reader.Read();

						// The captured name is turned into its numeric value and then into a
						// VehicleRole instance.
						VehicleRole val_ = VehicleRole.ValueOf(VehicleRole.ParseValue(_valueStr));
						Set_usage(val_);
					} else {
						Asn1ChoiceExt _extElem1 = new Asn1ChoiceExt();
						// An unknown child element is captured by Asn1XmlUtil.CaptureElement and
						// stored as character data in an extension value.
						_extElem1.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);

						SetElement(_EXTELEM1, (Asn1Type)_extElem1);
					}
					// After the alternative, only an element or an end tag may follow.
					reader.MoveToContent();
					if (((reader.NodeType != System.Xml.XmlNodeType.Element))
					 && ((reader.NodeType != System.Xml.XmlNodeType.EndElement))) {
						throw new System.Xml.XmlException("tag expected");
					}
				} else {
				 throw new Asn1InvalidChoiceOptionException();
				}
			} else {
				throw new Asn1InvalidChoiceOptionException();
			}
			// Outside group mode, Read moves past the current node, so the caller continues after
			// this choice.
			if (!asGroup) {reader.Read();};
		}
		

		/// 
		/// <summary>
		/// Encode this type using XML Encoding Rules.
		/// </summary>
		/// 
		public override void Encode(Asn1XerEncoder buffer, String elemName) {
			// A null name falls back to the type name; an empty name writes the alternative with
			// no wrapper element and no change in indent level.
			if (elemName == null) {
				elemName = "VehicleCharacteristicsFixValues";
			}
			if (elemName.Length > 0) {
				buffer.EncodeStartElement(elemName);
				buffer.IncrLevel();
			}

			// Each alternative writes itself as a child element named after the alternative, e.g.
			// a loadType element inside the wrapper.
			switch (choiceID) {
				case _SIMPLEVEHICLETYPE:
				{
					StationType val_ = (StationType)GetElement();
					buffer.Context.EventDispatcher.StartElement("simpleVehicleType", -1);
					val_.Encode(buffer, "simpleVehicleType");
					buffer.Context.EventDispatcher.EndElement("simpleVehicleType", -1);
					break;
				}
				case _EUVEHICLECATEGORYCODE: {
					EuVehicleCategoryCode val_ = (EuVehicleCategoryCode)GetElement();
					buffer.Context.EventDispatcher.StartElement("euVehicleCategoryCode", -1);
					val_.Encode(buffer, "euVehicleCategoryCode");
					buffer.Context.EventDispatcher.EndElement("euVehicleCategoryCode", -1);
					break;
				}
				case _ISO3833VEHICLETYPE: {
					Iso3833VehicleType val_ = (Iso3833VehicleType)GetElement();
					buffer.Context.EventDispatcher.StartElement("iso3833VehicleType", -1);
					val_.Encode(buffer, "iso3833VehicleType");
					buffer.Context.EventDispatcher.EndElement("iso3833VehicleType", -1);
					break;
				}
				case _EUROANDCO2VALUE: {
					EnvironmentalCharacteristics val_ = (EnvironmentalCharacteristics)GetElement();
					buffer.Context.EventDispatcher.StartElement("euroAndCo2value", -1);
					val_.Encode(buffer, "euroAndCo2value");
					buffer.Context.EventDispatcher.EndElement("euroAndCo2value", -1);
					break;
				}
				case _ENGINECHARACTERISTICS: {
					EngineCharacteristics val_ = (EngineCharacteristics)GetElement();
					buffer.Context.EventDispatcher.StartElement("engineCharacteristics", -1);
					val_.Encode(buffer, "engineCharacteristics");
					buffer.Context.EventDispatcher.EndElement("engineCharacteristics", -1);
					break;
				}
				case _LOADTYPE: {
					LoadType val_ = (LoadType)GetElement();
					buffer.Context.EventDispatcher.StartElement("loadType", -1);
					val_.Encode(buffer, "loadType");
					buffer.Context.EventDispatcher.EndElement("loadType", -1);
					break;
				}
				case _USAGE: {
					VehicleRole val_ = (VehicleRole)GetElement();
					buffer.Context.EventDispatcher.StartElement("usage", -1);
					val_.Encode(buffer, "usage");
					buffer.Context.EventDispatcher.EndElement("usage", -1);
					break;
				}
				case _EXTELEM1: {
					((Asn1OpenType)GetElement()).EncodeAsExtension(buffer);
					break;

				}
			default: {
				throw new Asn1InvalidChoiceOptionException();
		}
			}
			if (elemName.Length > 0) {
				buffer.DecrLevel();
				buffer.EncodeEndElement(elemName);
			}
		}
		

		/// 
		/// <summary>
		/// Print this value.
		/// </summary>
		/// 
		public override void Print(System.IO.TextWriter _out, String _varName, int _level) {
			// Prints the variable name with an opening brace, then the element one level deeper
			// under its alternative name, then the closing brace; a null element prints just the
			// braces.
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			if (element != null) {
				element.Print(_out, ElemName, _level+1);
			}
			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}

}
