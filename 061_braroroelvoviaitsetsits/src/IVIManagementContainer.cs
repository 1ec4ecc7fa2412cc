/*
 * Holds one ASN.1 SEQUENCE value with three required fields (serviceProviderId,
 * iviIdentificationNumber, iviStatus), four optional ones and an extension slot, and converts it
 * to and from BER, JSON, PER and XML, plus an indented text dump. Every codec pair uses the same
 * field order and the same required/optional split. Each Decode resets the fields through Init
 * before it reads any field. Encoders and decoders report each field to
 * buffer.Context.EventDispatcher with paired StartElement/EndElement calls. Equals, GetHashCode
 * and the GetElement accessors all cover the same eight members, extension included.
 */
using Com.Garlabex.Asn1.Runtime;
using System;
using System.Xml;
namespace braroro.elvovia.its.etsi.ts { 
	public  class IVIManagementContainer : Asn1Seq , Asn1XerDecodeMethod {
		/// <summary>
		/// Fixed type name for this sequence; it does not depend on any field value.
		/// </summary>
		public String AsnTypeName
		{
			get { return "IVIManagementContainer"; }
		}
		/// <summary>
		/// Runs before any instance or static member of this class is used and passes two values
		/// from _IVIValues to Asn1Type's static setters, so they are set before any encode or
		/// decode here.
		/// </summary>
		static IVIManagementContainer()
		{
			Asn1Type._SetKey2(_IVIValues._rtkey);
			Asn1Type._SetLicLocation(_IVIValues._licLocation);
		}
		/// <summary>
		/// Leaves every member null through Init; the three required fields must be assigned before
		/// any encoder is called.
		/// </summary>
		public IVIManagementContainer() {
			 Init();
		}
		/// <summary>
		/// Sets all seven named fields as given, nulls included; extElem1 is not assigned and keeps
		/// its default null.
		/// </summary>
		public IVIManagementContainer(Provider serviceProviderId_, IviIdentificationNumber iviIdentificationNumber_, TimestampIts timeStamp_, TimestampIts validFrom_, TimestampIts validTo_, IVIManagementContainer_connectedIviStructures connectedIviStructures_, IviStatus iviStatus_)
		{
			serviceProviderId = serviceProviderId_;
			iviIdentificationNumber = iviIdentificationNumber_;
			timeStamp = timeStamp_;
			validFrom = validFrom_;
			validTo = validTo_;
			connectedIviStructures = connectedIviStructures_;
			iviStatus = iviStatus_;
		}
		/// <summary>
		/// Sets only the required fields; timeStamp, validFrom, validTo and connectedIviStructures
		/// stay null, so every encoder omits them.
		/// </summary>
		public IVIManagementContainer(Provider serviceProviderId_, IviIdentificationNumber iviIdentificationNumber_, IviStatus iviStatus_)
		{
			serviceProviderId = serviceProviderId_;
			iviIdentificationNumber = iviIdentificationNumber_;
			iviStatus = iviStatus_;
		}
		/// <summary>
		/// Numeric form that wraps each number in its field type, e.g. iviStatus_ = 1 becomes new
		/// IviStatus(1); serviceProviderId_ and connectedIviStructures_ are used as given.
		/// </summary>
		public IVIManagementContainer(Provider serviceProviderId_, long iviIdentificationNumber_, long timeStamp_, long validFrom_, long validTo_, IVIManagementContainer_connectedIviStructures connectedIviStructures_, long iviStatus_)
		{
			serviceProviderId = serviceProviderId_;
			iviIdentificationNumber = new IviIdentificationNumber(iviIdentificationNumber_);
			timeStamp = new TimestampIts(timeStamp_);
			validFrom = new TimestampIts(validFrom_);
			validTo = new TimestampIts(validTo_);
			connectedIviStructures = connectedIviStructures_;
			iviStatus = new IviStatus(iviStatus_);
		}
		/// <summary>
		/// Numeric form of the required-only constructor; the two numbers are wrapped the same way
		/// as above.
		/// </summary>
		public IVIManagementContainer(Provider serviceProviderId_, long iviIdentificationNumber_, long iviStatus_)
		{
			serviceProviderId = serviceProviderId_;
			iviIdentificationNumber = new IviIdentificationNumber(iviIdentificationNumber_);
			iviStatus = new IviStatus(iviStatus_);
		}
		/// <summary>
		/// Required; written first by every encoder, and in BER it sits under context tag [0] with
		/// the constructed flag.
		/// </summary>
		public 	Provider serviceProviderId;
		public 	IviIdentificationNumber iviIdentificationNumber;
		/// <summary>
		/// timeStamp, validFrom and validTo are optional: null means absent, and each encoder skips
		/// a null one.
		/// </summary>
		public 	TimestampIts timeStamp;
		public 	TimestampIts validFrom;
		public 	TimestampIts validTo;
		/// <summary>
		/// Optional; in BER a constructed element under context tag [5], so its end may be closed
		/// by an EOC tag.
		/// </summary>
		public 	IVIManagementContainer_connectedIviStructures connectedIviStructures;
		/// <summary>
		/// Required; the last named field in every encoding, followed only by extension content.
		/// </summary>
		public 	IviStatus iviStatus;
		/// <summary>
		/// Holds extension content this type does not name; decoders create it only when such
		/// content is found and otherwise leave it null.
		/// </summary>
		public 	Asn1OpenExt extElem1;
		/// <summary>
		/// Resets all eight members to null so a reused instance keeps nothing from a previous
		/// decode.
		/// </summary>
		public		void  Init() {
			serviceProviderId = null;
			iviIdentificationNumber = null;
			timeStamp = null;
			validFrom = null;
			validTo = null;
			connectedIviStructures = null;
			iviStatus = null;
			extElem1 = null;
		}

		/// <summary>
		/// Compares the eight members pairwise; two null members count as equal, a null against a
		/// non-null does not.
		/// </summary>
		public override bool  Equals(System.Object obj) 
		{
			if (this == obj)
			{
				return true;
			}
			// A null obj or an object of another type fails the is test and yields false.
			if (!(obj is IVIManagementContainer))
			{
				return false;
			}
			IVIManagementContainer other = (IVIManagementContainer) obj;
			if (this.serviceProviderId == null)
			{
				if (other.serviceProviderId != null)
				{
					return false;
				}
			}
			else if (!this.serviceProviderId.Equals(other.serviceProviderId))
			{
				return false;
			}
			if (this.iviIdentificationNumber == null)
			{
				if (other.iviIdentificationNumber != null)
				{
					return false;
				}
			}
			else if (!this.iviIdentificationNumber.Equals(other.iviIdentificationNumber))
			{
				return false;
			}
			if (this.timeStamp == null)
			{
				if (other.timeStamp != null)
				{
					return false;
				}
			}
			else if (!this.timeStamp.Equals(other.timeStamp))
			{
				return false;
			}
			if (this.validFrom == null)
			{
				if (other.validFrom != null)
				{
					return false;
				}
			}
			else if (!this.validFrom.Equals(other.validFrom))
			{
				return false;
			}
			if (this.validTo == null)
			{
				if (other.validTo != null)
				{
					return false;
				}
			}
			else if (!this.validTo.Equals(other.validTo))
			{
				return false;
			}
			if (this.connectedIviStructures == null)
			{
				if (other.connectedIviStructures != null)
				{
					return false;
				}
			}
			else if (!this.connectedIviStructures.Equals(other.connectedIviStructures))
			{
				return false;
			}
			if (this.iviStatus == null)
			{
				if (other.iviStatus != null)
				{
					return false;
				}
			}
			else if (!this.iviStatus.Equals(other.iviStatus))
			{
				return false;
			}
			if (this.extElem1 == null)
			{
				if (other.extElem1 != null)
				{
					return false;
				}
			}
			else if (!this.extElem1.Equals(other.extElem1))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Mixes the hash of each non-null member in declaration order with multiplier 31; null
		/// members are skipped rather than hashed as zero. Example: only serviceProviderId (h1) and
		/// iviStatus (h7) set gives 31*(31*1+h1)+h7 = 961+31*h1+h7. Equal objects have the same
		/// null members and so hash alike. The int arithmetic wraps on overflow in the default
		/// unchecked context.
		/// </summary>
		public override int GetHashCode() {
			const int prime = 31;
			int result = 1;
			if (serviceProviderId != null)
			{
				result = prime * result + (int)serviceProviderId.GetHashCode();
			}
			if (iviIdentificationNumber != null)
			{
				result = prime * result + (int)iviIdentificationNumber.GetHashCode();
			}
			if (timeStamp != null)
			{
				result = prime * result + (int)timeStamp.GetHashCode();
			}
			if (validFrom != null)
			{
				result = prime * result + (int)validFrom.GetHashCode();
			}
			if (validTo != null)
			{
				result = prime * result + (int)validTo.GetHashCode();
			}
			if (connectedIviStructures != null)
			{
				result = prime * result + (int)connectedIviStructures.GetHashCode();
			}
			if (iviStatus != null)
			{
				result = prime * result + (int)iviStatus.GetHashCode();
			}
			if (extElem1 != null)
			{
				result = prime * result + (int)extElem1.GetHashCode();
			}
			return result;
		}

		/// <summary>
		/// Seven named fields plus the extension at index 7; GetElementValue and GetElementName use
		/// the same indices.
		/// </summary>
		public override  int  GetElementCount() {
			return 8;
		}
		/// <summary>
		/// An index outside 0..7 returns null instead of throwing.
		/// </summary>
		public override  System.Object GetElementValue(int index) {
			switch(index) {
				case 0: 	return serviceProviderId;
				case 1: 	return iviIdentificationNumber;
				case 2: 	return timeStamp;
				case 3: 	return validFrom;
				case 4: 	return validTo;
				case 5: 	return connectedIviStructures;
				case 6: 	return iviStatus;
				case 7: 	return extElem1;
				default: 	return null;
			}
		}
		public override String GetElementName(int index) {
			switch(index) {
				case 0: 	return "serviceProviderId";
				case 1: 	return "iviIdentificationNumber";
				case 2: 	return "timeStamp";
				case 3: 	return "validFrom";
				case 4: 	return "validTo";
				case 5: 	return "connectedIviStructures";
				case 6: 	return "iviStatus";
				// The extension slot has no field name, so index 7 returns null like an unknown
				// index.
				case 7: 	return null;
				default: 	return null;
			}
		}

		// Decode
		public override void  Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
			// With explicit tagging the outer SEQUENCE tag is matched here and its length used;
			// otherwise the caller has read the tag already and passes the length in
			// implicitLength. The context bounds all field matches below to that length.
			int seqLen;
			seqLen = (explicitTagging) ? MatchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqLen);
			IntHolder totalLen = new IntHolder();
			
			// MatchElemTag checks the next tag against class 0x80 (context-specific), the
			// constructed flag 0x20 or 0, and the tag number, and writes the content length into
			// totalLen. A required field that does not match throws Asn1MissingRequiredException.
			if (context.MatchElemTag((short)0x80, (short)0x20, 0, totalLen, true))
			{
				// ByteCount before and after the nested decode gives the bytes consumed; e.g.
				// totalLen 5 with 6 bytes read throws Asn1InvalidLengthException. When totalLen
				// holds the marker -9999 the check is skipped and the element is closed by
				// matching an EOC tag instead.
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("serviceProviderId", -1);
				serviceProviderId = new Provider();
				serviceProviderId.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("serviceProviderId", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				else if (totalLen.mValue == -9999)
				{
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			// Primitive element (0 in the constructed position): the length check applies, but no
			// EOC is matched here.
			if (context.MatchElemTag((short)0x80, (short)0, 1, totalLen, true))
			{
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("iviIdentificationNumber", -1);
				iviIdentificationNumber = new IviIdentificationNumber();
				iviIdentificationNumber.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("iviIdentificationNumber", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			// Optional: if tag [2] is not next, timeStamp stays null from Init and matching moves
			// on to tag [3]. Each tag is tried once in ascending order, so fields must arrive in
			// that order.
			if (context.MatchElemTag((short)0x80, (short)0, 2, totalLen, true))
			{
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp = new TimestampIts();
				timeStamp.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.MatchElemTag((short)0x80, (short)0, 3, totalLen, true))
			{
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("validFrom", -1);
				validFrom = new TimestampIts();
				validFrom.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("validFrom", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.MatchElemTag((short)0x80, (short)0, 4, totalLen, true))
			{
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("validTo", -1);
				validTo = new TimestampIts();
				validTo.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("validTo", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Constructed like serviceProviderId, so the same EOC handling for the -9999 marker
			// follows.
			if (context.MatchElemTag((short)0x80, (short)0x20, 5, totalLen, true))
			{
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("connectedIviStructures", -1);
				connectedIviStructures = new IVIManagementContainer_connectedIviStructures();
				connectedIviStructures.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("connectedIviStructures", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				else if (totalLen.mValue == -9999)
				{
					MatchTag(buffer, Asn1Tag.EOC);
				}
			}
			// Required: a missing tag [6] throws, even if every optional field was absent.
			if (context.MatchElemTag((short)0x80, (short)0, 6, totalLen, true))
			{
				int nestedLen = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("iviStatus", -1);
				iviStatus = new IviStatus();
				iviStatus.Decode(buffer, false, totalLen.mValue);
				buffer.Context.EventDispatcher.EndElement("iviStatus", -1);
				if (buffer.ByteCount - nestedLen != totalLen.mValue && totalLen.mValue != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			// Anything left inside the sequence length after iviStatus is taken as extension
			// content and read by DecodeEventComponent until the context is used up; extElem1
			// stays null when nothing remains.
			if (!context.Expired())
			{
				extElem1 = new Asn1OpenExt();
				while (!context.Expired())
				{
					extElem1.DecodeEventComponent(buffer);
				}
			}
			else
			{
				extElem1 = null;
			}
			// With explicit tagging and the -9999 marker on the outer length, the closing EOC of
			// the SEQUENCE itself is consumed here.
			if (explicitTagging && seqLen == -9999)
			{
				MatchTag(buffer, Asn1Tag.EOC);
			}
		}
		
		// Encode
		public override int  Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
			// Components are written last to first, each tag and length after its content, which
			// matches a buffer filled back to front. totalLen sums content and header bytes; e.g.
			// fields taking 20 bytes plus a 2-byte SEQUENCE header return 22. iviStatus,
			// iviIdentificationNumber and serviceProviderId are encoded without a null check, so
			// they must be set.
			int totalLen = 0;
			int elemLen;
			// Extension content goes in first so it ends up after iviStatus in the output; no tag
			// or length is added for it here.
			if (extElem1 != null)
			{
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				elemLen = extElem1.Encode(buffer, false);
				totalLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}
			buffer.Context.EventDispatcher.StartElement("iviStatus", -1);
			elemLen = iviStatus.Encode(buffer, false);
			// EncodeTagAndLength returns the header size, which is added separately from the
			// content length elemLen.
			totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0, 6, elemLen);
			totalLen += elemLen;
			buffer.Context.EventDispatcher.EndElement("iviStatus", -1);
			if (connectedIviStructures != null)
			{
				buffer.Context.EventDispatcher.StartElement("connectedIviStructures", -1);
				elemLen = connectedIviStructures.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0x20, 5, elemLen);
				totalLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("connectedIviStructures", -1);
			}
			if (validTo != null)
			{
				buffer.Context.EventDispatcher.StartElement("validTo", -1);
				elemLen = validTo.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0, 4, elemLen);
				totalLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("validTo", -1);
			}
			if (validFrom != null)
			{
				buffer.Context.EventDispatcher.StartElement("validFrom", -1);
				elemLen = validFrom.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0, 3, elemLen);
				totalLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("validFrom", -1);
			}
			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				elemLen = timeStamp.Encode(buffer, false);
				totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0, 2, elemLen);
				totalLen += elemLen;
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			buffer.Context.EventDispatcher.StartElement("iviIdentificationNumber", -1);
			elemLen = iviIdentificationNumber.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0, 1, elemLen);
			totalLen += elemLen;
			buffer.Context.EventDispatcher.EndElement("iviIdentificationNumber", -1);
			buffer.Context.EventDispatcher.StartElement("serviceProviderId", -1);
			elemLen = serviceProviderId.Encode(buffer, false);
			totalLen += buffer.EncodeTagAndLength((short)0x80, (short)0x20, 0, elemLen);
			totalLen += elemLen;
			buffer.Context.EventDispatcher.EndElement("serviceProviderId", -1);
			if (explicitTagging)
			{
				totalLen += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
			}
			return totalLen;
		}

		// Decode Jer
		public override void Decode(Asn1JsonDecodeBuffer buffer)
		{
			// Keys may arrive in any order; seen marks each of the seven named keys, so a repeated
			// key throws Asn1SetDuplicateException.
			Init();
			bool[] seen = new bool[7];
			buffer.ReadCharacter('{');
			// An empty object skips the loop and then fails the required-field checks after the
			// closing brace.
			if (buffer.NextCharacterIsNot('}'))
			{
				for (;;)
				{
					String tag = buffer.ReadString();
					buffer.ReadCharacter(':');
					if (tag.Equals("serviceProviderId"))
					{
						if (seen[0])
						{
							throw new Asn1SetDuplicateException("serviceProviderId");
						}
						seen[0] = true;
						serviceProviderId = new Provider();
						serviceProviderId.Decode(buffer);
					}
					else if (tag.Equals("iviIdentificationNumber"))
					{
						if (seen[1])
						{
							throw new Asn1SetDuplicateException("iviIdentificationNumber");
						}
						seen[1] = true;
						iviIdentificationNumber = new IviIdentificationNumber();
						iviIdentificationNumber.Decode(buffer);
					}
					else if (tag.Equals("timeStamp"))
					{
						if (seen[2])
						{
							throw new Asn1SetDuplicateException("timeStamp");
						}
						seen[2] = true;
						// For optional fields a JSON null (next character 'n') is consumed and the
						// field left null, the same as omitting the key; required fields have no
						// such branch.
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							timeStamp = new TimestampIts();
							timeStamp.Decode(buffer);
						}
					}
					else if (tag.Equals("validFrom"))
					{
						if (seen[3])
						{
							throw new Asn1SetDuplicateException("validFrom");
						}
						seen[3] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							validFrom = new TimestampIts();
							validFrom.Decode(buffer);
						}
					}
					else if (tag.Equals("validTo"))
					{
						if (seen[4])
						{
							throw new Asn1SetDuplicateException("validTo");
						}
						seen[4] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							validTo = new TimestampIts();
							validTo.Decode(buffer);
						}
					}
					else if (tag.Equals("connectedIviStructures"))
					{
						if (seen[5])
						{
							throw new Asn1SetDuplicateException("connectedIviStructures");
						}
						seen[5] = true;
						if (buffer.NextCharacterIs('n'))
						{
							buffer.ReadNull();
						}
						else
						{
							connectedIviStructures = new IVIManagementContainer_connectedIviStructures();
							connectedIviStructures.Decode(buffer);
						}
					}
					else if (tag.Equals("iviStatus"))
					{
						if (seen[6])
						{
							throw new Asn1SetDuplicateException("iviStatus");
						}
						seen[6] = true;
						iviStatus = new IviStatus();
						iviStatus.Decode(buffer);
					}
					else 
					{
						// Any key that is not a field name is kept as extension content; extElem1
						// is created at the first such key and collects all later ones.
						if (extElem1 == null)
						{
							extElem1 = new Asn1OpenExt();
						}
						extElem1.DecodeExtension(buffer, tag);
					}
					// The loop ends at the first member not followed by a comma, and the closing
					// brace must come next.
					if (!buffer.NextCharacterIs(','))
					{
						break;
					}
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');
			// Required fields are checked only after the whole object is read, so a missing one is
			// reported by name here.
			if (serviceProviderId == null)
			{
				throw new Asn1MissingRequiredException("serviceProviderId");
			}
			if (iviIdentificationNumber == null)
			{
				throw new Asn1MissingRequiredException("iviIdentificationNumber");
			}
			if (iviStatus == null)
			{
				throw new Asn1MissingRequiredException("iviStatus");
			}
		}

		// Encode Jer
		public override void Encode(Asn1JsonOutputStream outstream)
		{
			// serviceProviderId is always written first with no leading comma, and every later
			// member is prefixed with a comma and Indent; optional null fields are left out rather
			// than written as null. A missing required field throws at its position in this
			// sequence.
			outstream.Write('{');
			outstream.IncrLevel();
			outstream.Indent();
			if (serviceProviderId == null)
			{
				throw new Asn1MissingRequiredException("serviceProviderId");
			}
			outstream.Write('\"');
			outstream.Write("serviceProviderId");
			outstream.Write("\":");
			serviceProviderId.Encode(outstream);
			if (iviIdentificationNumber == null)
			{
				throw new Asn1MissingRequiredException("iviIdentificationNumber");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("iviIdentificationNumber");
			outstream.Write("\":");
			iviIdentificationNumber.Encode(outstream);
			if (timeStamp != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("timeStamp");
				outstream.Write("\":");
				timeStamp.Encode(outstream);
			}
			if (validFrom != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("validFrom");
				outstream.Write("\":");
				validFrom.Encode(outstream);
			}
			if (validTo != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("validTo");
				outstream.Write("\":");
				validTo.Encode(outstream);
			}
			if (connectedIviStructures != null)
			{
				outstream.Write(',');
				outstream.Indent();
				outstream.Write('\"');
				outstream.Write("connectedIviStructures");
				outstream.Write("\":");
				connectedIviStructures.Encode(outstream);
			}
			if (iviStatus == null)
			{
				throw new Asn1MissingRequiredException("iviStatus");
			}
			outstream.Write(',');
			outstream.Indent();
			outstream.Write('\"');
			outstream.Write("iviStatus");
			outstream.Write("\":");
			iviStatus.Encode(outstream);
			// Extension content follows iviStatus after a comma; no key is written for it here.
			if (extElem1 != null)
			{
				outstream.Write(',');
				outstream.Indent();
				extElem1.Encode(outstream, false);
			}
			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}

		// Decode Per
		public override void Decode(Asn1PerDecodeBuffer buffer)
		{
			// The preamble is one extension bit and then four presence bits in the order
			// timeStamp, validFrom, validTo, connectedIviStructures, the same order the encoder
			// writes them; the fields follow in declaration order.
			Init();
			
			bool extbit = buffer.DecodeBit("extbit");
			bool timeStampPresent = buffer.DecodeBit("timeStampPresent");
			bool validFromPresent = buffer.DecodeBit("validFromPresent");
			bool validToPresent = buffer.DecodeBit("validToPresent");
			bool connectedIviStructuresPresent = buffer.DecodeBit("connectedIviStructuresPresent");
			
			buffer.Context.EventDispatcher.StartElement("serviceProviderId", -1);
			serviceProviderId = new Provider();
			serviceProviderId.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("serviceProviderId", -1);

			buffer.Context.EventDispatcher.StartElement("iviIdentificationNumber", -1);
			iviIdentificationNumber = new IviIdentificationNumber();
			iviIdentificationNumber.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("iviIdentificationNumber", -1);

			if (timeStampPresent)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp = new TimestampIts();
				timeStamp.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			else
			{
				timeStamp = null;
			}

			if (validFromPresent)
			{
				buffer.Context.EventDispatcher.StartElement("validFrom", -1);
				validFrom = new TimestampIts();
				validFrom.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("validFrom", -1);
			}
			else
			{
				validFrom = null;
			}

			if (validToPresent)
			{
				buffer.Context.EventDispatcher.StartElement("validTo", -1);
				validTo = new TimestampIts();
				validTo.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("validTo", -1);
			}
			else
			{
				validTo = null;
			}

			if (connectedIviStructuresPresent)
			{
				buffer.Context.EventDispatcher.StartElement("connectedIviStructures", -1);
				connectedIviStructures = new IVIManagementContainer_connectedIviStructures();
				connectedIviStructures.Decode(buffer);
				buffer.Context.EventDispatcher.EndElement("connectedIviStructures", -1);
			}
			else
			{
				connectedIviStructures = null;
			}

			buffer.Context.EventDispatcher.StartElement("iviStatus", -1);
			iviStatus = new IviStatus();
			iviStatus.Decode(buffer);
			buffer.Context.EventDispatcher.EndElement("iviStatus", -1);

			// Extension trailer: a small length n, then n presence bits, then one open type per
			// set bit. Example: n = 3 with bits 1,0,1 decodes entries 0 and 2 and stores null at
			// index 1, so positions in extElem1 match bit positions.
			if (extbit)
			{
				int n = buffer.DecodeSmallLength();
				int j = 0;
				bool[] extbits = new bool[n];
				while (j < n)
				{
					extbits[j++] = buffer.DecodeBit("unknown");
				}
				j = 0;
				if (j < n)
				{
					int num = 0;
					extElem1 = new Asn1OpenExt();
					while (j < n)
					{
						if (extbits[j])
						{
							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType(buffer, true, num++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else
						{
							extElem1.SetOpenType(null, num++);
						}
						j++;
					}
				}
				// ByteAlign runs only when the extension bit was set.
				buffer.ByteAlign();
			}
		}
		
		// Encode Per 
		public override void Encode(Asn1PerEncodeBuffer buffer)
		{
			// True only for a non-null extElem1 with at least one entry; an empty one is encoded
			// as absent, with a 0 extension bit and no trailer.
			bool hasExtension = extElem1 != null && extElem1.mValue.Count != 0;
			buffer.EncodeBit(hasExtension, "extbit");
			// Presence bits for the four optional fields, in the order the decoder reads them.
			buffer.EncodeBit(timeStamp != null, null);
			buffer.EncodeBit(validFrom != null, null);
			buffer.EncodeBit(validTo != null, null);
			buffer.EncodeBit(connectedIviStructures != null, null);

			if (serviceProviderId != null)
			{
				buffer.Context.EventDispatcher.StartElement("serviceProviderId", -1);
				serviceProviderId.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("serviceProviderId", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("serviceProviderId");
			}

			if (iviIdentificationNumber != null)
			{
				buffer.Context.EventDispatcher.StartElement("iviIdentificationNumber", -1);
				iviIdentificationNumber.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("iviIdentificationNumber", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("iviIdentificationNumber");
			}

			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}

			if (validFrom != null)
			{
				buffer.Context.EventDispatcher.StartElement("validFrom", -1);
				validFrom.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("validFrom", -1);
			}

			if (validTo != null)
			{
				buffer.Context.EventDispatcher.StartElement("validTo", -1);
				validTo.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("validTo", -1);
			}

			if (connectedIviStructures != null)
			{
				buffer.Context.EventDispatcher.StartElement("connectedIviStructures", -1);
				connectedIviStructures.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("connectedIviStructures", -1);
			}

			if (iviStatus != null)
			{
				buffer.Context.EventDispatcher.StartElement("iviStatus", -1);
				iviStatus.Encode(buffer);
				buffer.Context.EventDispatcher.EndElement("iviStatus", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("iviStatus");
			}

			// Trailer mirrors the decoder: the entry count, then one bit per entry through
			// EncodeExtBits, then the entries.
			if (hasExtension)
			{
				int num = 0;
				if (extElem1 != null)
				{
					num += extElem1.mValue.Count;
				}
				buffer.EncodeSmallLength(num);
				if (extElem1 != null && extElem1.mValue.Count > 0)
				{
					extElem1.EncodeExtBits(buffer);
				}
				if (extElem1 != null && extElem1.mValue.Count > 0)
				{
					extElem1.Encode(buffer);
				}
			}
		}

		// Decode Xer
		public void DecodeDocument(XmlReader reader)
		{
			// Reads the first node and requires a start element, which is then decoded as this
			// value's wrapper element.
			reader.Read();
			if (!reader.IsStartElement())
			{
				throw new Asn1Exception("start tag expected");
			}
			Decode(reader, false);
		}
		/// <summary>
		/// With asGroup false the reader must be on the wrapper element, which is stepped into here
		/// and whose end tag is consumed at the end; with asGroup true the reader is already on the
		/// first child. Children must appear in declaration order.
		/// </summary>
		public void Decode(XmlReader reader, bool asGroup)
		{
			Init();
			// An empty wrapper element has no children at all, so it is reported as missing its
			// first required field.
			if (!asGroup && reader.IsEmptyElement)
			{
				throw new Asn1MissingRequiredException("serviceProviderId");
			}
			String name = null;
			
			if (!asGroup)
			{
				reader.Read();
				reader.MoveToContent();
				// After each child the reader must sit on an element or end tag; text or other
				// nodes between children raise XmlException.
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
			}
			if (reader.NodeType == XmlNodeType.Element)
			{
				name = reader.LocalName;
				if (name.Equals("serviceProviderId"))
				{
					serviceProviderId = new Provider();
					serviceProviderId.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(name);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("serviceProviderId");
			}
			if (reader.NodeType == XmlNodeType.Element)
			{
				name = reader.LocalName;
				if (name.Equals("iviIdentificationNumber"))
				{
					iviIdentificationNumber = new IviIdentificationNumber();
					iviIdentificationNumber.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(name);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("iviIdentificationNumber");
			}
			// name carries the current element through the optional chain: a block runs only when
			// name matches and updates name only if another element follows. At an end tag name
			// keeps its old value, which cannot match a later optional name. Example: timeStamp
			// then an end tag leaves name "timeStamp", so validFrom, validTo and
			// connectedIviStructures are skipped.
			if (reader.NodeType == XmlNodeType.Element)
			{
				name = reader.LocalName;
				if (name.Equals("timeStamp"))
				{
					timeStamp = new TimestampIts();
					timeStamp.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element)
					{
						name = reader.LocalName;
					}
				}
				if (name.Equals("validFrom"))
				{
					validFrom = new TimestampIts();
					validFrom.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element)
					{
						name = reader.LocalName;
					}
				}
				if (name.Equals("validTo"))
				{
					validTo = new TimestampIts();
					validTo.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element)
					{
						name = reader.LocalName;
					}
				}
				if (name.Equals("connectedIviStructures"))
				{
					connectedIviStructures = new IVIManagementContainer_connectedIviStructures();
					connectedIviStructures.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
					if (reader.NodeType == XmlNodeType.Element)
					{
						name = reader.LocalName;
					}
				}
			}
			// iviStatus is required: an end tag here throws Asn1MissingRequiredException, and any
			// other element name throws Asn1XmlUnexpElemExc.
			if (reader.NodeType == XmlNodeType.Element)
			{
				if (name.Equals("iviStatus"))
				{
					iviStatus = new IviStatus();
					iviStatus.Decode(reader, false);
					reader.MoveToContent();
					if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
					{
						throw new XmlException("tag expected");
					}
				}
				else
				{
					throw new Asn1XmlUnexpElemExc(name);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException("iviStatus");
			}

			// Each element after iviStatus is captured whole as text into an open type and stored
			// at index j of extElem1, counting from 0.
			int j = 0;
			while (reader.NodeType == XmlNodeType.Element)
			{
				Asn1OpenType openType = new Asn1OpenType();
				openType.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
				reader.MoveToContent();
				if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				{
					throw new XmlException("tag expected");
				}
				if (extElem1 == null)
				{
					extElem1 = new Asn1OpenExt();
				}
				extElem1.SetOpenType(openType, j);
				j++;
			}
			// Read consumes the wrapper's end tag so the reader is left after this value; in group
			// mode the caller does this.
			if (!asGroup)
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				}
				reader.Read();
			}
		}
		
		// Encode Xer 
		public override void Encode(Asn1XerEncoder buffer, String elemName)
		{
			// A null elemName falls back to the type name for the wrapper tag. Required fields are
			// encoded without a null check, so they must be set; null optional fields are omitted.
			if (elemName == null)
			{
				elemName = "IVIManagementContainer";
			}
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			
			buffer.Context.EventDispatcher.StartElement("serviceProviderId", -1);
			serviceProviderId.Encode(buffer, "serviceProviderId");
			buffer.Context.EventDispatcher.EndElement("serviceProviderId", -1);

			buffer.Context.EventDispatcher.StartElement("iviIdentificationNumber", -1);
			iviIdentificationNumber.Encode(buffer, "iviIdentificationNumber");
			buffer.Context.EventDispatcher.EndElement("iviIdentificationNumber", -1);

			if (timeStamp != null)
			{
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp.Encode(buffer, "timeStamp");
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}

			if (validFrom != null)
			{
				buffer.Context.EventDispatcher.StartElement("validFrom", -1);
				validFrom.Encode(buffer, "validFrom");
				buffer.Context.EventDispatcher.EndElement("validFrom", -1);
			}

			if (validTo != null)
			{
				buffer.Context.EventDispatcher.StartElement("validTo", -1);
				validTo.Encode(buffer, "validTo");
				buffer.Context.EventDispatcher.EndElement("validTo", -1);
			}

			if (connectedIviStructures != null)
			{
				buffer.Context.EventDispatcher.StartElement("connectedIviStructures", -1);
				connectedIviStructures.Encode(buffer, "connectedIviStructures");
				buffer.Context.EventDispatcher.EndElement("connectedIviStructures", -1);
			}

			buffer.Context.EventDispatcher.StartElement("iviStatus", -1);
			iviStatus.Encode(buffer, "iviStatus");
			buffer.Context.EventDispatcher.EndElement("iviStatus", -1);

			// Extension content is written inside the wrapper after iviStatus.
			if (extElem1 != null)
			{
				extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		// Print
		public override void Print(System.IO.TextWriter _out, String _varName, int _level)
		{
			// Members print at _level + 1 between the braces; null members are skipped, so an
			// absent optional field leaves no line.
			Indent(_out, _level);
			_out.WriteLine(_varName + " {");

			if (serviceProviderId != null)
			{
				serviceProviderId.Print(_out, "serviceProviderId", _level + 1);
			}
			
			if (iviIdentificationNumber != null)
			{
				iviIdentificationNumber.Print(_out, "iviIdentificationNumber", _level + 1);
			}
			
			if (timeStamp != null)
			{
				timeStamp.Print(_out, "timeStamp", _level + 1);
			}
			
			if (validFrom != null)
			{
				validFrom.Print(_out, "validFrom", _level + 1);
			}
			
			if (validTo != null)
			{
				validTo.Print(_out, "validTo", _level + 1);
			}
			
			if (connectedIviStructures != null)
			{
				connectedIviStructures.Print(_out, "connectedIviStructures", _level + 1);
			}
			
			if (iviStatus != null)
			{
				iviStatus.Print(_out, "iviStatus", _level + 1);
			}

			if (extElem1 != null)
			{
				// The extension label gets its type name in parentheses when AsnTypeName is
				// non-empty, e.g. "X" gives "extElem1 (X)"; otherwise it is plain "extElem1".
				String _extElem1type = extElem1.AsnTypeName;
				if (_extElem1type != null && !_extElem1type.Equals(""))
				{
					_extElem1type = " (" + _extElem1type + ")";
				}
				else
				{
					_extElem1type = "";
				}
				extElem1.Print(_out, "extElem1" + _extElem1type, _level + 1);
			}

			Indent(_out, _level);
			_out.WriteLine("}");
		}
	}
}
