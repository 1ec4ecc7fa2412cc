/*
 * Holds one ASN.1 sequence of six optional components and converts it to and from JSON, PER and
 * XML, plus a readable text dump. Every codec visits the fields in the same fixed order and treats
 * a null field as absent: encoders skip it, and decoders leave it null because each decode starts
 * with Init clearing all six. PER writes six presence bits before any component data, so the bit
 * order and the component order must stay in step between Encode and Decode. JSON decoding accepts
 * members in any order but rejects repeats, while XML decoding only accepts child elements in
 * declared order. GetElementCount, GetElementValue and GetElementName expose the same six fields
 * by index 0 to 5.
 */
namespace Braroro.Ccam.Etsi.Ts103 {
	using Com.Garlabex.Asn1.Runtime;
	using System.Xml;
	using System.IO;

	public class StationaryVehicleContainer : Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Runs once, before the type is first used, and passes two values held by
		/// _DENM_PDU_DescriptionsValues to the Asn1Type setters.
		/// </summary>
		static StationaryVehicleContainer()
		{
			Asn1Type._SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
			Asn1Type._SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
		}

		/// <summary>
		/// Each of the six components is optional; a null reference means absent to every encoder,
		/// the presence bits and Print.
		/// </summary>
		public StationarySince stationarySince;
		public CauseCode stationaryCause;
		public DangerousGoodsExtended carryingDangerousGoods;
		public NumberOfOccupants numberOfOccupants;
		public VehicleIdentification vehicleIdentification;
		public EnergyStorageType energyStorageType;
		/// <summary>
		/// XER Encode falls back to this same string as the element name when the caller passes
		/// null.
		/// </summary>
		public string AsnTypeName { get { return "StationaryVehicleContainer"; } }

		public StationaryVehicleContainer ()
		{
			// A new instance has all six fields null, so encoding it right away gives an empty
			// sequence, for example six zero presence bits in PER.
			Init ();
		}

		/// <summary>
		/// Stores the given references as they are; any argument may be null to leave that
		/// component absent.
		/// </summary>
		public StationaryVehicleContainer (StationarySince stationarySince_, CauseCode stationaryCause_, DangerousGoodsExtended carryingDangerousGoods_, NumberOfOccupants numberOfOccupants_, VehicleIdentification vehicleIdentification_, EnergyStorageType energyStorageType_)
		{
			stationarySince = stationarySince_;
			stationaryCause = stationaryCause_;
			carryingDangerousGoods = carryingDangerousGoods_;
			numberOfOccupants = numberOfOccupants_;
			vehicleIdentification = vehicleIdentification_;
			energyStorageType = energyStorageType_;
		}

		/// <summary>
		/// Same as the constructor above, except the occupant count arrives as a plain number and
		/// is wrapped in a new NumberOfOccupants.
		/// </summary>
		public StationaryVehicleContainer (StationarySince stationarySince_, CauseCode stationaryCause_, DangerousGoodsExtended carryingDangerousGoods_, long numberOfOccupants_, VehicleIdentification vehicleIdentification_, EnergyStorageType energyStorageType_)
		{
			stationarySince = stationarySince_;
			stationaryCause = stationaryCause_;
			carryingDangerousGoods = carryingDangerousGoods_;
			numberOfOccupants = new NumberOfOccupants (numberOfOccupants_);
			vehicleIdentification = vehicleIdentification_;
			energyStorageType = energyStorageType_;
		}

		/// <summary>
		/// Every Decode overload calls this first, so a component from an earlier decode cannot
		/// survive into a message that leaves it out.
		/// </summary>
		public void Init ()
		{
			stationarySince = null;
			stationaryCause = null;
			carryingDangerousGoods = null;
			numberOfOccupants = null;
			vehicleIdentification = null;
			energyStorageType = null;
		}

		/// <summary>
		/// This count must match the cases in GetElementValue and GetElementName; adding a
		/// component means changing all three.
		/// </summary>
		public override int GetElementCount ()
		{
			return 6;
		}

		/// <summary>
		/// Indexes follow declaration and encode order; an index outside 0 to 5 returns null, which
		/// looks the same as an absent component.
		/// </summary>
		public override object GetElementValue (int index)
		{
			switch (index) {
			case 0: return stationarySince;
			case 1: return stationaryCause;
			case 2: return carryingDangerousGoods;
			case 3: return numberOfOccupants;
			case 4: return vehicleIdentification;
			case 5: return energyStorageType;
			default: return null;
			}
		}

		/// <summary>
		/// These names are the keys and tags written by the JSON and XML codecs.
		/// </summary>
		public override string GetElementName (int index)
		{
			switch (index) {
			case 0: return "stationarySince";
			case 1: return "stationaryCause";
			case 2: return "carryingDangerousGoods";
			case 3: return "numberOfOccupants";
			case 4: return "vehicleIdentification";
			case 5: return "energyStorageType";
			default: return null;
			}
		}

		/// <summary>
		/// Members may come in any order; a JSON null value is read and discarded, leaving the
		/// field null exactly as if the key were missing.
		/// </summary>
		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			Init();
			// One flag per component, indexed as in GetElementValue; a second occurrence of a key
			// throws, e.g. two "stationaryCause" members fail on the second.
			bool[] elemFlags = new bool[6];
			buffer.ReadCharacter ('{');

			// An empty object "{}" skips the loop entirely and leaves all six fields null.
			if (buffer.NextCharacterIsNot ('}')) {
			for (;;) {
			string elemName = buffer.ReadString ();
			buffer.ReadCharacter (':');
			if (elemName.Equals ("stationarySince")) {
				if (elemFlags [0]) {
					throw new Asn1SetDuplicateException ("stationarySince");
				}
				elemFlags [0] = true;
				
				if (buffer.NextCharacterIs ('n')) {
					buffer.ReadNull ();  
				} else {
					// Unlike the other components, this one is read as a string and mapped through
					// ParseJSONValue and ValueOf instead of decoding itself.
					stationarySince = StationarySince.ValueOf (StationarySince.ParseJSONValue (buffer.ReadString ()));  
				}
			}
			else if (elemName.Equals ("stationaryCause")) {
				if (elemFlags [1]) {
					throw new Asn1SetDuplicateException ("stationaryCause");
				}
				elemFlags [1] = true;
				
				if (buffer.NextCharacterIs ('n')) {
					buffer.ReadNull ();  
				} else {
					stationaryCause = new CauseCode (); 
					stationaryCause.Decode (buffer);
				}
			}
			else if (elemName.Equals ("carryingDangerousGoods")) {
				if (elemFlags [2]) {
					throw new Asn1SetDuplicateException ("carryingDangerousGoods");
				}
				elemFlags [2] = true;
				
				if (buffer.NextCharacterIs ('n')) {
					buffer.ReadNull ();  
				} else {
					carryingDangerousGoods = new DangerousGoodsExtended (); 
					carryingDangerousGoods.Decode (buffer);
				}
			}
			else if (elemName.Equals ("numberOfOccupants")) {
				if (elemFlags [3]) {
					throw new Asn1SetDuplicateException ("numberOfOccupants");
				}
				elemFlags [3] = true;
				
				if (buffer.NextCharacterIs ('n')) {
					buffer.ReadNull ();  
				} else {
					numberOfOccupants = new NumberOfOccupants (); 
					numberOfOccupants.Decode (buffer);
				}
			}
			else if (elemName.Equals ("vehicleIdentification")) {
				if (elemFlags [4]) {
					throw new Asn1SetDuplicateException ("vehicleIdentification");
				}
				elemFlags [4] = true;
				
				if (buffer.NextCharacterIs ('n')) {
					buffer.ReadNull ();  
				} else {
					vehicleIdentification = new VehicleIdentification (); 
					vehicleIdentification.Decode (buffer);
				}
			}
			else if (elemName.Equals ("energyStorageType")) {
				if (elemFlags [5]) {
					throw new Asn1SetDuplicateException ("energyStorageType");
				}
				elemFlags [5] = true;
				
				if (buffer.NextCharacterIs ('n')) {
					buffer.ReadNull ();  
				} else {
					energyStorageType = new EnergyStorageType (); 
					energyStorageType.Decode (buffer);
				}
			}
			else {
			// Unknown keys are not skipped; any name outside the six ends decoding with an
			// exception.
			throw new Asn1Exception ("unexpected elem: " + elemName); }
			// The loop continues only while a comma follows the value just read; otherwise the
			// closing brace is read next.
			if (!buffer.NextCharacterIs (','))
				break;
			buffer.ReadCharacter (',');
			}
			}
			buffer.ReadCharacter ('}');
		}

		/// <summary>
		/// firstElem turns true once any member has been written and decides whether a comma is
		/// needed. With only numberOfOccupants and energyStorageType set, the output holds those
		/// two members with a single comma between them. Null fields are left out rather than
		/// written as null, which the JSON decoder reads back the same way.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			bool firstElem = false;
			
			outstream.Write('{');
			// The level raised here is lowered before the closing brace, so nested components
			// indent one step deeper and the brace lines up with the opening one.
			outstream.IncrLevel();
			outstream.Indent();
			
			if (stationarySince != null) {
					outstream.Write('\"');
					outstream.Write("stationarySince");
					outstream.Write("\":");
					stationarySince.Encode(outstream);
				firstElem = true;
			}
			if (stationaryCause != null) {
				if (firstElem) {
					outstream.Write(',');
					outstream.Indent();
				}
					outstream.Write('\"');
					outstream.Write("stationaryCause");
					outstream.Write("\":");
					stationaryCause.Encode(outstream);
				firstElem = true;
			}
			if (carryingDangerousGoods != null) {
				if (firstElem) {
					outstream.Write(',');
					outstream.Indent();
				}
					outstream.Write('\"');
					outstream.Write("carryingDangerousGoods");
					outstream.Write("\":");
					carryingDangerousGoods.Encode(outstream);
				firstElem = true;
			}
			if (numberOfOccupants != null) {
				if (firstElem) {
					outstream.Write(',');
					outstream.Indent();
				}
					outstream.Write('\"');
					outstream.Write("numberOfOccupants");
					outstream.Write("\":");
					numberOfOccupants.Encode(outstream);
				firstElem = true;
			}
			if (vehicleIdentification != null) {
				if (firstElem) {
					outstream.Write(',');
					outstream.Indent();
				}
					outstream.Write('\"');
					outstream.Write("vehicleIdentification");
					outstream.Write("\":");
					vehicleIdentification.Encode(outstream);
				firstElem = true;
			}
			if (energyStorageType != null) {
				if (firstElem) {
					outstream.Write(',');
					outstream.Indent();
				}
					outstream.Write('\"');
					outstream.Write("energyStorageType");
					outstream.Write("\":");
					energyStorageType.Encode(outstream);
				firstElem = true;
			}
			
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// All six presence bits are read first, in declaration order, before any component data;
		/// then only the flagged components are decoded in that same order, each framed by start
		/// and end events on the context's dispatcher.
		/// </summary>
		public override void Decode (Asn1PerDecodeBuffer buffer) 
		{
			Init ();
			bool stationarySincef = buffer.DecodeBit ("stationarySincePresent");
    bool stationaryCausef = buffer.DecodeBit ("stationaryCausePresent");
    bool carryingDangerousGoodsf = buffer.DecodeBit ("carryingDangerousGoodsPresent");
    bool numberOfOccupantsf = buffer.DecodeBit ("numberOfOccupantsPresent");
    bool vehicleIdentificationf = buffer.DecodeBit ("vehicleIdentificationPresent");
    bool energyStorageTypef = buffer.DecodeBit ("energyStorageTypePresent");

			if (stationarySincef) {
				buffer.Context.EventDispatcher.StartElement ("stationarySince", -1);
				// This component decodes through the static DecodeEnumValue and ValueOf rather
				// than through an instance Decode.
				int stationarySinceValue = StationarySince.DecodeEnumValue (buffer);
				stationarySince = StationarySince.ValueOf (stationarySinceValue);
				buffer.Context.EventDispatcher.EndElement ("stationarySince", -1);
			} else stationarySince = null;

			if (stationaryCausef) {
				buffer.Context.EventDispatcher.StartElement ("stationaryCause", -1);
				stationaryCause = new CauseCode ();
				stationaryCause.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("stationaryCause", -1);
			} else stationaryCause = null;

			if (carryingDangerousGoodsf) {
				buffer.Context.EventDispatcher.StartElement ("carryingDangerousGoods", -1);
				carryingDangerousGoods = new DangerousGoodsExtended ();
				carryingDangerousGoods.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("carryingDangerousGoods", -1);
			} else carryingDangerousGoods = null;

			if (numberOfOccupantsf) {
				buffer.Context.EventDispatcher.StartElement ("numberOfOccupants", -1);
				numberOfOccupants = new NumberOfOccupants ();
				numberOfOccupants.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("numberOfOccupants", -1);
			} else numberOfOccupants = null;

			if (vehicleIdentificationf) {
				buffer.Context.EventDispatcher.StartElement ("vehicleIdentification", -1);
				vehicleIdentification = new VehicleIdentification ();
				vehicleIdentification.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("vehicleIdentification", -1);
			} else vehicleIdentification = null;

			if (energyStorageTypef) {
				buffer.Context.EventDispatcher.StartElement ("energyStorageType", -1);
				energyStorageType = new EnergyStorageType ();
				energyStorageType.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement ("energyStorageType", -1);
			} else energyStorageType = null;

		}

		/// <summary>
		/// Mirrors the PER decoder. With only stationaryCause and energyStorageType set, the bits
		/// are 0,1,0,0,0,1, followed by the CauseCode encoding and then the EnergyStorageType
		/// encoding.
		/// </summary>
		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			buffer.EncodeBit (stationarySince != null , null);
			buffer.EncodeBit (stationaryCause != null , null);
			buffer.EncodeBit (carryingDangerousGoods != null , null);
			buffer.EncodeBit (numberOfOccupants != null , null);
			buffer.EncodeBit (vehicleIdentification != null , null);
			buffer.EncodeBit (energyStorageType != null , null);

			if (stationarySince != null) {
				buffer.Context.EventDispatcher.StartElement ("stationarySince", -1);
				stationarySince.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("stationarySince", -1);
			}
			if (stationaryCause != null) {
				buffer.Context.EventDispatcher.StartElement ("stationaryCause", -1);
				stationaryCause.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("stationaryCause", -1);
			}
			if (carryingDangerousGoods != null) {
				buffer.Context.EventDispatcher.StartElement ("carryingDangerousGoods", -1);
				carryingDangerousGoods.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("carryingDangerousGoods", -1);
			}
			if (numberOfOccupants != null) {
				buffer.Context.EventDispatcher.StartElement ("numberOfOccupants", -1);
				numberOfOccupants.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("numberOfOccupants", -1);
			}
			if (vehicleIdentification != null) {
				buffer.Context.EventDispatcher.StartElement ("vehicleIdentification", -1);
				vehicleIdentification.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("vehicleIdentification", -1);
			}
			if (energyStorageType != null) {
				buffer.Context.EventDispatcher.StartElement ("energyStorageType", -1);
				energyStorageType.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement ("energyStorageType", -1);
			}
		}

		/// <summary>
		/// After the first Read, IsStartElement moves past whitespace, comments and the
		/// declaration; the reader must then sit on a start tag, which Decode treats as this
		/// sequence's wrapper.
		/// </summary>
		public void DecodeDocument (XmlReader reader)
		{
			reader.Read ();
			if (!reader.IsStartElement ())
				throw new Asn1Exception ("start tag expected");

			Decode (reader, false);
		}

		/// <summary>
		/// With asGroup false the reader must be on the wrapper start tag, and the wrapper end tag
		/// is consumed at the end; with asGroup true the reader is already on the first child and
		/// the wrapper is left to the caller. Each component is tested once, in declared order, and
		/// elemName is advanced to the next child's name after each match.
		/// </summary>
		public void Decode (XmlReader reader, bool asGroup)
		{
			Init ();
			if (asGroup || !reader.IsEmptyElement ) {
				string elemName = null;
				if (!asGroup) { 
					reader.Read ();  
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");
				}
				if (reader.NodeType == XmlNodeType.Element) {
					elemName = reader.LocalName;
				// This component is written as an element holding one empty child whose tag name
				// is the value's identifier; that name is read here and turned into a value only
				// after the closing tag is checked.
				if (elemName.Equals ("stationarySince")) {
					if (reader.IsEmptyElement)
						throw new Asn1Exception ("unexpected empty element"); 
					reader.Read ();  
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");

					if (reader.NodeType != XmlNodeType.Element)
						throw new Asn1Exception ("empty element content"); 
					
					string stationarySinceValue;
					stationarySinceValue = reader.LocalName;
					// The child may be written self-closed or as an open and end tag pair, but it
					// must have no content.
					if (!reader.IsEmptyElement) {
						reader.Read ();  
						reader.MoveToContent ();
						if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
							throw new XmlException("tag expected");

						if (reader.NodeType != XmlNodeType.EndElement)
							throw new Asn1Exception ("non-empty element content"); 
					} 
					// After the identifier child, the next node must be the stationarySince end
					// tag; a second child is rejected here.
					reader.Read ();  
					reader.MoveToContent ();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
						throw new XmlException("tag expected");

					if (reader.NodeType != XmlNodeType.EndElement)
						throw new Asn1Exception ("end of element content expected");
					reader.Read ();  
					int stationarySinceEnum;
					stationarySinceEnum = StationarySince.ParseValue (stationarySinceValue);
					stationarySince = StationarySince.ValueOf (stationarySinceEnum);

				// Skips whitespace and comments; text content throws, and if a sibling element
				// follows, its name is the one tested by the next component check.
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (reader.NodeType == XmlNodeType.Element)
					elemName = reader.LocalName;
				}
				// Nested components read their own start and end tags, since they are decoded with
				// asGroup false.
				if (elemName.Equals ("stationaryCause")) {
					stationaryCause = new CauseCode ();
					stationaryCause.Decode (reader, false);

				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (reader.NodeType == XmlNodeType.Element)
					elemName = reader.LocalName;
				}
				if (elemName.Equals ("carryingDangerousGoods")) {
					carryingDangerousGoods = new DangerousGoodsExtended ();
					carryingDangerousGoods.Decode (reader, false);

				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (reader.NodeType == XmlNodeType.Element)
					elemName = reader.LocalName;
				}
				if (elemName.Equals ("numberOfOccupants")) {
					numberOfOccupants = new NumberOfOccupants ();
					numberOfOccupants.Decode (reader, false);

				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (reader.NodeType == XmlNodeType.Element)
					elemName = reader.LocalName;
				}
				if (elemName.Equals ("vehicleIdentification")) {
					vehicleIdentification = new VehicleIdentification ();
					vehicleIdentification.Decode (reader, false);

				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (reader.NodeType == XmlNodeType.Element)
					elemName = reader.LocalName;
				}
				if (elemName.Equals ("energyStorageType")) {
					energyStorageType = new EnergyStorageType ();
					energyStorageType.Decode (reader, false);

				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					throw new XmlException("tag expected");

				if (reader.NodeType == XmlNodeType.Element)
					elemName = reader.LocalName;
				}
				}
				// An element still pending here was unknown or out of order, since each check runs
				// only once; otherwise the reader is on the wrapper end tag and Read steps past
				// it.
				if (!asGroup) {
					if (reader.NodeType == XmlNodeType.Element)
						throw new Asn1XmlUnexpElemExc (reader.LocalName);
					reader.Read ();  
				}
			} else {
				// A self-closed wrapper has no children, so one Read consumes it and all six
				// fields stay null.
				reader.Read ();  
			}
		}

		/// <summary>
		/// Writes each present component as a child element named after its field, in declaration
		/// order, framed by the same dispatcher events as PER.
		/// </summary>
		public override void Encode (Asn1XerEncoder buffer, string elemName)
		{
			if (elemName == null)
				elemName = "StationaryVehicleContainer";

			// The level calls cast the buffer to Asn1XmlXerEncoder, so passing any other
			// Asn1XerEncoder makes the cast throw.
			buffer.EncodeStartElement (elemName);
			((Asn1XmlXerEncoder)buffer).IncrLevel();
			
			if (stationarySince != null) {
				buffer.Context.EventDispatcher.StartElement ("stationarySince", -1);
				stationarySince.Encode (buffer, "stationarySince");
				buffer.Context.EventDispatcher.EndElement ("stationarySince", -1);
			}
			if (stationaryCause != null) {
				buffer.Context.EventDispatcher.StartElement ("stationaryCause", -1);
				stationaryCause.Encode (buffer, "stationaryCause");
				buffer.Context.EventDispatcher.EndElement ("stationaryCause", -1);
			}
			if (carryingDangerousGoods != null) {
				buffer.Context.EventDispatcher.StartElement ("carryingDangerousGoods", -1);
				carryingDangerousGoods.Encode (buffer, "carryingDangerousGoods");
				buffer.Context.EventDispatcher.EndElement ("carryingDangerousGoods", -1);
			}
			if (numberOfOccupants != null) {
				buffer.Context.EventDispatcher.StartElement ("numberOfOccupants", -1);
				numberOfOccupants.Encode (buffer, "numberOfOccupants");
				buffer.Context.EventDispatcher.EndElement ("numberOfOccupants", -1);
			}
			if (vehicleIdentification != null) {
				buffer.Context.EventDispatcher.StartElement ("vehicleIdentification", -1);
				vehicleIdentification.Encode (buffer, "vehicleIdentification");
				buffer.Context.EventDispatcher.EndElement ("vehicleIdentification", -1);
			}
			if (energyStorageType != null) {
				buffer.Context.EventDispatcher.StartElement ("energyStorageType", -1);
				energyStorageType.Encode (buffer, "energyStorageType");
				buffer.Context.EventDispatcher.EndElement ("energyStorageType", -1);
			}
			((Asn1XmlXerEncoder)buffer).DecrLevel();
			buffer.EncodeEndElement (elemName);
		}

		/// <summary>
		/// Prints the name and an opening brace at _level, each present component one level deeper,
		/// and the closing brace back at _level; with only numberOfOccupants set, just that one
		/// component appears between the brace lines, and absent ones leave no trace.
		/// </summary>
		public override void Print (TextWriter _out, string _varName, int _level)
		{
			Indent (_out, _level);
			_out.WriteLine (_varName + " {");

			if (stationarySince != null) {
				stationarySince.Print (_out, "stationarySince", _level + 1);
			}
			if (stationaryCause != null) {
				stationaryCause.Print (_out, "stationaryCause", _level + 1);
			}
			if (carryingDangerousGoods != null) {
				carryingDangerousGoods.Print (_out, "carryingDangerousGoods", _level + 1);
			}
			if (numberOfOccupants != null) {
				numberOfOccupants.Print (_out, "numberOfOccupants", _level + 1);
			}
			if (vehicleIdentification != null) {
				vehicleIdentification.Print (_out, "vehicleIdentification", _level + 1);
			}
			if (energyStorageType != null) {
				energyStorageType.Print (_out, "energyStorageType", _level + 1);
			}

			Indent (_out, _level);
			_out.WriteLine ("}");
		}
	}
} // Braroro.Ccam.Etsi.Ts103
