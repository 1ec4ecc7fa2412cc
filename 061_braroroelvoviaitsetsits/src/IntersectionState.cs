/*
 * Holds one intersection's state record as an extensible ASN.1 SEQUENCE of eleven slots, and
 * converts it to and from BER, JSON, PER and XER, with a text dump for inspection. The ten named
 * members are id, revision, status and states, which are required, and six optional ones. extElem1
 * is a slot for content that matches no named member. Every decoder first clears all fields
 * through Init and then fills only what it reads, so absent optional members stay null. The BER,
 * JSON and XER decoders throw Asn1MissingRequiredException when a required member is missing.
 * Every encoder skips null optional members and writes any extElem1 content after regional, which
 * keeps each codec's field order in step with its decoder.
 */
using System;
using Com.Garlabex.Asn1.Runtime;

namespace braroro.elvovia.its.etsi.ts {


	/// <summary>
	/// Serves both the Asn1Seq element-access members and the XER decode interface, so the index
	/// order, member names and required set below must stay consistent across all of them.
	/// </summary>
	public class IntersectionState
		: Asn1Seq, Asn1XerDecodeMethod
	{
		/// <summary>
		/// Optional member; it sits at element index and context tag 0, and null means absent in
		/// every codec.
		/// </summary>
		public DescriptiveName name;
		/// <summary>
		/// Required member, like revision, status and states; all four must be set before any
		/// encoder runs.
		/// </summary>
		public IntersectionReferenceID id;
		public MsgCount revision;
		public IntersectionStatusObject status;
		public MinuteOfTheYear moy;
		public DSecond timeStamp;
		public EnabledLaneList enabledLanes;
		public MovementList states;
		public ManeuverAssistList maneuverAssistList;
		public IntersectionState_regional regional;
		/// <summary>
		/// Keeps content that matches none of the named members; the decoders create it only when
		/// they meet such content, and no constructor sets it.
		/// </summary>
		public Asn1OpenExt extElem1;


		/// <summary>
		/// Runs once, before the type is first used, and passes two values from _DSRCValues to
		/// Asn1Type's static setters, so this setup precedes any instance creation or codec call.
		/// </summary>
		static IntersectionState()
		{
			Asn1Type._SetKey2(_DSRCValues._rtkey);
			Asn1Type._SetLicLocation(_DSRCValues._licLocation);
		}

		public string AsnTypeName { get { return "IntersectionState"; } }

		/// <summary>
		/// Leaves every field null through Init. id, revision, status and states must be filled,
		/// directly or by a Decode call, before encoding, and the JSON and PER encoders throw
		/// Asn1MissingRequiredException when any of them is null.
		/// </summary>
		public IntersectionState ()
		{
			Init ();
		}

		/// <summary>
		/// Sets all ten named members from ready-made wrapper objects, and any of the optional ones
		/// may be passed as null to leave them absent. extElem1 is not a parameter, so it stays
		/// null and no extension data is encoded.
		/// </summary>
		public IntersectionState (
			DescriptiveName name_,
			IntersectionReferenceID id_,
			MsgCount revision_,
			IntersectionStatusObject status_,
			MinuteOfTheYear moy_,
			DSecond timeStamp_,
			EnabledLaneList enabledLanes_,
			MovementList states_,
			ManeuverAssistList maneuverAssistList_,
			IntersectionState_regional regional_)
		{
			name = name_;
			id = id_;
			revision = revision_;
			status = status_;
			moy = moy_;
			timeStamp = timeStamp_;
			enabledLanes = enabledLanes_;
			states = states_;
			maneuverAssistList = maneuverAssistList_;
			regional = regional_;
		}

		/// <summary>
		/// Takes only the required members, so the six optional fields and extElem1 keep their
		/// default null and every encoder omits them.
		/// </summary>
		public IntersectionState (
			IntersectionReferenceID id_,
			MsgCount revision_,
			IntersectionStatusObject status_,
			MovementList states_)
		{
			id = id_;
			revision = revision_;
			status = status_;
			states = states_;
		}

		/// <summary>
		/// Takes raw values: the string and three longs are wrapped in DescriptiveName, MsgCount,
		/// MinuteOfTheYear and DSecond. As a result name, moy and timeStamp are always non-null
		/// here, even if the caller wants them absent; the wrapper-object overload accepts null for
		/// that.
		/// </summary>
		public IntersectionState (
			System.String name_,
			IntersectionReferenceID id_,
			long revision_,
			IntersectionStatusObject status_,
			long moy_,
			long timeStamp_,
			EnabledLaneList enabledLanes_,
			MovementList states_,
			ManeuverAssistList maneuverAssistList_,
			IntersectionState_regional regional_)
		{
			name = new DescriptiveName(name_);
			id = id_;
			revision = new MsgCount(revision_);
			status = status_;
			moy = new MinuteOfTheYear(moy_);
			timeStamp = new DSecond(timeStamp_);
			enabledLanes = enabledLanes_;
			states = states_;
			maneuverAssistList = maneuverAssistList_;
			regional = regional_;
		}

		/// <summary>
		/// Takes only the required members, like the overload above, but builds revision from a raw
		/// number wrapped in MsgCount.
		/// </summary>
		public IntersectionState (
			IntersectionReferenceID id_,
			long revision_,
			IntersectionStatusObject status_,
			MovementList states_)
		{
			id = id_;
			revision = new MsgCount(revision_);
			status = status_;
			states = states_;
		}

		/// <summary>
		/// Resets all eleven fields to null. Every Decode overload calls it first, so values left
		/// from an earlier decode on the same instance never carry into the new result.
		/// </summary>
		public void Init ()
		{
			name = null;
			id = null;
			revision = null;
			status = null;
			moy = null;
			timeStamp = null;
			enabledLanes = null;
			states = null;
			maneuverAssistList = null;
			regional = null;
			extElem1 = null;
		}

		/// <summary>
		/// Compares field by field: two nulls count as equal, and a null against a non-null counts
		/// as unequal. A non-null field delegates to that type's own Equals. extElem1 takes part
		/// too, so two records that differ only in extension data are unequal.
		/// </summary>
		public override bool Equals (System.Object obj)
		{

			if (this == obj) return true;
			if (!(obj is IntersectionState)) return false;
			IntersectionState other = (IntersectionState)obj;

			if (name == null) {
				if (other.name != null)
					return false;
			}
			else if (!name.Equals (other.name))
				return false;

			if (id == null) {
				if (other.id != null)
					return false;
			}
			else if (!id.Equals (other.id))
				return false;

			if (revision == null) {
				if (other.revision != null)
					return false;
			}
			else if (!revision.Equals (other.revision))
				return false;

			if (status == null) {
				if (other.status != null)
					return false;
			}
			else if (!status.Equals (other.status))
				return false;

			if (moy == null) {
				if (other.moy != null)
					return false;
			}
			else if (!moy.Equals (other.moy))
				return false;

			if (timeStamp == null) {
				if (other.timeStamp != null)
					return false;
			}
			else if (!timeStamp.Equals (other.timeStamp))
				return false;

			if (enabledLanes == null) {
				if (other.enabledLanes != null)
					return false;
			}
			else if (!enabledLanes.Equals (other.enabledLanes))
				return false;

			if (states == null) {
				if (other.states != null)
					return false;
			}
			else if (!states.Equals (other.states))
				return false;

			if (maneuverAssistList == null) {
				if (other.maneuverAssistList != null)
					return false;
			}
			else if (!maneuverAssistList.Equals (other.maneuverAssistList))
				return false;

			if (regional == null) {
				if (other.regional != null)
					return false;
			}
			else if (!regional.Equals (other.regional))
				return false;

			if (extElem1 == null) {
				if (other.extElem1 != null)
					return false;
			}
			else if (!extElem1.Equals (other.extElem1))
				return false;
			return true;
		}

		/// <summary>
		/// Folds each non-null field into a running value with the multiplier 31, visiting fields
		/// in the same order Equals checks them, so equal objects give equal hashes; null fields
		/// are skipped rather than mixed in. Example: with only id (hash 5) and revision (hash 2)
		/// set, result is 31*1+5 = 36, then 31*36+2 = 1118. Overflow wraps in C#'s default
		/// unchecked context.
		/// </summary>
		public override int GetHashCode ()
		{
			int result = 1;
			if (name != null)
				result = 31 * result + name.GetHashCode ();
			if (id != null)
				result = 31 * result + id.GetHashCode ();
			if (revision != null)
				result = 31 * result + revision.GetHashCode ();
			if (status != null)
				result = 31 * result + status.GetHashCode ();
			if (moy != null)
				result = 31 * result + moy.GetHashCode ();
			if (timeStamp != null)
				result = 31 * result + timeStamp.GetHashCode ();
			if (enabledLanes != null)
				result = 31 * result + enabledLanes.GetHashCode ();
			if (states != null)
				result = 31 * result + states.GetHashCode ();
			if (maneuverAssistList != null)
				result = 31 * result + maneuverAssistList.GetHashCode ();
			if (regional != null)
				result = 31 * result + regional.GetHashCode ();
			if (extElem1 != null)
				result = 31 * result + extElem1.GetHashCode ();
			return result;
		}

		/// <summary>
		/// Eleven slots: the ten named members plus extElem1. GetElementValue and GetElementName
		/// use the same indices, 0 to 10.
		/// </summary>
		public override int GetElementCount ()
		{
			return 11;
		}

		/// <summary>
		/// Index order follows the declaration order, and indices 0 to 9 equal the context tag
		/// numbers used by the BER codec. Any index outside 0..10 yields null instead of throwing.
		/// </summary>
		public override System.Object GetElementValue (int index)
		{
			switch (index) {
				case 0:
					return name;
				case 1:
					return id;
				case 2:
					return revision;
				case 3:
					return status;
				case 4:
					return moy;
				case 5:
					return timeStamp;
				case 6:
					return enabledLanes;
				case 7:
					return states;
				case 8:
					return maneuverAssistList;
				case 9:
					return regional;
				case 10:
					return (Asn1Type)extElem1;
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns the member name for indices 0 to 9. The extension slot at 10 has no name and
		/// yields null, as does any out-of-range index.
		/// </summary>
		public override System.String GetElementName (int index)
		{
			switch (index) {
				case 0:
					return "name";
				case 1:
					return "id";
				case 2:
					return "revision";
				case 3:
					return "status";
				case 4:
					return "moy";
				case 5:
					return "timeStamp";
				case 6:
					return "enabledLanes";
				case 7:
					return "states";
				case 8:
					return "maneuverAssistList";
				case 9:
					return "regional";
				case 10:
					return null;				default:
					return null;
			}
		}


		
		/* BER/DER Codec */

		public override void Decode (
			Asn1BerDecodeBuffer buffer,
			bool explicitTagging,
			int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is matched here and its length is read
			// from the stream. Otherwise the caller has already consumed the tag and supplies the
			// length. Init runs only after the tag match, and the context tracks how much of that
			// length is still unread.
			int explicitLength = explicitTagging ? MatchTag (buffer, Asn1Tag.SEQUENCE) : implicitLength;
			Init ();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext (buffer, explicitLength);


			// elemLen is reused for every field and receives the matched element's content length.
			// Each field is tried in turn with context class 128 and tag number equal to its
			// index. id, enabledLanes, states, maneuverAssistList and regional carry the
			// constructed flag 32, and the others are primitive (0).
			IntHolder elemLen = new IntHolder ();
			if (context.MatchElemTag ((short)128, (short)0, 0, elemLen, true))  {
				// The bytes consumed by the child decode must equal the declared length exactly,
				// or Asn1InvalidLengthException is thrown. The check is skipped only when the
				// length came back as -9999.
				int lenlen298 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name = new DescriptiveName ();
				name.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("name", -1);
				if (buffer.ByteCount - lenlen298 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
			}

			if (context.MatchElemTag ((short)128, (short)32, 1, elemLen, true))  {
				int lenlen299 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id = new IntersectionReferenceID ();
				id.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("id", -1);
				if (buffer.ByteCount - lenlen299 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
				// For a constructed field whose length is -9999, an EOC tag follows its content,
				// and it must be matched here before the next field's tag can be read.
				if (elemLen.mValue == -9999) {
					MatchTag (buffer, Asn1Tag.EOC);
				}
			}
			else { 
				// id is required, so if its tag does not match at this point the whole decode is
				// abandoned.
				throw new Asn1MissingRequiredException (buffer); 
			}

			// revision and status are required primitive members. Like name, moy and timeStamp,
			// they have no EOC step after the length check.
			if (context.MatchElemTag ((short)128, (short)0, 2, elemLen, true))  {
				int lenlen300 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("revision", -1);
				revision = new MsgCount ();
				revision.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("revision", -1);
				if (buffer.ByteCount - lenlen300 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
			}
			else { 
				throw new Asn1MissingRequiredException (buffer); 
			}

			if (context.MatchElemTag ((short)128, (short)0, 3, elemLen, true))  {
				int lenlen301 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("status", -1);
				status = new IntersectionStatusObject ();
				status.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("status", -1);
				if (buffer.ByteCount - lenlen301 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
			}
			else { 
				throw new Asn1MissingRequiredException (buffer); 
			}

			// moy is optional: if tag 4 does not match, moy stays null from Init and decoding
			// moves on to timeStamp.
			if (context.MatchElemTag ((short)128, (short)0, 4, elemLen, true))  {
				int lenlen302 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("moy", -1);
				moy = new MinuteOfTheYear ();
				moy.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("moy", -1);
				if (buffer.ByteCount - lenlen302 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
			}

			if (context.MatchElemTag ((short)128, (short)0, 5, elemLen, true))  {
				int lenlen303 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp = new DSecond ();
				timeStamp.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
				if (buffer.ByteCount - lenlen303 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
			}

			if (context.MatchElemTag ((short)128, (short)32, 6, elemLen, true))  {
				int lenlen304 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("enabledLanes", -1);
				enabledLanes = new EnabledLaneList ();
				enabledLanes.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("enabledLanes", -1);
				if (buffer.ByteCount - lenlen304 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
				if (elemLen.mValue == -9999) {
					MatchTag (buffer, Asn1Tag.EOC);
				}
			}

			// states is the last required member; everything after it is optional.
			if (context.MatchElemTag ((short)128, (short)32, 7, elemLen, true))  {
				int lenlen305 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("states", -1);
				states = new MovementList ();
				states.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("states", -1);
				if (buffer.ByteCount - lenlen305 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
				if (elemLen.mValue == -9999) {
					MatchTag (buffer, Asn1Tag.EOC);
				}
			}
			else { 
				throw new Asn1MissingRequiredException (buffer); 
			}

			if (context.MatchElemTag ((short)128, (short)32, 8, elemLen, true))  {
				int lenlen306 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
				maneuverAssistList = new ManeuverAssistList ();
				maneuverAssistList.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
				if (buffer.ByteCount - lenlen306 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
				if (elemLen.mValue == -9999) {
					MatchTag (buffer, Asn1Tag.EOC);
				}
			}

			if (context.MatchElemTag ((short)128, (short)32, 9, elemLen, true))  {
				int lenlen307 = buffer.ByteCount;
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new IntersectionState_regional ();
				regional.Decode (buffer, false, elemLen.mValue);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
				if (buffer.ByteCount - lenlen307 != elemLen.mValue &&
					elemLen.mValue != -9999) {
						throw new Asn1InvalidLengthException ();
				}
				if (elemLen.mValue == -9999) {
					MatchTag (buffer, Asn1Tag.EOC);
				}
			}

			// Any bytes still left in the SEQUENCE after tag 9 are read as unknown components, one
			// at a time, into extElem1. When nothing remains, extElem1 is null, so a decoded
			// record holds extension data only if the input had some.
			if (!context.Expired ()) {
				extElem1 = new Asn1OpenExt();
				while (!context.Expired()) {
					extElem1.DecodeEventComponent(buffer);
				}
			} else {
				extElem1 = null;
			}
			// The closing EOC of the SEQUENCE itself is matched only when this call matched the
			// outer tag and its length was -9999. With implicit tagging, the caller handles that
			// step.
			if (explicitTagging && explicitLength == -9999) {
				MatchTag (buffer, Asn1Tag.EOC);
			}

		}

		/// <summary>
		/// Fields are written from last to first, with each value written before its own tag and
		/// length, so the buffer fills back to front and the finished output reads in declared
		/// order. The return value is the total number of bytes added, including the outer SEQUENCE
		/// header when explicitTagging is set.
		/// </summary>
		public override int Encode (Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int encodedLength = 0;
			int encLen;

			// Extension content comes first in this reverse pass so that it ends up after regional
			// in the output. It is written with no extra tag or length of its own.
			if (extElem1 != null) {
				buffer.Context.EventDispatcher.StartElement("extElem1", -1);
				encLen = extElem1.Encode (buffer, false);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("extElem1", -1);
			}

			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				encLen = regional.Encode (buffer, false);
				// EncodeTagAndLength returns the size of the header it wrote, which is added on
				// top of the content length encLen. Example: for regional with 3 content bytes,
				// tag [9] and length 3 take one byte each, so 2 + 3 = 5 bytes are added.
				encodedLength += buffer.EncodeTagAndLength((short)128, (short)32, 9, encLen);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}

			if (maneuverAssistList != null) {
				buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
				encLen = maneuverAssistList.Encode (buffer, false);
				encodedLength += buffer.EncodeTagAndLength((short)128, (short)32, 8, encLen);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
			}

			// states, status, revision and id are required and are encoded here without a null
			// check.
			buffer.Context.EventDispatcher.StartElement("states", -1);
			encLen = states.Encode (buffer, false);
			encodedLength += buffer.EncodeTagAndLength((short)128, (short)32, 7, encLen);
			encodedLength += encLen;
			buffer.Context.EventDispatcher.EndElement("states", -1);

			if (enabledLanes != null) {
				buffer.Context.EventDispatcher.StartElement("enabledLanes", -1);
				encLen = enabledLanes.Encode (buffer, false);
				encodedLength += buffer.EncodeTagAndLength((short)128, (short)32, 6, encLen);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("enabledLanes", -1);
			}

			if (timeStamp != null) {
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				encLen = timeStamp.Encode (buffer, false);
				encodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 5, encLen);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}

			if (moy != null) {
				buffer.Context.EventDispatcher.StartElement("moy", -1);
				encLen = moy.Encode (buffer, false);
				encodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 4, encLen);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("moy", -1);
			}

			buffer.Context.EventDispatcher.StartElement("status", -1);
			encLen = status.Encode (buffer, false);
			encodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 3, encLen);
			encodedLength += encLen;
			buffer.Context.EventDispatcher.EndElement("status", -1);

			buffer.Context.EventDispatcher.StartElement("revision", -1);
			encLen = revision.Encode (buffer, false);
			encodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 2, encLen);
			encodedLength += encLen;
			buffer.Context.EventDispatcher.EndElement("revision", -1);

			buffer.Context.EventDispatcher.StartElement("id", -1);
			encLen = id.Encode (buffer, false);
			encodedLength += buffer.EncodeTagAndLength((short)128, (short)32, 1, encLen);
			encodedLength += encLen;
			buffer.Context.EventDispatcher.EndElement("id", -1);

			// name, at tag 0, is written last in this pass, so it comes first in the output.
			if (name != null) {
				buffer.Context.EventDispatcher.StartElement("name", -1);
				encLen = name.Encode (buffer, false);
				encodedLength += buffer.EncodeTagAndLength((short)128, (short)0, 0, encLen);
				encodedLength += encLen;
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}

			// At this point encodedLength is the total content length of the SEQUENCE, and it
			// becomes the outer length value.
			if (explicitTagging)
				encodedLength += buffer.EncodeTagAndLength (Asn1Tag.SEQUENCE, encodedLength);
			return encodedLength;
		}


		
		/* JSON Codec */

		public override void Decode (Asn1JsonDecodeBuffer buffer)
		{
			// Reads one JSON object whose keys may appear in any order. fieldFlags records which
			// of the ten named keys have been seen, so a repeated key throws
			// Asn1SetDuplicateException. An empty object {} skips the loop and then fails the
			// required-member checks at the end.
			Init ();
			bool[] fieldFlags = new bool[10];
			buffer.ReadCharacter('{');
			if (buffer.NextCharacterIsNot('}')) {
				for (;;) {
					System.String s = buffer.ReadString();
					buffer.ReadCharacter (':');
					if (s.Equals("name")) {
						if (fieldFlags[0])
							throw new Asn1SetDuplicateException("name");
						fieldFlags[0] = true;
						// An explicit JSON null is accepted for an optional member; it leaves the
						// field null but still marks the key as seen, so a later duplicate is
						// rejected. The required keys have no null branch and pass the value
						// straight to the child decoder.
						if (buffer.NextCharacterIs('n')) buffer.ReadNull();
						else {
							name = new DescriptiveName ();
							name.Decode (buffer);
						}
					}
					else if (s.Equals("id")) {
						if (fieldFlags[1])
							throw new Asn1SetDuplicateException("id");
						fieldFlags[1] = true;
						id = new IntersectionReferenceID ();
						id.Decode (buffer);
					}
					else if (s.Equals("revision")) {
						if (fieldFlags[2])
							throw new Asn1SetDuplicateException("revision");
						fieldFlags[2] = true;
						revision = new MsgCount ();
						revision.Decode (buffer);
					}
					else if (s.Equals("status")) {
						if (fieldFlags[3])
							throw new Asn1SetDuplicateException("status");
						fieldFlags[3] = true;
						status = new IntersectionStatusObject ();
						status.Decode (buffer);
					}
					else if (s.Equals("moy")) {
						if (fieldFlags[4])
							throw new Asn1SetDuplicateException("moy");
						fieldFlags[4] = true;
						if (buffer.NextCharacterIs('n')) buffer.ReadNull();
						else {
							moy = new MinuteOfTheYear ();
							moy.Decode (buffer);
						}
					}
					else if (s.Equals("timeStamp")) {
						if (fieldFlags[5])
							throw new Asn1SetDuplicateException("timeStamp");
						fieldFlags[5] = true;
						if (buffer.NextCharacterIs('n')) buffer.ReadNull();
						else {
							timeStamp = new DSecond ();
							timeStamp.Decode (buffer);
						}
					}
					else if (s.Equals("enabledLanes")) {
						if (fieldFlags[6])
							throw new Asn1SetDuplicateException("enabledLanes");
						fieldFlags[6] = true;
						if (buffer.NextCharacterIs('n')) buffer.ReadNull();
						else {
							enabledLanes = new EnabledLaneList ();
							enabledLanes.Decode (buffer);
						}
					}
					else if (s.Equals("states")) {
						if (fieldFlags[7])
							throw new Asn1SetDuplicateException("states");
						fieldFlags[7] = true;
						states = new MovementList ();
						states.Decode (buffer);
					}
					else if (s.Equals("maneuverAssistList")) {
						if (fieldFlags[8])
							throw new Asn1SetDuplicateException("maneuverAssistList");
						fieldFlags[8] = true;
						if (buffer.NextCharacterIs('n')) buffer.ReadNull();
						else {
							maneuverAssistList = new ManeuverAssistList ();
							maneuverAssistList.Decode (buffer);
						}
					}
					else if (s.Equals("regional")) {
						if (fieldFlags[9])
							throw new Asn1SetDuplicateException("regional");
						fieldFlags[9] = true;
						if (buffer.NextCharacterIs('n')) buffer.ReadNull();
						else {
							regional = new IntersectionState_regional ();
							regional.Decode (buffer);
						}
					}
					else {
						// Any key that is not one of the ten names is treated as extension data:
						// extElem1 is created on first use, and each later unknown key is added by
						// DecodeExtension.
						if (extElem1 == null)
							extElem1 = new Asn1OpenExt ();
						extElem1.DecodeExtension (buffer, s);
					}
					// The loop continues only while a comma follows the value. Anything else ends
					// it, and the closing brace must come next.
					if (!buffer.NextCharacterIs(',')) break;
					buffer.ReadCharacter(',');
				}
			}
			buffer.ReadCharacter('}');

			// The required members are checked only after the whole object has been read, because
			// JSON keys can appear in any order.
			if (id == null)
				throw new Asn1MissingRequiredException("id");
			if (revision == null)
				throw new Asn1MissingRequiredException("revision");
			if (status == null)
				throw new Asn1MissingRequiredException("status");
			if (states == null)
				throw new Asn1MissingRequiredException("states");
		}

		public override void Encode (Asn1JsonOutputStream outstream)
		{
			// Keys are written in declared order, one indent level in. Only name can come before
			// id, so commaNeeded decides the separator only in front of id. Every later key gets a
			// leading comma unconditionally, because id is always written. Example: with no
			// optional members the output is {"id":…,"revision":…,"status":…,"states":…}.
			bool commaNeeded = false;
			outstream.Write ('{');
			outstream.IncrLevel ();
			outstream.Indent ();

			if (name != null) {
				outstream.Write('\"');
				outstream.Write("name");
				outstream.Write("\":");
				name.Encode(outstream);
				commaNeeded = true;
			}
			// Each required member throws Asn1MissingRequiredException at its own turn, so
			// whatever was written for earlier keys remains in the stream.
			if (id == null)
				throw new Asn1MissingRequiredException("id");
			if (commaNeeded) {
				outstream.Write(',');
				outstream.Indent ();
			}
			outstream.Write('\"');
			outstream.Write("id");
			outstream.Write("\":");
			id.Encode(outstream);
			commaNeeded = true;

			if (revision == null)
				throw new Asn1MissingRequiredException("revision");
			outstream.Write(',');
			outstream.Indent ();
			outstream.Write('\"');
			outstream.Write("revision");
			outstream.Write("\":");
			revision.Encode(outstream);

			if (status == null)
				throw new Asn1MissingRequiredException("status");
			outstream.Write(',');
			outstream.Indent ();
			outstream.Write('\"');
			outstream.Write("status");
			outstream.Write("\":");
			status.Encode(outstream);

			if (moy != null) {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('\"');
				outstream.Write("moy");
				outstream.Write("\":");
				moy.Encode(outstream);
			}

			if (timeStamp != null) {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('\"');
				outstream.Write("timeStamp");
				outstream.Write("\":");
				timeStamp.Encode(outstream);
			}

			if (enabledLanes != null) {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('\"');
				outstream.Write("enabledLanes");
				outstream.Write("\":");
				enabledLanes.Encode(outstream);
			}

			if (states == null)
				throw new Asn1MissingRequiredException("states");
			outstream.Write(',');
			outstream.Indent ();
			outstream.Write('\"');
			outstream.Write("states");
			outstream.Write("\":");
			states.Encode(outstream);

			if (maneuverAssistList != null) {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('\"');
				outstream.Write("maneuverAssistList");
				outstream.Write("\":");
				maneuverAssistList.Encode(outstream);
			}

			if (regional != null) {
				outstream.Write(',');
				outstream.Indent ();
				outstream.Write('\"');
				outstream.Write("regional");
				outstream.Write("\":");
				regional.Encode(outstream);
			}

			// This code emits only the separator; extElem1 writes its own content.
			if (extElem1 != null) {
				outstream.Write(',');
				outstream.Indent();
				extElem1.Encode(outstream, false);
			}

			outstream.DecrLevel();
			outstream.Indent();
			outstream.Write('}');
		}
		
		/* PER Codec */

		public override void Decode (Asn1PerDecodeBuffer buffer)
		{
			// Reads a preamble of seven bits: the extension bit, then one presence bit for each
			// optional member in declared order (name, moy, timeStamp, enabledLanes,
			// maneuverAssistList, regional). Required members have no bit and are always decoded,
			// so this order and the one in Encode must match exactly.
			Init();
			bool extbit = buffer.DecodeBit("extbit");
			bool namePresent = buffer.DecodeBit("namePresent");
			bool moyPresent = buffer.DecodeBit("moyPresent");
			bool timeStampPresent = buffer.DecodeBit("timeStampPresent");
			bool enabledLanesPresent = buffer.DecodeBit("enabledLanesPresent");
			bool maneuverAssistListPresent = buffer.DecodeBit("maneuverAssistListPresent");
			bool regionalPresent = buffer.DecodeBit("regionalPresent");

			if (namePresent) {
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name = new DescriptiveName ();
				name.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			else name = null;

			buffer.Context.EventDispatcher.StartElement("id", -1);
			id = new IntersectionReferenceID ();
			id.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("id", -1);

			buffer.Context.EventDispatcher.StartElement("revision", -1);
			revision = new MsgCount ();
			revision.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("revision", -1);

			buffer.Context.EventDispatcher.StartElement("status", -1);
			status = new IntersectionStatusObject ();
			status.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("status", -1);

			if (moyPresent) {
				buffer.Context.EventDispatcher.StartElement("moy", -1);
				moy = new MinuteOfTheYear ();
				moy.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("moy", -1);
			}
			else moy = null;

			if (timeStampPresent) {
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp = new DSecond ();
				timeStamp.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			else timeStamp = null;

			if (enabledLanesPresent) {
				buffer.Context.EventDispatcher.StartElement("enabledLanes", -1);
				enabledLanes = new EnabledLaneList ();
				enabledLanes.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("enabledLanes", -1);
			}
			else enabledLanes = null;

			buffer.Context.EventDispatcher.StartElement("states", -1);
			states = new MovementList ();
			states.Decode (buffer);
			buffer.Context.EventDispatcher.EndElement("states", -1);

			if (maneuverAssistListPresent) {
				buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
				maneuverAssistList = new ManeuverAssistList ();
				maneuverAssistList.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
			}
			else maneuverAssistList = null;

			if (regionalPresent) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional = new IntersectionState_regional ();
				regional.Decode (buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			else regional = null;

			// When the extension bit is set, a small length gives the number of additions, then
			// one bit per addition says whether it is present. Example: numExts 3 with bits 1,0,1
			// decodes open types into slots 0 and 2 and stores null at slot 1, so slot numbers
			// stay aligned with the bitmap.
			if (extbit) {
				int numExts = buffer.DecodeSmallLength ();
				int k = 0;
				int bitOffset = buffer.BitOffset;
				bool[] provided = new bool[numExts];
				while (k < numExts)
					provided [k++] = buffer.DecodeBit("unknown");
				k = 0;
				// Because k was just reset to 0, this test only keeps extElem1 null when the count
				// is zero.
				if (k < numExts) {
					extElem1 = new Asn1OpenExt ();
					int ii = 0;
					for (; k < numExts; k++) {
						if (provided [k]) {
							buffer.Context.EventDispatcher.StartElement("...", -1);
							extElem1.DecodeOpenType (buffer, true, ii++);
							buffer.Context.EventDispatcher.EndElement("...", -1);
						}
						else
							extElem1.SetOpenType(null, ii++);
					}
				}
				buffer.ByteAlign();
			}

		}

		public override void Encode (Asn1PerEncodeBuffer buffer)
		{
			// Mirrors Decode bit for bit. The extension bit is set only when extElem1 exists and
			// holds at least one value, and the six presence bits follow in the order Decode reads
			// them. A null required member throws Asn1MissingRequiredException rather than
			// emitting anything.
			bool extbit = (extElem1 != null && extElem1.mValue.Count != 0);
			buffer.EncodeBit (extbit, "extbit");
			buffer.EncodeBit (name != null, null);
			buffer.EncodeBit (moy != null, null);
			buffer.EncodeBit (timeStamp != null, null);
			buffer.EncodeBit (enabledLanes != null, null);
			buffer.EncodeBit (maneuverAssistList != null, null);
			buffer.EncodeBit (regional != null, null);

			if (name != null) {
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}

			if (id != null) {
				buffer.Context.EventDispatcher.StartElement("id", -1);
				id.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("id", -1);
			}
			else throw new Asn1MissingRequiredException("id");

			if (revision != null) {
				buffer.Context.EventDispatcher.StartElement("revision", -1);
				revision.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("revision", -1);
			}
			else throw new Asn1MissingRequiredException("revision");

			if (status != null) {
				buffer.Context.EventDispatcher.StartElement("status", -1);
				status.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("status", -1);
			}
			else throw new Asn1MissingRequiredException("status");

			if (moy != null) {
				buffer.Context.EventDispatcher.StartElement("moy", -1);
				moy.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("moy", -1);
			}

			if (timeStamp != null) {
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}

			if (enabledLanes != null) {
				buffer.Context.EventDispatcher.StartElement("enabledLanes", -1);
				enabledLanes.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("enabledLanes", -1);
			}

			if (states != null) {
				buffer.Context.EventDispatcher.StartElement("states", -1);
				states.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("states", -1);
			}
			else throw new Asn1MissingRequiredException("states");

			if (maneuverAssistList != null) {
				buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
				maneuverAssistList.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
			}

			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode (buffer);
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}


			// The extension block has three steps, matching Decode: the count of values as a small
			// length, the presence bitmap through EncodeExtBits, then the values themselves. Since
			// extbit already requires a non-empty extElem1, dataLength equals
			// extElem1.mValue.Count.
			if (extbit) {
				int dataLength = 0;
				if (extElem1 != null) {
					dataLength += extElem1.mValue.Count;
				}
				buffer.EncodeSmallLength (dataLength);
				if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
					extElem1.EncodeExtBits (buffer);
				}
				if ((extElem1 != null) && (extElem1.mValue.Count > 0)) {
					extElem1.Encode(buffer);
				}
			}

		}


		
		/* XER Codec */

		public void DecodeDocument(System.Xml.XmlReader reader)
		{
			// Decodes a whole XML document: it moves to the first node, requires it to be a start
			// tag, and decodes that element as this record's wrapper (asGroup false).
			reader.Read ();
			if (!reader.IsStartElement ())
				throw new Asn1Exception ("start tag expected");
			Decode (reader, false);
		}

		public void Decode (System.Xml.XmlReader reader, bool asGroup)
		{
			// Reads child elements strictly in declared order. With asGroup false, the reader
			// starts on the wrapper element and steps inside it. With asGroup true, the reader
			// must already sit on the first child, and the wrapper's end tag is left to the
			// caller. After each child, MoveToContent skips whitespace, and the next node must be
			// a start or end tag.
			Init();
			// An empty wrapper element cannot contain the required id, so it is rejected at once.
			bool emptyTag = !asGroup && reader.IsEmptyElement;
			if (!asGroup && emptyTag)
				throw new Asn1MissingRequiredException("id");

			System.String curElemName = null;
			if (!asGroup) {
				reader.Read();
				reader.MoveToContent();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
			}

			// name is the only optional member before id. curElemName carries the name of the
			// element the reader is on into the next block, which is why the id check uses it
			// without rereading LocalName.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				curElemName = reader.LocalName;
				if (curElemName.Equals("name")) {
					name = new DescriptiveName ();
					name.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						curElemName = reader.LocalName;
				}
			}
			// Reaching an end tag here means the content stopped before id, which is reported as a
			// missing member. Any other element name is unexpected, because id must come next.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (curElemName.Equals("id")) {
					id = new IntersectionReferenceID ();
					id.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else
					throw new Asn1XmlUnexpElemExc(curElemName);
			}
			else throw new Asn1MissingRequiredException("id");

			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				curElemName = reader.LocalName;
				if (curElemName.Equals("revision")) {
					revision = new MsgCount ();
					revision.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else
					throw new Asn1XmlUnexpElemExc(curElemName);
			}
			else throw new Asn1MissingRequiredException("revision");

			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				curElemName = reader.LocalName;
				if (curElemName.Equals("status")) {
					status = new IntersectionStatusObject ();
					status.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else
					throw new Asn1XmlUnexpElemExc(curElemName);
			}
			else throw new Asn1MissingRequiredException("status");

			// moy, timeStamp and enabledLanes are optional and are tested in turn against
			// curElemName, so any subset may appear, but only in this order. If none matches, the
			// name falls through unchanged to the states check.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				curElemName = reader.LocalName;
				if (curElemName.Equals("moy")) {
					moy = new MinuteOfTheYear ();
					moy.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						curElemName = reader.LocalName;
				}
				if (curElemName.Equals("timeStamp")) {
					timeStamp = new DSecond ();
					timeStamp.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						curElemName = reader.LocalName;
				}
				if (curElemName.Equals("enabledLanes")) {
					enabledLanes = new EnabledLaneList ();
					enabledLanes.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						curElemName = reader.LocalName;
				}
			}

			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (curElemName.Equals("states")) {
					states = new MovementList ();
					states.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
				}
				else
					throw new Asn1XmlUnexpElemExc(curElemName);
			}
			else throw new Asn1MissingRequiredException("states");

			// maneuverAssistList and regional follow the same optional pattern after states.
			// Whatever element name remains afterwards goes to the extension loop.
			if (reader.NodeType == System.Xml.XmlNodeType.Element) {
				curElemName = reader.LocalName;
				if (curElemName.Equals("maneuverAssistList")) {
					maneuverAssistList = new ManeuverAssistList ();
					maneuverAssistList.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						curElemName = reader.LocalName;
				}
				if (curElemName.Equals("regional")) {
					regional = new IntersectionState_regional ();
					regional.Decode (reader, false);
					reader.MoveToContent ();
					if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
						throw new System.Xml.XmlException("tag expected");
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						curElemName = reader.LocalName;
				}
			}

			// Every element left after regional is captured whole as character data and stored in
			// extElem1 at slot numbers counting up from 0. Unknown XML children are therefore kept
			// as extensions rather than rejected.
			int numExts = 0;
		    while (reader.NodeType == System.Xml.XmlNodeType.Element) {
				Asn1OpenType nextElem = new Asn1OpenType();
				nextElem.SetCharData(Asn1XmlUtil.CaptureElement(reader, false, false), 3);
				reader.MoveToContent ();
				if (reader.NodeType != System.Xml.XmlNodeType.Element && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					throw new System.Xml.XmlException("tag expected");
				if (extElem1 == null)
					extElem1 = new Asn1OpenExt ();
				extElem1.SetOpenType(nextElem, numExts);
				numExts++;
			}
			// Outside group mode, the wrapper's end tag is consumed so that the reader ends just
			// past this element.
			if (!asGroup) {
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
					throw new Asn1XmlUnexpElemExc(reader.LocalName);
				reader.Read();
			}
		}

		public override void Encode (Asn1XerEncoder buffer, System.String elemName)
		{
			// Uses IntersectionState as the tag name when the caller passes null. Children are
			// written in the order the XER decoder expects, with null optional members skipped,
			// followed by extElem1 content and the matching end tag. IncrLevel and DecrLevel
			// bracket the children for indentation.
			if (elemName == null) elemName = "IntersectionState";
			buffer.EncodeStartElement(elemName);
			buffer.IncrLevel();
			if (name != null) {
				buffer.Context.EventDispatcher.StartElement("name", -1);
				name.Encode (buffer, "name");
				buffer.Context.EventDispatcher.EndElement("name", -1);
			}
			buffer.Context.EventDispatcher.StartElement("id", -1);
			id.Encode (buffer, "id");
			buffer.Context.EventDispatcher.EndElement("id", -1);
			buffer.Context.EventDispatcher.StartElement("revision", -1);
			revision.Encode (buffer, "revision");
			buffer.Context.EventDispatcher.EndElement("revision", -1);
			buffer.Context.EventDispatcher.StartElement("status", -1);
			status.Encode (buffer, "status");
			buffer.Context.EventDispatcher.EndElement("status", -1);
			if (moy != null) {
				buffer.Context.EventDispatcher.StartElement("moy", -1);
				moy.Encode (buffer, "moy");
				buffer.Context.EventDispatcher.EndElement("moy", -1);
			}
			if (timeStamp != null) {
				buffer.Context.EventDispatcher.StartElement("timeStamp", -1);
				timeStamp.Encode (buffer, "timeStamp");
				buffer.Context.EventDispatcher.EndElement("timeStamp", -1);
			}
			if (enabledLanes != null) {
				buffer.Context.EventDispatcher.StartElement("enabledLanes", -1);
				enabledLanes.Encode (buffer, "enabledLanes");
				buffer.Context.EventDispatcher.EndElement("enabledLanes", -1);
			}
			buffer.Context.EventDispatcher.StartElement("states", -1);
			states.Encode (buffer, "states");
			buffer.Context.EventDispatcher.EndElement("states", -1);
			if (maneuverAssistList != null) {
				buffer.Context.EventDispatcher.StartElement("maneuverAssistList", -1);
				maneuverAssistList.Encode (buffer, "maneuverAssistList");
				buffer.Context.EventDispatcher.EndElement("maneuverAssistList", -1);
			}
			if (regional != null) {
				buffer.Context.EventDispatcher.StartElement("regional", -1);
				regional.Encode (buffer, "regional");
				buffer.Context.EventDispatcher.EndElement("regional", -1);
			}
			if ((extElem1 != null)) {
				extElem1.Encode(buffer);
			}
			buffer.DecrLevel();
			buffer.EncodeEndElement(elemName);
		}

		public override void Print (System.IO.TextWriter _out, string _varName, int _level)	{
			// Writes a readable tree: the variable name and an opening brace at _level, then each
			// non-null member one level deeper through its own Print, then the closing brace. Null
			// members, required ones included, are skipped without any marker.
			Indent (_out, _level);
			_out.WriteLine (_varName + " {");
			if (name != null) {
				name.Print (_out, "name", _level + 1);
			}
			if (id != null) {
				id.Print (_out, "id", _level + 1);
			}
			if (revision != null) {
				revision.Print (_out, "revision", _level + 1);
			}
			if (status != null) {
				status.Print (_out, "status", _level + 1);
			}
			if (moy != null) {
				moy.Print (_out, "moy", _level + 1);
			}
			if (timeStamp != null) {
				timeStamp.Print (_out, "timeStamp", _level + 1);
			}
			if (enabledLanes != null) {
				enabledLanes.Print (_out, "enabledLanes", _level + 1);
			}
			if (states != null) {
				states.Print (_out, "states", _level + 1);
			}
			if (maneuverAssistList != null) {
				maneuverAssistList.Print (_out, "maneuverAssistList", _level + 1);
			}
			if (regional != null) {
				regional.Print (_out, "regional", _level + 1);
			}
			if (extElem1 != null) {
				// The extension label gets its type name in parentheses only when AsnTypeName is
				// non-null and non-empty, e.g. "extElem1 (Name)"; otherwise it is plain extElem1.
				System.String openTypeName = extElem1.AsnTypeName;
				if (openTypeName != null && !openTypeName.Equals (""))
					openTypeName = " (" + openTypeName + ")";
				else openTypeName = "";
				extElem1.Print (_out, "extElem1" + openTypeName, _level + 1);
			}
			Indent (_out, _level);
			_out.WriteLine ("}");
		}
	}
}
//EOF
