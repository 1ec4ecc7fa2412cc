/*
 * Holds a set of optional node attributes: lists for local node, disabled, enabled and lane data
 * attributes, two Offset_B10 deltas, a regional part and unknown extension content. It converts
 * that set to and from BER, PER, JSON and XML, and also compares, hashes and prints it. Null means
 * a member is absent. Each codec writes or reads only the non-null members, in the fixed order
 * localNode, disabled, enabled, data, dWidth, dElevation, regional, then extensions. Each Decode
 * starts with Init, so a reused instance never keeps members from an earlier decode. Content that
 * no known member matches is kept in extElem1 and written back out on encode.
 */
namespace braroro.elvovia.its.etsi.ts {
	using System;
	using System.Xml;
	using System.IO;
	using Com.Garlabex.Asn1.Runtime;

	public class NodeAttributeSetXY
		: Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Encoded in BER as context tag [0], constructed; null means absent in every format.
		/// </summary>
		public NodeAttributeXYList localNode;

		public SegmentAttributeXYList disabled;

		public SegmentAttributeXYList enabled;

		public LaneDataAttributeList data;

		/// <summary>
		/// Encoded in BER as context tag [4], primitive, so its BER decode has no end-of-contents
		/// step.
		/// </summary>
		public Offset_B10 dWidth;

		public Offset_B10 dElevation;

		public NodeAttributeSetXY_regional regional;

		/// <summary>
		/// Extension content beyond the seven known members. Decoders fill it only when they meet
		/// unknown content, and PER encode treats an empty instance as absent.
		/// </summary>
		public Asn1OpenExt extElem1;

		/// <summary>
		/// Name used for this type; the XER encoder falls back to the same text when no element
		/// name is given.
		/// </summary>
		public string AsnTypeName {
			get {
				return "NodeAttributeSetXY";
			}
		}

		/// <summary>
		/// Runs once, before the type is first used, and passes two values from _DSRCValues to the
		/// base-class setup methods.
		/// </summary>
		static NodeAttributeSetXY()
		{
			_SetKey2(_DSRCValues._rtkey);
			_SetLicLocation(_DSRCValues._licLocation);
		}


		/// <summary>
		/// Every member, the extension included, starts as null, so an instance built this way
		/// encodes as an empty set.
		/// </summary>
		public NodeAttributeSetXY() {
			Init();
		}

		/// <summary>
		/// Stores the given references as they are; extElem1 is not a parameter and stays at its
		/// default of null.
		/// </summary>
		public NodeAttributeSetXY(NodeAttributeXYList localNode_, SegmentAttributeXYList disabled_, SegmentAttributeXYList enabled_, LaneDataAttributeList data_, Offset_B10 dWidth_, Offset_B10 dElevation_, NodeAttributeSetXY_regional regional_) {
			localNode = localNode_;
			disabled = disabled_;
			enabled = enabled_;
			data = data_;
			dWidth = dWidth_;
			dElevation = dElevation_;
			regional = regional_;
		}

		/// <summary>
		/// Same as the other constructor, except that each long is wrapped in a new Offset_B10.
		/// </summary>
		public NodeAttributeSetXY(NodeAttributeXYList localNode_, SegmentAttributeXYList disabled_, SegmentAttributeXYList enabled_, LaneDataAttributeList data_, long dWidth_, long dElevation_, NodeAttributeSetXY_regional regional_) {
			localNode = localNode_;
			disabled = disabled_;
			enabled = enabled_;
			data = data_;
			dWidth = new Offset_B10(dWidth_);
			dElevation = new Offset_B10(dElevation_);
			regional = regional_;
		}

		public void Init()
		{
			localNode = null;

			disabled = null;

			enabled = null;

			data = null;

			dWidth = null;

			dElevation = null;

			regional = null;

			extElem1 = null;

		}

		/// <summary>
		/// Equal means the same type and, member by member, both null or both non-null and equal by
		/// the member's own Equals. A reference match returns true at once, and null or any other
		/// type returns false.
		/// </summary>
		public override bool Equals(object obj)
		{
			NodeAttributeSetXY other;

			if (this == obj)
				return true;

			if (!(obj is NodeAttributeSetXY))
				return false;

			other = (NodeAttributeSetXY)obj;

			if (localNode == null)
			{
				if (other.localNode != null)
					return (false);
			}
			else if (!((Asn1Type)localNode).Equals((Asn1Type)other.localNode)) 
				return false;

			if (disabled == null)
			{
				if (other.disabled != null)
					return (false);
			}
			else if (!((Asn1Type)disabled).Equals((Asn1Type)other.disabled)) 
				return false;

			if (enabled == null)
			{
				if (other.enabled != null)
					return (false);
			}
			else if (!((Asn1Type)enabled).Equals((Asn1Type)other.enabled)) 
				return false;

			if (data == null)
			{
				if (other.data != null)
					return (false);
			}
			else if (!((Asn1Type)data).Equals((Asn1Type)other.data)) 
				return false;

			if (dWidth == null)
			{
				if (other.dWidth != null)
					return (false);
			}
			else if (!((Asn1Type)dWidth).Equals((Asn1Type)other.dWidth)) 
				return false;

			if (dElevation == null)
			{
				if (other.dElevation != null)
					return (false);
			}
			else if (!((Asn1Type)dElevation).Equals((Asn1Type)other.dElevation)) 
				return false;

			if (regional == null)
			{
				if (other.regional != null)
					return (false);
			}
			else if (!((Asn1Type)regional).Equals((Asn1Type)other.regional)) 
				return false;

			if (extElem1 == null)
			{
				if (other.extElem1 != null)
					return (false);
			}
			else if (!((Asn1Type)extElem1).Equals((Asn1Type)other.extElem1)) 
				return false;

			return true;
		}

		/// <summary>
		/// Folds the hash of each non-null member into a running value that starts at 1, using 31
		/// as the multiplier. With only dWidth set and a hash of h, the result is 31 + h. Null
		/// members are skipped.
		/// </summary>
		public override int GetHashCode()
		{
			int result;

			result = 1;
			if (localNode != null)
				result = 31 * result + ((Object)localNode).GetHashCode();

			if (disabled != null)
				result = 31 * result + ((Object)disabled).GetHashCode();

			if (enabled != null)
				result = 31 * result + ((Object)enabled).GetHashCode();

			if (data != null)
				result = 31 * result + ((Object)data).GetHashCode();

			if (dWidth != null)
				result = 31 * result + ((Object)dWidth).GetHashCode();

			if (dElevation != null)
				result = 31 * result + ((Object)dElevation).GetHashCode();

			if (regional != null)
				result = 31 * result + ((Object)regional).GetHashCode();

			if (extElem1 != null)
				result = 31 * result + ((Object)extElem1).GetHashCode();
			return result;
		}

		/// <summary>
		/// Eight slots: the seven named members plus the extension slot at index 7, matching
		/// GetElementValue and GetElementName.
		/// </summary>
		public override int GetElementCount() {
			 return 8;
		}

		/// <summary>
		/// Indexes follow declaration order; any index outside 0 to 7 yields null instead of
		/// throwing.
		/// </summary>
		public override Object GetElementValue(int index) {
			switch (index) {
			case (0) :
					return localNode;
			case (1) :
					return disabled;
			case (2) :
					return enabled;
			case (3) :
					return data;
			case (4) :
					return dWidth;
			case (5) :
					return dElevation;
			case (6) :
					return regional;
			case (7) :
					return extElem1;
			default:
					return null;
			}
		}

		/// <summary>
		/// Index 7, the extension slot, has no name and returns null, the same as an out-of-range
		/// index.
		/// </summary>
		public override string GetElementName(int index) {
			switch (index) {
			case (0) :
					return "localNode";
			case (1) :
					return "disabled";
			case (2) :
					return "enabled";
			case (3) :
					return "data";
			case (4) :
					return "dWidth";
			case (5) :
					return "dElevation";
			case (6) :
					return "regional";
			case (7) :
					return null;
			default:
					return null;
			}
		}

		/// <summary>
		/// With explicitTagging, the SEQUENCE tag is matched and its length read here; otherwise
		/// the caller passes the length already read. The decode context bounds the content, so
		/// members are matched by context tag number 0 to 6 and any missing one stays null.
		/// </summary>
		public override void Decode(Asn1BerDecodeBuffer buffer, bool
explicitTagging, int implicitLength)
		{
			int implLen;
			IntHolder lenHolder = new IntHolder();
			Asn1BerDecodeContext context;

			implLen = explicitTagging ? MatchTag(buffer,
Asn1Tag.SEQUENCE) : implicitLength;
			Init();

			context = new Asn1BerDecodeContext(buffer, implLen);
			// For each constructed member, the bytes consumed must equal the stated length, or
			// Asn1InvalidLengthException is thrown. The -9999 length value is the one case where
			// no count is checked and an end-of-contents tag is consumed instead.
			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 0, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("localNode", -1);
				localNode = new NodeAttributeXYList();
				localNode.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("localNode", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
				if (lenHolder.mValue ==
-9999)
					MatchTag(buffer, Asn1Tag.EOC);

	 		}

			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 1, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("disabled", -1);
				disabled = new SegmentAttributeXYList();
				disabled.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("disabled", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
				if (lenHolder.mValue ==
-9999)
					MatchTag(buffer, Asn1Tag.EOC);

	 		}

			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 2, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("enabled", -1);
				enabled = new SegmentAttributeXYList();
				enabled.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("enabled", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
				if (lenHolder.mValue ==
-9999)
					MatchTag(buffer, Asn1Tag.EOC);

	 		}

			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 3, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("data", -1);
				data = new LaneDataAttributeList();
				data.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("data", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
				if (lenHolder.mValue ==
-9999)
					MatchTag(buffer, Asn1Tag.EOC);

	 		}

			// Primitive members carry a definite length here, so only the byte-count check
			// follows, with no end-of-contents match.
			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 4, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("dWidth", -1);
				dWidth = new Offset_B10();
				dWidth.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("dWidth", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
	 		}

			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.PRIM, 5, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("dElevation", -1);
				dElevation = new Offset_B10();
				dElevation.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("dElevation", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
	 		}

			if (context.MatchElemTag(Asn1Tag.CTXT, Asn1Tag.CONS, 6, lenHolder, true)) {
				int startCount = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new NodeAttributeSetXY_regional();
				regional.Decode(buffer, false, lenHolder.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
				if (buffer.ByteCount - startCount != lenHolder.mValue &&
(lenHolder.mValue != -9999))
					throw (new Asn1InvalidLengthException());
				if (lenHolder.mValue ==
-9999)
					MatchTag(buffer, Asn1Tag.EOC);

	 		}

			// Bytes left in the context after regional are treated as unknown extensions and read
			// one component at a time until the context runs out.
			if (!context.Expired()) {
				extElem1 = new Asn1OpenExt();
				while (!context.Expired())
					extElem1.DecodeEventComponent(buffer);
			}
			else
				extElem1 = null;

			// An explicitly tagged sequence read with the -9999 length closes with its own
			// end-of-contents tag, which must be consumed after the content.
			if (explicitTagging && (implLen == -9999))
				MatchTag(buffer, Asn1Tag.EOC);

		}

		/// <summary>
		/// Walks the members from last to first, writing each tag and length after its content,
		/// once that content's size is known. The reverse walk suits a buffer that fills from its
		/// end, and the return value is the total bytes written.
		/// </summary>
		public override int Encode(Asn1BerEncodeBuffer buffer, bool
explicitTagging)
		{
			int size = 0, len;

			// Extension content is written first, so it lands last in field order, with no context
			// tag added here.
			if (extElem1 != null) {
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				len = extElem1.Encode(buffer, false);
				size += len;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}

			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				len = regional.Encode(buffer, false);
				// Adds the [6] constructed header around the len content bytes, and counts both
				// the header and the content in size.
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 6, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			if (dElevation != null) {
				buffer.Context.EventDispatcher.StartElement("dElevation", -1);
				len = dElevation.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 5, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("dElevation", -1);
			}

			if (dWidth != null) {
				buffer.Context.EventDispatcher.StartElement("dWidth", -1);
				len = dWidth.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.PRIM, 4, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("dWidth", -1);
			}

			if (data != null) {
				buffer.Context.EventDispatcher.StartElement("data", -1);
				len = data.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 3, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("data", -1);
			}

			if (enabled != null) {
				buffer.Context.EventDispatcher.StartElement("enabled", -1);
				len = enabled.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 2, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("enabled", -1);
			}

			if (disabled != null) {
				buffer.Context.EventDispatcher.StartElement("disabled", -1);
				len = disabled.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 1, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("disabled", -1);
			}

			if (localNode != null) {
				buffer.Context.EventDispatcher.StartElement("localNode", -1);
				len = localNode.Encode(buffer, false);
				size += buffer.EncodeTagAndLength(Asn1Tag.CTXT, Asn1Tag.CONS, 0, len);
				size += len;
				buffer.Context.EventDispatcher.EndElement("localNode", -1);
			}

 			// The SEQUENCE header covers everything accumulated so far, so it must come after
 			// every member.
 			if (explicitTagging)
				size += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, size);

			return (size);

		}

		/// <summary>
		/// Reads a JSON object whose keys may come in any order; foundField tracks which of the
		/// seven known keys have been seen.
		/// </summary>
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			String field;
			bool[] foundField = new bool[7];

			Init();

			buffer.ReadCharacter('{');

			if (buffer.NextCharacterIsNot('}')) {
				for (;;) {
					field = buffer.ReadString();
					buffer.ReadCharacter(':');

					if (field.Equals("localNode")) {
						// A repeated known key throws instead of silently replacing the first
						// value.
						if (foundField[0])
							throw new Asn1SetDuplicateException("localNode");
						foundField[0] = true;

						// A JSON null leaves the member null but still marks the key as seen, so a
						// later repeat of the same key still throws.
						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							localNode = new NodeAttributeXYList();
							localNode.Decode(buffer);
						}
					}
					else if (field.Equals("disabled")) {
						if (foundField[1])
							throw new Asn1SetDuplicateException("disabled");
						foundField[1] = true;

						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							disabled = new SegmentAttributeXYList();
							disabled.Decode(buffer);
						}
					}
					else if (field.Equals("enabled")) {
						if (foundField[2])
							throw new Asn1SetDuplicateException("enabled");
						foundField[2] = true;

						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							enabled = new SegmentAttributeXYList();
							enabled.Decode(buffer);
						}
					}
					else if (field.Equals("data")) {
						if (foundField[3])
							throw new Asn1SetDuplicateException("data");
						foundField[3] = true;

						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							data = new LaneDataAttributeList();
							data.Decode(buffer);
						}
					}
					else if (field.Equals("dWidth")) {
						if (foundField[4])
							throw new Asn1SetDuplicateException("dWidth");
						foundField[4] = true;

						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							dWidth = new Offset_B10();
							dWidth.Decode(buffer);
						}
					}
					else if (field.Equals("dElevation")) {
						if (foundField[5])
							throw new Asn1SetDuplicateException("dElevation");
						foundField[5] = true;

						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							dElevation = new Offset_B10();
							dElevation.Decode(buffer);
						}
					}
					else if (field.Equals("regional")) {
						if (foundField[6])
							throw new Asn1SetDuplicateException("regional");
						foundField[6] = true;

						if (buffer.NextCharacterIs('n')) {
							buffer.ReadNull();
						}
						else {
							regional = new NodeAttributeSetXY_regional();
							regional.Decode(buffer);
						}
					}
					else {
						// Any other key is kept as a named extension, created on first need, so
						// later unknown keys add to the same container.
						if (extElem1 == null)
							extElem1 = new Asn1OpenExt();
						extElem1.DecodeExtension(buffer, field);
					}

					// Members continue only after a comma; anything else must be the closing brace
					// read below.
					if(!buffer.NextCharacterIs(','))
						break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
		}

		/// <summary>
		/// The comma flag puts separators only between members actually written. With only dWidth
		/// and regional set, the output is an object with those two keys, separated by a single
		/// comma.
		/// </summary>
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			bool comma = false;

			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();

			if (localNode != null) {
				outstream.Write('"');
				outstream.Write("localNode");
				outstream.Write("\":");
				localNode.Encode(outstream);
				comma = true;
			}

			if (disabled != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				outstream.Write('"');
				outstream.Write("disabled");
				outstream.Write("\":");
				disabled.Encode(outstream);
				comma = true;
			}

			if (enabled != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				outstream.Write('"');
				outstream.Write("enabled");
				outstream.Write("\":");
				enabled.Encode(outstream);
				comma = true;
			}

			if (data != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				outstream.Write('"');
				outstream.Write("data");
				outstream.Write("\":");
				data.Encode(outstream);
				comma = true;
			}

			if (dWidth != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				outstream.Write('"');
				outstream.Write("dWidth");
				outstream.Write("\":");
				dWidth.Encode(outstream);
				comma = true;
			}

			if (dElevation != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				outstream.Write('"');
				outstream.Write("dElevation");
				outstream.Write("\":");
				dElevation.Encode(outstream);
				comma = true;
			}

			if (regional != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				outstream.Write('"');
				outstream.Write("regional");
				outstream.Write("\":");
				regional.Encode(outstream);
				comma = true;
			}

			if (extElem1 != null) {
				if(comma) {
					outstream.Write(',');
					outstream.Indent();
				}

				// No key is written here; the extension object emits its own named entries.
				extElem1.Encode(outstream, false);
				comma = true;
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		/// <summary>
		/// The preamble is one extension bit and then one presence bit for each of the seven
		/// members, in declaration order. Members follow only where their bit is set.
		/// </summary>
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			bool extBit, localNodePresent, disabledPresent, enabledPresent,
dataPresent, dWidthPresent, dElevationPresent, regionalPresent;

			Init();

			// With localNode and dWidth present and no extensions, the eight preamble bits read
			// 0,1,0,0,0,1,0,0.
			extBit = buffer.DecodeBit("extbit");
			localNodePresent = buffer.DecodeBit("localNodePresent");
			disabledPresent = buffer.DecodeBit("disabledPresent");
			enabledPresent = buffer.DecodeBit("enabledPresent");
			dataPresent = buffer.DecodeBit("dataPresent");
			dWidthPresent = buffer.DecodeBit("dWidthPresent");
			dElevationPresent = buffer.DecodeBit("dElevationPresent");
			regionalPresent = buffer.DecodeBit("regionalPresent");
			if (localNodePresent) {
				buffer.Context.EventDispatcher.StartElement("localNode", -1);
				localNode = new NodeAttributeXYList();
				localNode.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("localNode", -1);
			}
			else
				localNode = null;

			if (disabledPresent) {
				buffer.Context.EventDispatcher.StartElement("disabled", -1);
				disabled = new SegmentAttributeXYList();
				disabled.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("disabled", -1);
			}
			else
				disabled = null;

			if (enabledPresent) {
				buffer.Context.EventDispatcher.StartElement("enabled", -1);
				enabled = new SegmentAttributeXYList();
				enabled.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("enabled", -1);
			}
			else
				enabled = null;

			if (dataPresent) {
				buffer.Context.EventDispatcher.StartElement("data", -1);
				data = new LaneDataAttributeList();
				data.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("data", -1);
			}
			else
				data = null;

			if (dWidthPresent) {
				buffer.Context.EventDispatcher.StartElement("dWidth", -1);
				dWidth = new Offset_B10();
				dWidth.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("dWidth", -1);
			}
			else
				dWidth = null;

			if (dElevationPresent) {
				buffer.Context.EventDispatcher.StartElement("dElevation", -1);
				dElevation = new Offset_B10();
				dElevation.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("dElevation", -1);
			}
			else
				dElevation = null;

			if (regionalPresent) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new NodeAttributeSetXY_regional();
				regional.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			else
				regional = null;

			// An extension block holds a small length n, then n presence bits, then an open type
			// for each set bit. For bits 1,0,1, slots 0 and 2 are decoded and slot 1 is stored as
			// null, so slot numbers stay aligned with the bit positions.
			if (extBit) {
				int len;
				int idx;
				bool[] bitArr;

				len = (int)buffer.DecodeSmallLength();
				idx = 0;
				bitArr = new bool[len];
				while (idx < len) {
					bitArr[idx++] = buffer.DecodeBit("unknown");
				}
				idx = 0;
				if(idx < len) {
					int extensionNumber = 0;

					extElem1 = new Asn1OpenExt();
					for(;idx < len; idx++) {
						if(bitArr[idx]) {
							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType(buffer, true, extensionNumber++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else {
							extElem1.SetOpenType(null, extensionNumber++);
						}
					}
				}
				// The extension block ends on a byte boundary, so alignment follows it whether or
				// not any slot was decoded.
				buffer.ByteAlign();
			}
		}

		/// <summary>
		/// The extension bit is set only when extElem1 holds at least one value, so an empty
		/// extension container is not written.
		/// </summary>
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			int extLen = 0;
			bool extBit = (extElem1 != null) && (extElem1.mValue.Count != 0);

			buffer.EncodeBit(extBit, "extbit");
			// These presence bits must stay in the same order the PER decoder reads them, or every
			// later member would be misread.
			buffer.EncodeBit(localNode != null, null);
			buffer.EncodeBit(disabled != null, null);
			buffer.EncodeBit(enabled != null, null);
			buffer.EncodeBit(data != null, null);
			buffer.EncodeBit(dWidth != null, null);
			buffer.EncodeBit(dElevation != null, null);
			buffer.EncodeBit(regional != null, null);
			if (localNode != null) {
				buffer.Context.EventDispatcher.StartElement("localNode", -1);
				localNode.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("localNode", -1);
			}
			if (disabled != null) {
				buffer.Context.EventDispatcher.StartElement("disabled", -1);
				disabled.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("disabled", -1);
			}
			if (enabled != null) {
				buffer.Context.EventDispatcher.StartElement("enabled", -1);
				enabled.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("enabled", -1);
			}
			if (data != null) {
				buffer.Context.EventDispatcher.StartElement("data", -1);
				data.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("data", -1);
			}
			if (dWidth != null) {
				buffer.Context.EventDispatcher.StartElement("dWidth", -1);
				dWidth.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("dWidth", -1);
			}
			if (dElevation != null) {
				buffer.Context.EventDispatcher.StartElement("dElevation", -1);
				dElevation.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("dElevation", -1);
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			// Writes the slot count, then one presence bit per slot via EncodeExtBits, then the
			// slot contents, mirroring the block layout the decoder expects.
			if (extBit) {
				if (extElem1 != null) 
					extLen += extElem1.mValue.Count;

				buffer.EncodeSmallLength((int)extLen);
				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.EncodeExtBits(buffer);
				}
				if (extElem1 != null && extElem1.mValue.Count > 0) {
					extElem1.Encode(buffer);
				}
			}
		}

		/// <summary>
		/// Reads the first node, which must be a start element, then decodes it as a wrapped
		/// element rather than as a group.
		/// </summary>
		public void DecodeDocument(XmlReader reader)
		{
			reader.Read();
			if (reader.IsStartElement() == false)
				throw (new Asn1Exception("start tag expected"));

			Decode(reader, false);
		}

		/// <summary>
		/// With asGroup, the reader is already at the first child and no wrapper element is
		/// consumed. Otherwise the wrapper's start tag is stepped past here, and its end tag is
		/// read at the end.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			string tag;
			Asn1OpenType openType;
			int extCount;

			Init();

			// An empty wrapper element means every member is absent; it is read past with all
			// members left null by Init.
			if(asGroup || !reader.IsEmptyElement) {
				tag = null;
				if(!asGroup) {
					reader.Read();
					reader.MoveToContent();
					if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				// The single-pass loop lets a break jump straight to extension handling as soon as
				// the reader reaches an end element. Known elements must appear in declaration
				// order: a dWidth followed by localNode leaves localNode unmatched, and it is
				// captured below as an extension.
				do {
					if(reader.NodeType != XmlNodeType.Element)
						break;
					tag = reader.LocalName;

					if(tag.Equals("localNode")) {
						localNode = new NodeAttributeXYList();
						localNode.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if(reader.NodeType != XmlNodeType.Element)
							break;
						tag = reader.LocalName;
					}

					if(tag.Equals("disabled")) {
						disabled = new SegmentAttributeXYList();
						disabled.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if(reader.NodeType != XmlNodeType.Element)
							break;
						tag = reader.LocalName;
					}

					if(tag.Equals("enabled")) {
						enabled = new SegmentAttributeXYList();
						enabled.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if(reader.NodeType != XmlNodeType.Element)
							break;
						tag = reader.LocalName;
					}

					if(tag.Equals("data")) {
						data = new LaneDataAttributeList();
						data.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if(reader.NodeType != XmlNodeType.Element)
							break;
						tag = reader.LocalName;
					}

					if(tag.Equals("dWidth")) {
						dWidth = new Offset_B10();
						dWidth.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if(reader.NodeType != XmlNodeType.Element)
							break;
						tag = reader.LocalName;
					}

					if(tag.Equals("dElevation")) {
						dElevation = new Offset_B10();
						dElevation.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
						if(reader.NodeType != XmlNodeType.Element)
							break;
						tag = reader.LocalName;
					}

					if(tag.Equals("regional")) {
						regional = new NodeAttributeSetXY_regional();
						regional.Decode(reader, false);
						reader.MoveToContent();
						if(reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
						{
							throw new XmlException("tag expected");
						}
					}
				} while(false);

				extCount = 0;
				// Each remaining child element is captured as raw character data in an open type,
				// stored in extElem1 at increasing slot numbers starting from 0.
				while(reader.NodeType == XmlNodeType.Element) {
					openType = new Asn1OpenType();
					openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element &&
	reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}

					if (extElem1 == null) {
						extElem1 = new Asn1OpenExt();
					}
					extElem1.SetOpenType(openType, extCount);
					extCount++;
				}

				// Once the extensions are taken, only the wrapper's end tag may follow; any other
				// element raises Asn1XmlUnexpElemExc before the end tag is read.
				if(!asGroup) {
					if(reader.NodeType == XmlNodeType.Element) {
						throw new Asn1XmlUnexpElemExc(reader.LocalName);
					}
					reader.Read();
				}
			}
			else {
				reader.Read();
			}
		}

		/// <summary>
		/// Uses the type name as the element name when none is given, writes the non-null members
		/// in declaration order, and appends any extension content before closing the element.
		/// </summary>
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			if(elemName == null)
				elemName = "NodeAttributeSetXY";

			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			if (localNode != null) {
				buffer.Context.EventDispatcher.StartElement("localNode", -1);
				localNode.Encode(buffer, "localNode");
				buffer.Context.EventDispatcher.EndElement("localNode", -1);
			}

			if (disabled != null) {
				buffer.Context.EventDispatcher.StartElement("disabled", -1);
				disabled.Encode(buffer, "disabled");
				buffer.Context.EventDispatcher.EndElement("disabled", -1);
			}

			if (enabled != null) {
				buffer.Context.EventDispatcher.StartElement("enabled", -1);
				enabled.Encode(buffer, "enabled");
				buffer.Context.EventDispatcher.EndElement("enabled", -1);
			}

			if (data != null) {
				buffer.Context.EventDispatcher.StartElement("data", -1);
				data.Encode(buffer, "data");
				buffer.Context.EventDispatcher.EndElement("data", -1);
			}

			if (dWidth != null) {
				buffer.Context.EventDispatcher.StartElement("dWidth", -1);
				dWidth.Encode(buffer, "dWidth");
				buffer.Context.EventDispatcher.EndElement("dWidth", -1);
			}

			if (dElevation != null) {
				buffer.Context.EventDispatcher.StartElement("dElevation", -1);
				dElevation.Encode(buffer, "dElevation");
				buffer.Context.EventDispatcher.EndElement("dElevation", -1);
			}

			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode(buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			if (extElem1 != null) 
				extElem1.Encode(buffer);

			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		/// <summary>
		/// Writes the name and an opening brace at _level, each non-null member one level deeper,
		/// and a closing brace at _level; absent members produce no line.
		/// </summary>
		public override void Print(TextWriter _out, String _varName, int
_level)
		{
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");
			if (localNode != null) {
				localNode.Print(_out, "localNode", _level + 1);
			}

			if (disabled != null) {
				disabled.Print(_out, "disabled", _level + 1);
			}

			if (enabled != null) {
				enabled.Print(_out, "enabled", _level + 1);
			}

			if (data != null) {
				data.Print(_out, "data", _level + 1);
			}

			if (dWidth != null) {
				dWidth.Print(_out, "dWidth", _level + 1);
			}

			if (dElevation != null) {
				dElevation.Print(_out, "dElevation", _level + 1);
			}

			if (regional != null) {
				regional.Print(_out, "regional", _level + 1);
			}

			// A non-empty type name is shown in parentheses, so a type name X prints the label as
			// extElem1 (X); a null or empty name prints the plain label.
			if (extElem1 != null) {
				string typeName = extElem1.AsnTypeName;
				if(typeName != null && !typeName.Equals(""))
					typeName = " (" + typeName + ")";
				else typeName = "";
				extElem1.Print(_out, "extElem1" + typeName, _level + 1);
			}

			Indent(_out, _level);
			_out.WriteLine("}");
		}

	}

}
