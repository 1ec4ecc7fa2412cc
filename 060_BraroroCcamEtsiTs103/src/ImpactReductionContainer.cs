/*
 * Holds one record of twelve required components and converts it to and from JSON, PER and XML
 * through the runtime's buffer, stream and reader types, and can also print it as readable text.
 * Every codec visits the components in the same fixed order, which is also the order
 * GetElementValue and GetElementName expose at indexes 0 to 11. Each decoder first calls Init to
 * null all fields and then fills them, and a component that stays null is reported with
 * Asn1MissingRequiredException. The JSON and PER encoders refuse a null component in the same way.
 * Nested components encode and decode themselves, except requestResponseIndication: its enumerated
 * value is read here as an integer or a name and turned into an object with
 * RequestResponseIndication.ValueOf.
 */
using System;
using System.Xml;
using System.IO;
using Com.Garlabex.Asn1.Runtime;

namespace Braroro.Ccam.Etsi.Ts103
{
	/// <summary>
	/// Derives from Asn1Seq and overrides its element count, value and name methods, so code
	/// working through Asn1Seq can reach each component by index. The fields are public, and both
	/// callers and the decoders set them directly.
	/// </summary>
	public class ImpactReductionContainer : Asn1Seq, Asn1XerDecodeMethod
	{

		/// <summary>
		/// Both height fields share the HeightLonCarr type. Every codec handles the Left one first
		/// and the Right one second, so swapping them in code changes the wire order.
		/// </summary>
		public HeightLonCarr heightLonCarrLeft;

		public HeightLonCarr heightLonCarrRight;

		/// <summary>
		/// Same Left-then-Right pairing as the height fields, using the PosLonCarr type.
		/// </summary>
		public PosLonCarr posLonCarrLeft;

		public PosLonCarr posLonCarrRight;

		/// <summary>
		/// positionOfPillars and positionOfOccupants are passed in as ready objects in both
		/// constructors. They are never built from a long like most of the other components.
		/// </summary>
		public PositionOfPillars positionOfPillars;

		public PosCentMass posCentMass;

		public WheelBaseVehicle wheelBaseVehicle;

		public TurningRadius turningRadius;

		public PosFrontAx posFrontAx;

		public PositionOfOccupants positionOfOccupants;

		public VehicleMass vehicleMass;

		/// <summary>
		/// Enumerated component. The decoders never call Decode on a new instance of it. Instead
		/// they obtain it from RequestResponseIndication.ValueOf applied to a parsed integer. It is
		/// the last component in every encoding.
		/// </summary>
		public RequestResponseIndication requestResponseIndication;
		/// <summary>
		/// Fixed type name. The XML encoder uses the same text as the element name when the caller
		/// supplies none.
		/// </summary>
		public String AsnTypeName
		{
			get
			{
				return "ImpactReductionContainer";
			}

		}

		/// <summary>
		/// Runs once before the type is first used. It passes two values held in
		/// _DENM_PDU_DescriptionsValues to Asn1Type's static setters before any instance is built
		/// or coded.
		/// </summary>
		static ImpactReductionContainer()
		{
			Asn1Type._SetKey2(_DENM_PDU_DescriptionsValues._rtkey);
			Asn1Type._SetLicLocation(_DENM_PDU_DescriptionsValues._licLocation);
		}


		/// <summary>
		/// Leaves every component null through Init. Callers must set all twelve before encoding,
		/// or the JSON and PER encoders throw Asn1MissingRequiredException.
		/// </summary>
		public ImpactReductionContainer()
		{
			Init();
		}

		/// <summary>
		/// Stores the given references as they are, with no null or range checks. A null argument
		/// stays null until an encoder checks it.
		/// </summary>
		public ImpactReductionContainer(HeightLonCarr heightLonCarrLeft_, HeightLonCarr heightLonCarrRight_, PosLonCarr posLonCarrLeft_, PosLonCarr posLonCarrRight_, PositionOfPillars positionOfPillars_, PosCentMass posCentMass_, WheelBaseVehicle wheelBaseVehicle_, TurningRadius turningRadius_, PosFrontAx posFrontAx_, PositionOfOccupants positionOfOccupants_, VehicleMass vehicleMass_, RequestResponseIndication requestResponseIndication_)
		{
			this.heightLonCarrLeft = heightLonCarrLeft_;
			this.heightLonCarrRight = heightLonCarrRight_;
			this.posLonCarrLeft = posLonCarrLeft_;
			this.posLonCarrRight = posLonCarrRight_;
			this.positionOfPillars = positionOfPillars_;
			this.posCentMass = posCentMass_;
			this.wheelBaseVehicle = wheelBaseVehicle_;
			this.turningRadius = turningRadius_;
			this.posFrontAx = posFrontAx_;
			this.positionOfOccupants = positionOfOccupants_;
			this.vehicleMass = vehicleMass_;
			this.requestResponseIndication = requestResponseIndication_;
		}

		/// <summary>
		/// Wraps each long in a new instance of its component type. For example, passing 3 for
		/// vehicleMass_ stores new VehicleMass(3). The two position objects and the enumerated
		/// value are stored as given, and no range check is done here.
		/// </summary>
		public ImpactReductionContainer(long heightLonCarrLeft_, long heightLonCarrRight_, long posLonCarrLeft_, long posLonCarrRight_, PositionOfPillars positionOfPillars_, long posCentMass_, long wheelBaseVehicle_, long turningRadius_, long posFrontAx_, PositionOfOccupants positionOfOccupants_, long vehicleMass_, RequestResponseIndication requestResponseIndication_)
		{
			this.heightLonCarrLeft = new HeightLonCarr(heightLonCarrLeft_);
			this.heightLonCarrRight = new HeightLonCarr(heightLonCarrRight_);
			this.posLonCarrLeft = new PosLonCarr(posLonCarrLeft_);
			this.posLonCarrRight = new PosLonCarr(posLonCarrRight_);
			this.positionOfPillars = positionOfPillars_;
			this.posCentMass = new PosCentMass(posCentMass_);
			this.wheelBaseVehicle = new WheelBaseVehicle(wheelBaseVehicle_);
			this.turningRadius = new TurningRadius(turningRadius_);
			this.posFrontAx = new PosFrontAx(posFrontAx_);
			this.positionOfOccupants = positionOfOccupants_;
			this.vehicleMass = new VehicleMass(vehicleMass_);
			this.requestResponseIndication = requestResponseIndication_;

		}

		/// <summary>
		/// Resets all twelve components to null. Every Decode overload calls this first, because
		/// the JSON decoder detects an absent member only by its field still being null. Without
		/// the reset, a reused instance would keep values from an earlier message and hide a
		/// missing member.
		/// </summary>
		public void Init()
		{
			heightLonCarrLeft = null;
			heightLonCarrRight = null;
			posLonCarrLeft = null;
			posLonCarrRight = null;
			positionOfPillars = null;
			posCentMass = null;
			wheelBaseVehicle = null;
			turningRadius = null;
			posFrontAx = null;
			positionOfOccupants = null;
			vehicleMass = null;
			requestResponseIndication = null;
		}


		/// <summary>
		/// Must stay equal to the number of cases in GetElementValue and GetElementName, so that a
		/// walk over indexes 0 to 11 reaches every component.
		/// </summary>
		public override int GetElementCount()
		{
			return 12;
		}

		/// <summary>
		/// Index order matches the encoding order. Any index outside 0 to 11, including a negative
		/// one, yields null instead of throwing, so a null result can mean either an unset field or
		/// a bad index.
		/// </summary>
		public override Object GetElementValue(int index)
		{
			switch (index)
			{
			case 0: 
				return heightLonCarrLeft;
			case 1: 
				return heightLonCarrRight;
			case 2: 
				return posLonCarrLeft;
			case 3: 
				return posLonCarrRight;
			case 4: 
				return positionOfPillars;
			case 5: 
				return posCentMass;
			case 6: 
				return wheelBaseVehicle;
			case 7: 
				return turningRadius;
			case 8: 
				return posFrontAx;
			case 9: 
				return positionOfOccupants;
			case 10: 
				return vehicleMass;
			case 11: 
				return requestResponseIndication;
			default: 
				return null;
			}
		}

		/// <summary>
		/// Returns the JSON key and XML tag that the codecs use for the component at the same index
		/// in GetElementValue. An index out of range gives null.
		/// </summary>
		public override String GetElementName(int index)
		{
			switch (index)
			{
			case 0: 
				return "heightLonCarrLeft";
			case 1: 
				return "heightLonCarrRight";
			case 2: 
				return "posLonCarrLeft";
			case 3: 
				return "posLonCarrRight";
			case 4: 
				return "positionOfPillars";
			case 5: 
				return "posCentMass";
			case 6: 
				return "wheelBaseVehicle";
			case 7: 
				return "turningRadius";
			case 8: 
				return "posFrontAx";
			case 9: 
				return "positionOfOccupants";
			case 10: 
				return "vehicleMass";
			case 11: 
				return "requestResponseIndication";
			default: 
				return null;
			}
		}



		/// <summary>
		/// Accepts a JSON object whose members may appear in any order, one member per component.
		/// The whole object is read before the required-member checks run, so a missing member is
		/// reported only after the closing brace.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			Init();

			// One flag per component, indexed like GetElementValue, used only to reject a member
			// name seen twice. For example, a second "vehicleMass" key finds flag 10 already set
			// and throws Asn1SetDuplicateException.
			Boolean[] seqOptionSet = new Boolean[12];

			buffer.ReadCharacter('{');

			// An empty object {} skips the loop and reaches the closing brace. It then fails the
			// first required check, naming heightLonCarrLeft.
			if (buffer.NextCharacterIsNot('}'))
			{
				while (true)
				{
					// Each pass reads one quoted key and its colon, then matches the exact,
					// case-sensitive key text.
					String elemName = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (elemName.Equals("heightLonCarrLeft"))
					{
						if (seqOptionSet[0])
						{
							throw new Asn1SetDuplicateException("heightLonCarrLeft");
						}
						seqOptionSet[0] = true;
						// A fresh component object is created for each member before it decodes
						// itself from the buffer.
						this.heightLonCarrLeft = new HeightLonCarr();
						this.heightLonCarrLeft.Decode(buffer);
					}
					else if (elemName.Equals("heightLonCarrRight"))
					{
						if (seqOptionSet[1])
						{
							throw new Asn1SetDuplicateException("heightLonCarrRight");
						}
						seqOptionSet[1] = true;
						this.heightLonCarrRight = new HeightLonCarr();
						this.heightLonCarrRight.Decode(buffer);
					}
					else if (elemName.Equals("posLonCarrLeft"))
					{
						if (seqOptionSet[2])
						{
							throw new Asn1SetDuplicateException("posLonCarrLeft");
						}
						seqOptionSet[2] = true;
						this.posLonCarrLeft = new PosLonCarr();
						this.posLonCarrLeft.Decode(buffer);
					}
					else if (elemName.Equals("posLonCarrRight"))
					{
						if (seqOptionSet[3])
						{
							throw new Asn1SetDuplicateException("posLonCarrRight");
						}
						seqOptionSet[3] = true;
						this.posLonCarrRight = new PosLonCarr();
						this.posLonCarrRight.Decode(buffer);
					}
					else if (elemName.Equals("positionOfPillars"))
					{
						if (seqOptionSet[4])
						{
							throw new Asn1SetDuplicateException("positionOfPillars");
						}
						seqOptionSet[4] = true;
						this.positionOfPillars = new PositionOfPillars();
						this.positionOfPillars.Decode(buffer);
					}
					else if (elemName.Equals("posCentMass"))
					{
						if (seqOptionSet[5])
						{
							throw new Asn1SetDuplicateException("posCentMass");
						}
						seqOptionSet[5] = true;
						this.posCentMass = new PosCentMass();
						this.posCentMass.Decode(buffer);
					}
					else if (elemName.Equals("wheelBaseVehicle"))
					{
						if (seqOptionSet[6])
						{
							throw new Asn1SetDuplicateException("wheelBaseVehicle");
						}
						seqOptionSet[6] = true;
						this.wheelBaseVehicle = new WheelBaseVehicle();
						this.wheelBaseVehicle.Decode(buffer);
					}
					else if (elemName.Equals("turningRadius"))
					{
						if (seqOptionSet[7])
						{
							throw new Asn1SetDuplicateException("turningRadius");
						}
						seqOptionSet[7] = true;
						this.turningRadius = new TurningRadius();
						this.turningRadius.Decode(buffer);
					}
					else if (elemName.Equals("posFrontAx"))
					{
						if (seqOptionSet[8])
						{
							throw new Asn1SetDuplicateException("posFrontAx");
						}
						seqOptionSet[8] = true;
						this.posFrontAx = new PosFrontAx();
						this.posFrontAx.Decode(buffer);
					}
					else if (elemName.Equals("positionOfOccupants"))
					{
						if (seqOptionSet[9])
						{
							throw new Asn1SetDuplicateException("positionOfOccupants");
						}
						seqOptionSet[9] = true;
						this.positionOfOccupants = new PositionOfOccupants();
						this.positionOfOccupants.Decode(buffer);
					}
					else if (elemName.Equals("vehicleMass"))
					{
						if (seqOptionSet[10])
						{
							throw new Asn1SetDuplicateException("vehicleMass");
						}
						seqOptionSet[10] = true;
						this.vehicleMass = new VehicleMass();
						this.vehicleMass.Decode(buffer);
					}
					else if (elemName.Equals("requestResponseIndication"))
					{
						if (seqOptionSet[11])
						{
							throw new Asn1SetDuplicateException("requestResponseIndication");
						}
						seqOptionSet[11] = true;
						// The enumerated value arrives as a JSON string. ParseJSONValue maps it to
						// an integer, and ValueOf maps that integer to a RequestResponseIndication
						// object.
						this.requestResponseIndication = RequestResponseIndication.ValueOf(RequestResponseIndication.ParseJSONValue(buffer.ReadString()));
					}
					else
					{
						// Unknown keys are not skipped: any name outside the twelve stops the
						// decode.
						throw new Asn1Exception("unexpected elem: " + elemName);
					}
					// A comma means another member follows. Anything else ends the loop, and the
					// closing brace is then required.
					if (buffer.NextCharacterIs(','))
					{
						buffer.ReadCharacter(',');
					}
					else
					{
						break;
					}
				}
			}

			buffer.ReadCharacter('}');

			// All twelve components are required. A key absent from the input leaves its field
			// null from Init and is caught here. The checks run in field order, so only the first
			// missing component is named.
			if (this.heightLonCarrLeft == null)
			{
				throw new Asn1MissingRequiredException("heightLonCarrLeft");
			}
			if (this.heightLonCarrRight == null)
			{
				throw new Asn1MissingRequiredException("heightLonCarrRight");
			}
			if (this.posLonCarrLeft == null)
			{
				throw new Asn1MissingRequiredException("posLonCarrLeft");
			}
			if (this.posLonCarrRight == null)
			{
				throw new Asn1MissingRequiredException("posLonCarrRight");
			}
			if (this.positionOfPillars == null)
			{
				throw new Asn1MissingRequiredException("positionOfPillars");
			}
			if (this.posCentMass == null)
			{
				throw new Asn1MissingRequiredException("posCentMass");
			}
			if (this.wheelBaseVehicle == null)
			{
				throw new Asn1MissingRequiredException("wheelBaseVehicle");
			}
			if (this.turningRadius == null)
			{
				throw new Asn1MissingRequiredException("turningRadius");
			}
			if (this.posFrontAx == null)
			{
				throw new Asn1MissingRequiredException("posFrontAx");
			}
			if (this.positionOfOccupants == null)
			{
				throw new Asn1MissingRequiredException("positionOfOccupants");
			}
			if (this.vehicleMass == null)
			{
				throw new Asn1MissingRequiredException("vehicleMass");
			}
			if (this.requestResponseIndication == null)
			{
				throw new Asn1MissingRequiredException("requestResponseIndication");
			}
		}

		/// <summary>
		/// Writes the members in fixed field order, one per indented line, with a comma before
		/// every member except the first. A null component throws Asn1MissingRequiredException
		/// partway through, after the opening brace and the earlier members are already written to
		/// outstream.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{

			outstream.Write('{');
			// IncrLevel raises the indentation depth for the member lines. DecrLevel near the end
			// restores it before the closing brace, keeping the levels balanced.
			outstream.IncrLevel();
			outstream.Indent();

			if (this.heightLonCarrLeft == null)
			{
				throw new Asn1MissingRequiredException("heightLonCarrLeft");
			}
			outstream.Write('"');
			outstream.Write("heightLonCarrLeft");
			outstream.Write("\":");
			heightLonCarrLeft.Encode(outstream);

			if (this.heightLonCarrRight == null)
			{
				throw new Asn1MissingRequiredException("heightLonCarrRight");
			}
			// The separator is written before this member, not after the previous one, so no comma
			// follows the last member.
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("heightLonCarrRight");
			outstream.Write("\":");
			heightLonCarrRight.Encode(outstream);

			if (this.posLonCarrLeft == null)
			{
				throw new Asn1MissingRequiredException("posLonCarrLeft");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("posLonCarrLeft");
			outstream.Write("\":");
			posLonCarrLeft.Encode(outstream);

			if (this.posLonCarrRight == null)
			{
				throw new Asn1MissingRequiredException("posLonCarrRight");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("posLonCarrRight");
			outstream.Write("\":");
			posLonCarrRight.Encode(outstream);

			if (this.positionOfPillars == null)
			{
				throw new Asn1MissingRequiredException("positionOfPillars");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("positionOfPillars");
			outstream.Write("\":");
			positionOfPillars.Encode(outstream);

			if (this.posCentMass == null)
			{
				throw new Asn1MissingRequiredException("posCentMass");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("posCentMass");
			outstream.Write("\":");
			posCentMass.Encode(outstream);

			if (this.wheelBaseVehicle == null)
			{
				throw new Asn1MissingRequiredException("wheelBaseVehicle");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("wheelBaseVehicle");
			outstream.Write("\":");
			wheelBaseVehicle.Encode(outstream);

			if (this.turningRadius == null)
			{
				throw new Asn1MissingRequiredException("turningRadius");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("turningRadius");
			outstream.Write("\":");
			turningRadius.Encode(outstream);

			if (this.posFrontAx == null)
			{
				throw new Asn1MissingRequiredException("posFrontAx");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("posFrontAx");
			outstream.Write("\":");
			posFrontAx.Encode(outstream);

			if (this.positionOfOccupants == null)
			{
				throw new Asn1MissingRequiredException("positionOfOccupants");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("positionOfOccupants");
			outstream.Write("\":");
			positionOfOccupants.Encode(outstream);

			if (this.vehicleMass == null)
			{
				throw new Asn1MissingRequiredException("vehicleMass");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("vehicleMass");
			outstream.Write("\":");
			vehicleMass.Encode(outstream);

			if (this.requestResponseIndication == null)
			{
				throw new Asn1MissingRequiredException("requestResponseIndication");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('"');
			outstream.Write("requestResponseIndication");
			outstream.Write("\":");
			requestResponseIndication.Encode(outstream);
			outstream.DecrLevel();
			// The closing brace goes on its own line at the restored outer level.
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// Reads the components strictly in field order and reads no presence bits. The bit stream
		/// carries no names, so reordering these blocks would misread every later field.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			Init();


			// Each component decode is bracketed by StartElement and EndElement calls on the
			// context's event dispatcher, passing the component name and -1.
			buffer.Context.EventDispatcher.StartElement("heightLonCarrLeft", -1);
			this.heightLonCarrLeft = new HeightLonCarr();
			this.heightLonCarrLeft.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("heightLonCarrLeft", -1);



			buffer.Context.EventDispatcher.StartElement("heightLonCarrRight", -1);
			this.heightLonCarrRight = new HeightLonCarr();
			this.heightLonCarrRight.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("heightLonCarrRight", -1);



			buffer.Context.EventDispatcher.StartElement("posLonCarrLeft", -1);
			this.posLonCarrLeft = new PosLonCarr();
			this.posLonCarrLeft.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("posLonCarrLeft", -1);



			buffer.Context.EventDispatcher.StartElement("posLonCarrRight", -1);
			this.posLonCarrRight = new PosLonCarr();
			this.posLonCarrRight.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("posLonCarrRight", -1);



			buffer.Context.EventDispatcher.StartElement("positionOfPillars", -1);
			this.positionOfPillars = new PositionOfPillars();
			this.positionOfPillars.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("positionOfPillars", -1);



			buffer.Context.EventDispatcher.StartElement("posCentMass", -1);
			this.posCentMass = new PosCentMass();
			this.posCentMass.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("posCentMass", -1);



			buffer.Context.EventDispatcher.StartElement("wheelBaseVehicle", -1);
			this.wheelBaseVehicle = new WheelBaseVehicle();
			this.wheelBaseVehicle.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("wheelBaseVehicle", -1);



			buffer.Context.EventDispatcher.StartElement("turningRadius", -1);
			this.turningRadius = new TurningRadius();
			this.turningRadius.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("turningRadius", -1);



			buffer.Context.EventDispatcher.StartElement("posFrontAx", -1);
			this.posFrontAx = new PosFrontAx();
			this.posFrontAx.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("posFrontAx", -1);



			buffer.Context.EventDispatcher.StartElement("positionOfOccupants", -1);
			this.positionOfOccupants = new PositionOfOccupants();
			this.positionOfOccupants.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("positionOfOccupants", -1);



			buffer.Context.EventDispatcher.StartElement("vehicleMass", -1);
			this.vehicleMass = new VehicleMass();
			this.vehicleMass.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("vehicleMass", -1);



			buffer.Context.EventDispatcher.StartElement("requestResponseIndication", -1);
			// The enumerated value is decoded as an integer and converted by ValueOf, not by
			// calling Decode on a new object as the other components do.
			int requestResponseIndication_tmp = RequestResponseIndication.DecodeEnumValue(buffer);
			requestResponseIndication = RequestResponseIndication.ValueOf(requestResponseIndication_tmp);
			buffer.Context.EventDispatcher.EndElement("requestResponseIndication", -1);
		}


		/// <summary>
		/// Writes the components in the same fixed order the PER decoder reads them. A null
		/// component throws Asn1MissingRequiredException, but the bits for the components before it
		/// are already in buffer, so a failed call leaves a partly written encoding.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{

			if (heightLonCarrLeft != null)
			{
				buffer.Context.EventDispatcher.StartElement("heightLonCarrLeft", -1);
				this.heightLonCarrLeft.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("heightLonCarrLeft", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("heightLonCarrLeft");
			}


			if (heightLonCarrRight != null)
			{
				buffer.Context.EventDispatcher.StartElement("heightLonCarrRight", -1);
				this.heightLonCarrRight.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("heightLonCarrRight", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("heightLonCarrRight");
			}


			if (posLonCarrLeft != null)
			{
				buffer.Context.EventDispatcher.StartElement("posLonCarrLeft", -1);
				this.posLonCarrLeft.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("posLonCarrLeft", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("posLonCarrLeft");
			}


			if (posLonCarrRight != null)
			{
				buffer.Context.EventDispatcher.StartElement("posLonCarrRight", -1);
				this.posLonCarrRight.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("posLonCarrRight", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("posLonCarrRight");
			}


			if (positionOfPillars != null)
			{
				buffer.Context.EventDispatcher.StartElement("positionOfPillars", -1);
				this.positionOfPillars.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("positionOfPillars", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("positionOfPillars");
			}


			if (posCentMass != null)
			{
				buffer.Context.EventDispatcher.StartElement("posCentMass", -1);
				this.posCentMass.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("posCentMass", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("posCentMass");
			}


			if (wheelBaseVehicle != null)
			{
				buffer.Context.EventDispatcher.StartElement("wheelBaseVehicle", -1);
				this.wheelBaseVehicle.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("wheelBaseVehicle", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("wheelBaseVehicle");
			}


			if (turningRadius != null)
			{
				buffer.Context.EventDispatcher.StartElement("turningRadius", -1);
				this.turningRadius.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("turningRadius", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("turningRadius");
			}


			if (posFrontAx != null)
			{
				buffer.Context.EventDispatcher.StartElement("posFrontAx", -1);
				this.posFrontAx.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("posFrontAx", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("posFrontAx");
			}


			if (positionOfOccupants != null)
			{
				buffer.Context.EventDispatcher.StartElement("positionOfOccupants", -1);
				this.positionOfOccupants.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("positionOfOccupants", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("positionOfOccupants");
			}


			if (vehicleMass != null)
			{
				buffer.Context.EventDispatcher.StartElement("vehicleMass", -1);
				this.vehicleMass.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("vehicleMass", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("vehicleMass");
			}


			if (requestResponseIndication != null)
			{
				buffer.Context.EventDispatcher.StartElement("requestResponseIndication", -1);
				this.requestResponseIndication.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("requestResponseIndication", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("requestResponseIndication");
			}
		}


		/// <summary>
		/// Entry point for a whole XML document. IsStartElement first skips whitespace and
		/// declarations through MoveToContent, then requires a start tag. That tag is taken as the
		/// container's own element and read by Decode in its wrapped form.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}

		/// <summary>
		/// Reads the components in fixed order. With asGroup false, the reader starts on the
		/// container's start tag and this method consumes everything through its end tag. With
		/// asGroup true, the reader is already on the first component, and nothing outside the
		/// components is read.
		/// </summary>
		public void Decode(XmlReader reader, Boolean asGroup)
		{
			Init();

			// A self-closing container element has no children, so it falls to the else branch and
			// is reported as missing its first component.
			if (asGroup || !reader.IsEmptyElement)
			{
				String elemName = null;
				if (!asGroup)
				{
					// Steps past the container start tag. MoveToContent skips whitespace, comments
					// and processing instructions, so the next node must be a child start tag or
					// the container end tag.
					reader.Read();
					reader.MoveToContent();
					if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
					{
						throw new System.Xml.XmlException("tag expected");
					}
				}
				// This pattern repeats for each component. An element must be present and carry
				// exactly this local name. An end tag in its place means the component is missing.
				// After the child decodes itself, the reader must be on the next tag.
				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("heightLonCarrLeft"))
					{
						this.heightLonCarrLeft = new HeightLonCarr();
						this.heightLonCarrLeft.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						// A valid component name in the wrong position is still reported as
						// unexpected, because this form enforces order, unlike the JSON decoder.
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("heightLonCarrLeft");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("heightLonCarrRight"))
					{
						this.heightLonCarrRight = new HeightLonCarr();
						this.heightLonCarrRight.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("heightLonCarrRight");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("posLonCarrLeft"))
					{
						this.posLonCarrLeft = new PosLonCarr();
						this.posLonCarrLeft.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("posLonCarrLeft");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("posLonCarrRight"))
					{
						this.posLonCarrRight = new PosLonCarr();
						this.posLonCarrRight.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("posLonCarrRight");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("positionOfPillars"))
					{
						this.positionOfPillars = new PositionOfPillars();
						this.positionOfPillars.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("positionOfPillars");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("posCentMass"))
					{
						this.posCentMass = new PosCentMass();
						this.posCentMass.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("posCentMass");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("wheelBaseVehicle"))
					{
						this.wheelBaseVehicle = new WheelBaseVehicle();
						this.wheelBaseVehicle.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("wheelBaseVehicle");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("turningRadius"))
					{
						this.turningRadius = new TurningRadius();
						this.turningRadius.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("turningRadius");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("posFrontAx"))
					{
						this.posFrontAx = new PosFrontAx();
						this.posFrontAx.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("posFrontAx");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("positionOfOccupants"))
					{
						this.positionOfOccupants = new PositionOfOccupants();
						this.positionOfOccupants.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("positionOfOccupants");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("vehicleMass"))
					{
						this.vehicleMass = new VehicleMass();
						this.vehicleMass.Decode(reader, false);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					throw new Asn1MissingRequiredException("vehicleMass");
				}

				if (reader.NodeType == XmlNodeType.Element)
				{
					elemName = reader.LocalName;
					if (elemName.Equals("requestResponseIndication"))
					{
						// The enumerated value is written as an empty child element named after
						// the value, for example
						// <requestResponseIndication><v/></requestResponseIndication>. An empty
						// outer element therefore holds no value.
						if (reader.IsEmptyElement)
						{
							throw new Asn1Exception("unexpected empty element");
						}
						reader.Read();
						reader.MoveToContent();
						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}

						if (reader.NodeType != XmlNodeType.Element)
						{
							throw new Asn1Exception("empty element content");
						}
						// The inner element's local name is the value text, passed to ParseValue
						// once the rest of the structure is confirmed.
						String str = reader.LocalName;


						// Accepts both <v/> and <v></v>. Text or a child element inside the value
						// element is rejected.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							reader.MoveToContent();
							if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
							{
								throw new System.Xml.XmlException("tag expected");
							}
							if (reader.NodeType != XmlNodeType.EndElement)
							{
								throw new Asn1Exception("non-empty element content");
							}
						}

						// Moves past the value element. The next tag must close
						// requestResponseIndication, so a second value element is rejected.
						reader.Read();
						reader.MoveToContent();
						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}

						if (reader.NodeType != XmlNodeType.EndElement)
						{
							throw new Asn1Exception("end of element content expected");
						}
						// Consumes the closing requestResponseIndication tag before parsing,
						// leaving the reader on whatever follows it.
						reader.Read();
						int requestResponseIndication_tmp = RequestResponseIndication.ParseValue(str);
						this.requestResponseIndication = RequestResponseIndication.ValueOf(requestResponseIndication_tmp);
						reader.MoveToContent();

						if ((reader.NodeType != XmlNodeType.Element) && (reader.NodeType != XmlNodeType.EndElement))
						{
							throw new System.Xml.XmlException("tag expected");
						}
					}
					else
					{
						throw new Asn1XmlUnexpElemExc(elemName);
					}
				}
				else
				{
					// Reached when the container end tag appears where the last component should
					// be, for example when the input holds only the first eleven components.
					throw new Asn1MissingRequiredException("requestResponseIndication");
				}


				// In the wrapped form, another element after the twelfth component is an error.
				// Otherwise the reader is on the container end tag, and this Read consumes it.
				if (!asGroup)
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}

					reader.Read();

				}
			}
			else
			{
				throw new Asn1MissingRequiredException("heightLonCarrLeft");
			}
		}


		/// <summary>
		/// Writes an element named elemName, or the type name when elemName is null, containing one
		/// child per component in the order the XML decoder requires. Each child is named after its
		/// field.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if (elemName == null)
			{
				elemName = "ImpactReductionContainer";
			}
			buffer.EncodeStartElement(elemName);
			// Raises the nesting level for the children. DecrLevel must run before
			// EncodeEndElement so the levels stay balanced for the caller.
			buffer.IncrLevel();

			buffer.Context.EventDispatcher.StartElement("heightLonCarrLeft", -1);
			this.heightLonCarrLeft.Encode(buffer, "heightLonCarrLeft");
			buffer.Context.EventDispatcher.EndElement("heightLonCarrLeft", -1);


			buffer.Context.EventDispatcher.StartElement("heightLonCarrRight", -1);
			this.heightLonCarrRight.Encode(buffer, "heightLonCarrRight");
			buffer.Context.EventDispatcher.EndElement("heightLonCarrRight", -1);


			buffer.Context.EventDispatcher.StartElement("posLonCarrLeft", -1);
			this.posLonCarrLeft.Encode(buffer, "posLonCarrLeft");
			buffer.Context.EventDispatcher.EndElement("posLonCarrLeft", -1);


			buffer.Context.EventDispatcher.StartElement("posLonCarrRight", -1);
			this.posLonCarrRight.Encode(buffer, "posLonCarrRight");
			buffer.Context.EventDispatcher.EndElement("posLonCarrRight", -1);


			buffer.Context.EventDispatcher.StartElement("positionOfPillars", -1);
			this.positionOfPillars.Encode(buffer, "positionOfPillars");
			buffer.Context.EventDispatcher.EndElement("positionOfPillars", -1);


			buffer.Context.EventDispatcher.StartElement("posCentMass", -1);
			this.posCentMass.Encode(buffer, "posCentMass");
			buffer.Context.EventDispatcher.EndElement("posCentMass", -1);


			buffer.Context.EventDispatcher.StartElement("wheelBaseVehicle", -1);
			this.wheelBaseVehicle.Encode(buffer, "wheelBaseVehicle");
			buffer.Context.EventDispatcher.EndElement("wheelBaseVehicle", -1);


			buffer.Context.EventDispatcher.StartElement("turningRadius", -1);
			this.turningRadius.Encode(buffer, "turningRadius");
			buffer.Context.EventDispatcher.EndElement("turningRadius", -1);


			buffer.Context.EventDispatcher.StartElement("posFrontAx", -1);
			this.posFrontAx.Encode(buffer, "posFrontAx");
			buffer.Context.EventDispatcher.EndElement("posFrontAx", -1);


			buffer.Context.EventDispatcher.StartElement("positionOfOccupants", -1);
			this.positionOfOccupants.Encode(buffer, "positionOfOccupants");
			buffer.Context.EventDispatcher.EndElement("positionOfOccupants", -1);


			buffer.Context.EventDispatcher.StartElement("vehicleMass", -1);
			this.vehicleMass.Encode(buffer, "vehicleMass");
			buffer.Context.EventDispatcher.EndElement("vehicleMass", -1);


			// The XML decoder parses this component inline, but here the object's own Encode
			// writes it, with the field name as the tag.
			buffer.Context.EventDispatcher.StartElement("requestResponseIndication", -1);
			this.requestResponseIndication.Encode(buffer, "requestResponseIndication");
			buffer.Context.EventDispatcher.EndElement("requestResponseIndication", -1);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Writes a readable tree: the name and an opening brace at _level, each set component at
		/// _level + 1 under its field name, and a closing brace back at _level. Null components are
		/// skipped, so this works on a partly filled instance. For example, after the default
		/// constructor it prints only the name line and the closing brace line.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int _level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (this.heightLonCarrLeft != null)
			{
				heightLonCarrLeft.Print(_out, "heightLonCarrLeft", _level + 1);
			}
			if (this.heightLonCarrRight != null)
			{
				heightLonCarrRight.Print(_out, "heightLonCarrRight", _level + 1);
			}
			if (this.posLonCarrLeft != null)
			{
				posLonCarrLeft.Print(_out, "posLonCarrLeft", _level + 1);
			}
			if (this.posLonCarrRight != null)
			{
				posLonCarrRight.Print(_out, "posLonCarrRight", _level + 1);
			}
			if (this.positionOfPillars != null)
			{
				positionOfPillars.Print(_out, "positionOfPillars", _level + 1);
			}
			if (this.posCentMass != null)
			{
				posCentMass.Print(_out, "posCentMass", _level + 1);
			}
			if (this.wheelBaseVehicle != null)
			{
				wheelBaseVehicle.Print(_out, "wheelBaseVehicle", _level + 1);
			}
			if (this.turningRadius != null)
			{
				turningRadius.Print(_out, "turningRadius", _level + 1);
			}
			if (this.posFrontAx != null)
			{
				this.posFrontAx.Print(_out, "posFrontAx", _level + 1);
			}
			if (this.positionOfOccupants != null)
			{
				this.positionOfOccupants.Print(_out, "positionOfOccupants", _level + 1);
			}
			if (this.vehicleMass != null)
			{
				this.vehicleMass.Print(_out, "vehicleMass", _level + 1);
			}
			if (this.requestResponseIndication != null)
			{
				this.requestResponseIndication.Print(_out, "requestResponseIndication", _level + 1);
			}
			Indent(_out, _level);
			_out.WriteLine("}");
		}


	}
}
