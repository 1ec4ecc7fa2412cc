/*
 * Encodes the Situation protobuf message and registers the reflection data that describes it.
 * SituationReflection's static constructor builds a file descriptor from embedded bytes and from
 * the wrapper, timestamp, Parameter, Sender and Icon descriptors, and binds thirteen property
 * names to the Situation class and its parser. Situation.Descriptor takes the first message type
 * from that descriptor. Situation mixes plain int32 fields, nested messages, nullable wrapper
 * fields whose null means absent, and repeated fields, and it keeps one set of presence rules
 * across WriteTo, CalculateSize, both MergeFrom overloads, Equals and GetHashCode. Unrecognised
 * input fields are kept and re-emitted after the known ones.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    // IMessage alone would name the DataModels interface of the enclosing namespace.
    using IMessage = Google.Protobuf.IMessage;

    /// <summary>Holder for reflection information generated from Situation.proto</summary>
    public static class SituationReflection
    {
        /// <summary>
        /// Assigned once by the static constructor, which runs before any static member is first
        /// used, so Descriptor is not seen as null from outside.
        /// </summary>
        private static FileDescriptor descriptor;

        public static FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static SituationReflection()
        {
            // The serialized descriptor is stored as Base64 text split across several literals and
            // joined before decoding.
            byte[] descriptorData = Convert.FromBase64String(string.Concat(
                "Cg9TaXR1YXRpb24ucHJvdG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFN",
                "b2RlbHMuUHJvdG9idWYaHmdvb2dsZS9wcm90b2J1Zi93cmFwcGVycy5wcm90",
                "bxofZ29vZ2xlL3Byb3RvYnVmL3RpbWVzdGFtcC5wcm90bxoPUGFyYW1ldGVy",
                "LnByb3RvGgxTZW5kZXIucHJvdG8aCkljb24ucHJvdG8i0gQKCVNpdHVhdGlv",
                "bhJACgZTZW5kZXIYASABKAsyMC5Td2FyY28uTWl6YXIuVEMuTGlicy5EYXRh",
                "TW9kZWxzLlByb3RvYnVmLlNlbmRlchIxCg1TaXR1YXRpb25UaW1lGAIgASgL",
                "MhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIQCghUeXBlQ29kZRgDIAEo",
                "BRITCgtTdWJUeXBlQ29kZRgEIAEoBRI8CgRJY29uGAUgASgLMi4uU3dhcmNv",
                "Lk1pemFyLlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1Zi5JY29uEjQKD0Jh",
                "bGxvb25EdXJhdGlvbhgGIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZh",
                "bHVlEjAKC09tbmlhQXJlYUlkGAcgASgLMhsuZ29vZ2xlLnByb3RvYnVmLklu",
                "dDMyVmFsdWUSMQoMT2JqZWN0VHlwZUlkGAggASgLMhsuZ29vZ2xlLnByb3Rv",
                "YnVmLkludDMyVmFsdWUSLQoIT2JqZWN0SWQYCSABKAsyGy5nb29nbGUucHJv",
                "dG9idWYuSW50MzJWYWx1ZRJHCgpQYXJhbWV0ZXJzGAogAygLMjMuU3dhcmNv",
                "Lk1pemFyLlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1Zi5QYXJhbWV0ZXIS",
                "NgoQRGVkdXBsaWNhdGlvbktleRgLIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
                "dHJpbmdWYWx1ZRIPCgdVc2Vyc0lkGAwgAygFEg8KB0FyZWFzSWQYDSADKAVi",
                "BnByb3RvMw=="));
            // The dependency descriptors are passed in so the message's references to their types
            // can be resolved. The name array is matched to Situation's properties in field order
            // for reflection access, such as the JSON text that ToString produces.
            descriptor = FileDescriptor.FromGeneratedCode(descriptorData,
                new FileDescriptor[]
                {
                    WrappersReflection.Descriptor,
                    TimestampReflection.Descriptor,
                    ParameterReflection.Descriptor,
                    SenderReflection.Descriptor,
                    IconReflection.Descriptor
                },
                new GeneratedClrTypeInfo(null, new GeneratedClrTypeInfo[]
                {
                    new GeneratedClrTypeInfo(typeof(Situation), Situation.Parser,
                        new[] { "Sender", "SituationTime", "TypeCode", "SubTypeCode", "Icon", "BalloonDuration", "OmniaAreaId", "ObjectTypeId", "ObjectId", "Parameters", "DeduplicationKey", "UsersId", "AreasId" },
                        null, null, null)
                }));
        }
    }

    #region Messages
    /// <summary>
    /// Wrapper fields (int? and the string key) keep absent (null) apart from a present 0 or "".
    /// TypeCode and SubTypeCode cannot, because 0 is both their default and a value that is never
    /// written.
    /// </summary>
    public sealed class Situation : IMessage<Situation>, IMessage, IEquatable<Situation>, IDeepCloneable<Situation>
    {
        private static readonly MessageParser<Situation> _parser = new MessageParser<Situation>(() => new Situation());
        private UnknownFieldSet _unknownFields;

        public const int SenderFieldNumber = 1;
        /// <summary>
        /// Nested message fields are null when absent; reading or merging creates an instance when
        /// needed.
        /// </summary>
        private Sender sender_;

        public const int SituationTimeFieldNumber = 2;
        private Timestamp situationTime_;

        public const int TypeCodeFieldNumber = 3;
        private int typeCode_;

        public const int SubTypeCodeFieldNumber = 4;
        private int subTypeCode_;

        public const int IconFieldNumber = 5;
        private Icon icon_;

        public const int BalloonDurationFieldNumber = 6;
        /// <summary>
        /// Codec for an Int32Value wrapper under tag 50 (field 6, wire type 2). The number travels
        /// inside a nested message, so null and 0 stay distinct on the wire.
        /// </summary>
        private static readonly FieldCodec<int?> _single_balloonDuration_codec = FieldCodec.ForStructWrapper<int>(50);
        private int? balloonDuration_;

        public const int OmniaAreaIdFieldNumber = 7;
        private static readonly FieldCodec<int?> _single_omniaAreaId_codec = FieldCodec.ForStructWrapper<int>(58);
        private int? omniaAreaId_;

        public const int ObjectTypeIdFieldNumber = 8;
        private static readonly FieldCodec<int?> _single_objectTypeId_codec = FieldCodec.ForStructWrapper<int>(66);
        private int? objectTypeId_;

        public const int ObjectIdFieldNumber = 9;
        private static readonly FieldCodec<int?> _single_objectId_codec = FieldCodec.ForStructWrapper<int>(74);
        private int? objectId_;

        public const int ParametersFieldNumber = 10;
        /// <summary>
        /// Tag 82 is field 10, length-delimited; each Parameter is written as its own tagged entry.
        /// </summary>
        private static readonly FieldCodec<Parameter> _repeated_parameters_codec = FieldCodec.ForMessage(82, Parameter.Parser);
        private readonly RepeatedField<Parameter> parameters_ = new RepeatedField<Parameter>();

        public const int DeduplicationKeyFieldNumber = 11;
        /// <summary>
        /// ForClassWrapper&lt;string&gt; encodes a StringValue wrapper, so a null DeduplicationKey
        /// means absent while "" is a present empty string.
        /// </summary>
        private static readonly FieldCodec<string> _single_deduplicationKey_codec = FieldCodec.ForClassWrapper<string>(90);
        private string deduplicationKey_;

        public const int UsersIdFieldNumber = 12;
        /// <summary>
        /// Tag 98 is field 12 with wire type 2, the packed form in which WriteTo emits the ints;
        /// reading also accepts the unpacked tag 96.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_usersId_codec = FieldCodec.ForInt32(98);
        /// <summary>
        /// Only the copy constructor assigns this field; callers change its contents through
        /// UsersId instead of assigning a new list.
        /// </summary>
        private readonly RepeatedField<int> usersId_ = new RepeatedField<int>();

        public const int AreasIdFieldNumber = 13;
        private static readonly FieldCodec<int> _repeated_areasId_codec = FieldCodec.ForInt32(106);
        private readonly RepeatedField<int> areasId_ = new RepeatedField<int>();

        [DebuggerNonUserCode]
        public static MessageParser<Situation> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return SituationReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public Situation()
        {
        }

        [DebuggerNonUserCode]
        public Situation(Situation other) : this()
        {
            // Nested messages are cloned, so the copy and the source never share a Sender,
            // Timestamp or Icon instance.
            sender_ = other.sender_ != null ? other.sender_.Clone() : null;
            situationTime_ = other.situationTime_ != null ? other.situationTime_.Clone() : null;
            typeCode_ = other.typeCode_;
            subTypeCode_ = other.subTypeCode_;
            icon_ = other.icon_ != null ? other.icon_.Clone() : null;
            // Nullable ints and strings are values or immutable, so plain assignment copies them
            // fully.
            BalloonDuration = other.BalloonDuration;
            OmniaAreaId = other.OmniaAreaId;
            ObjectTypeId = other.ObjectTypeId;
            ObjectId = other.ObjectId;
            // The readonly lists can be replaced here because this is a constructor.
            parameters_ = other.parameters_.Clone();
            DeduplicationKey = other.DeduplicationKey;
            usersId_ = other.usersId_.Clone();
            areasId_ = other.areasId_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public Situation Clone()
        {
            return new Situation(this);
        }

        [DebuggerNonUserCode]
        public Sender Sender
        {
            get { return sender_; }
            // Setting null removes the field; these setters do no null check, unlike the string
            // properties of SimpleParameter.
            set { sender_ = value; }
        }

        [DebuggerNonUserCode]
        public Timestamp SituationTime
        {
            get { return situationTime_; }
            set { situationTime_ = value; }
        }

        [DebuggerNonUserCode]
        public int TypeCode
        {
            get { return typeCode_; }
            // Setting 0 here has the same encoded effect as never setting the field.
            set { typeCode_ = value; }
        }

        [DebuggerNonUserCode]
        public int SubTypeCode
        {
            get { return subTypeCode_; }
            set { subTypeCode_ = value; }
        }

        [DebuggerNonUserCode]
        public Icon Icon
        {
            get { return icon_; }
            set { icon_ = value; }
        }

        [DebuggerNonUserCode]
        public int? BalloonDuration
        {
            get { return balloonDuration_; }
            set { balloonDuration_ = value; }
        }

        [DebuggerNonUserCode]
        public int? OmniaAreaId
        {
            get { return omniaAreaId_; }
            set { omniaAreaId_ = value; }
        }

        [DebuggerNonUserCode]
        public int? ObjectTypeId
        {
            get { return objectTypeId_; }
            set { objectTypeId_ = value; }
        }

        [DebuggerNonUserCode]
        public int? ObjectId
        {
            get { return objectId_; }
            set { objectId_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<Parameter> Parameters
        {
            // There is no setter: the list is created once, and callers add or clear entries in
            // place.
            get { return parameters_; }
        }

        [DebuggerNonUserCode]
        public string DeduplicationKey
        {
            get { return deduplicationKey_; }
            set { deduplicationKey_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<int> UsersId
        {
            get { return usersId_; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<int> AreasId
        {
            get { return areasId_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as Situation);
        }

        [DebuggerNonUserCode]
        public bool Equals(Situation other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(Sender, other.Sender)) return false;
            if (!object.Equals(SituationTime, other.SituationTime)) return false;
            if (TypeCode != other.TypeCode) return false;
            if (SubTypeCode != other.SubTypeCode) return false;
            if (!object.Equals(Icon, other.Icon)) return false;
            // Nullable comparison: null equals only null, so an absent value differs from a
            // present 0.
            if (BalloonDuration != other.BalloonDuration) return false;
            if (OmniaAreaId != other.OmniaAreaId) return false;
            if (ObjectTypeId != other.ObjectTypeId) return false;
            if (ObjectId != other.ObjectId) return false;
            // RepeatedField equality compares elements in order, so the same ids in another order
            // make the messages unequal.
            if (!parameters_.Equals(other.parameters_)) return false;
            if (DeduplicationKey != other.DeduplicationKey) return false;
            if (!usersId_.Equals(other.usersId_)) return false;
            if (!areasId_.Equals(other.areasId_)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Each field enters the XOR only when set, mirroring what Equals checks; the repeated
            // fields are hashed even when empty.
            if (sender_ != null) hash ^= Sender.GetHashCode();
            if (situationTime_ != null) hash ^= SituationTime.GetHashCode();
            if (TypeCode != 0) hash ^= TypeCode.GetHashCode();
            if (SubTypeCode != 0) hash ^= SubTypeCode.GetHashCode();
            if (icon_ != null) hash ^= Icon.GetHashCode();
            // A present BalloonDuration of 0 still contributes, because the test is on null, not
            // on zero.
            if (balloonDuration_ != null) hash ^= BalloonDuration.GetHashCode();
            if (omniaAreaId_ != null) hash ^= OmniaAreaId.GetHashCode();
            if (objectTypeId_ != null) hash ^= ObjectTypeId.GetHashCode();
            if (objectId_ != null) hash ^= ObjectId.GetHashCode();
            hash ^= parameters_.GetHashCode();
            if (deduplicationKey_ != null) hash ^= DeduplicationKey.GetHashCode();
            hash ^= usersId_.GetHashCode();
            hash ^= areasId_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Fields are written in field-number order. Tag 10 is field 1 with wire type 2, and 24
            // and 32 below are fields 3 and 4 as varints.
            if (sender_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Sender);
            }
            if (situationTime_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(SituationTime);
            }
            // A TypeCode of 0 is omitted, and a reader gets 0 back as the default; a negative
            // value is written as a ten-byte varint.
            if (TypeCode != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(TypeCode);
            }
            if (SubTypeCode != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(SubTypeCode);
            }
            if (icon_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(Icon);
            }
            if (balloonDuration_ != null)
            {
                // The codec writes tag 50 and then a nested Int32Value message; a present 0 is
                // still written, because only null skips it.
                _single_balloonDuration_codec.WriteTagAndValue(output, BalloonDuration);
            }
            if (omniaAreaId_ != null)
            {
                _single_omniaAreaId_codec.WriteTagAndValue(output, OmniaAreaId);
            }
            if (objectTypeId_ != null)
            {
                _single_objectTypeId_codec.WriteTagAndValue(output, ObjectTypeId);
            }
            if (objectId_ != null)
            {
                _single_objectId_codec.WriteTagAndValue(output, ObjectId);
            }
            // An empty list writes nothing, so no presence check is needed.
            parameters_.WriteTo(output, _repeated_parameters_codec);
            if (deduplicationKey_ != null)
            {
                _single_deduplicationKey_codec.WriteTagAndValue(output, DeduplicationKey);
            }
            usersId_.WriteTo(output, _repeated_usersId_codec);
            areasId_.WriteTo(output, _repeated_areasId_codec);
            // Unknown fields always go last, so re-encoding a parsed message can move them after
            // known fields that came later in the source bytes.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // When this message is written as a nested field, the output stream uses this result
            // as its length prefix, so the conditions here must match WriteTo exactly.
            int size = 0;
            if (sender_ != null)
            {
                // The 1 is the tag byte, which is enough for every field here because field
                // numbers up to 15 fit in one varint byte. ComputeMessageSize adds the length
                // prefix and the nested size.
                size += 1 + CodedOutputStream.ComputeMessageSize(Sender);
            }
            if (situationTime_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(SituationTime);
            }
            if (TypeCode != 0)
            {
                // ComputeInt32Size gives 1 byte for 0 to 127, 2 for 300 (so 1 + 2 = 3 here) and 10
                // for any negative value.
                size += 1 + CodedOutputStream.ComputeInt32Size(TypeCode);
            }
            if (SubTypeCode != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(SubTypeCode);
            }
            if (icon_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Icon);
            }
            if (balloonDuration_ != null)
            {
                // The codec's size already includes its own tag, length prefix and wrapper
                // content, so no separate 1 is added.
                size += _single_balloonDuration_codec.CalculateSizeWithTag(BalloonDuration);
            }
            if (omniaAreaId_ != null)
            {
                size += _single_omniaAreaId_codec.CalculateSizeWithTag(OmniaAreaId);
            }
            if (objectTypeId_ != null)
            {
                size += _single_objectTypeId_codec.CalculateSizeWithTag(ObjectTypeId);
            }
            if (objectId_ != null)
            {
                size += _single_objectId_codec.CalculateSizeWithTag(ObjectId);
            }
            // Covers the tag and each element, or the packed block for the int lists; an empty
            // list adds 0.
            size += parameters_.CalculateSize(_repeated_parameters_codec);
            if (deduplicationKey_ != null)
            {
                size += _single_deduplicationKey_codec.CalculateSizeWithTag(DeduplicationKey);
            }
            size += usersId_.CalculateSize(_repeated_usersId_codec);
            size += areasId_.CalculateSize(_repeated_areasId_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(Situation other)
        {
            if (other == null)
            {
                return;
            }
            // A nested message is merged field by field into the existing instance, after creating
            // one if absent, rather than being replaced.
            if (other.sender_ != null)
            {
                if (sender_ == null)
                {
                    sender_ = new Sender();
                }
                Sender.MergeFrom(other.Sender);
            }
            if (other.situationTime_ != null)
            {
                if (situationTime_ == null)
                {
                    situationTime_ = new Timestamp();
                }
                SituationTime.MergeFrom(other.SituationTime);
            }
            // Plain scalars are overwritten only when other holds a non-default value, so a 0 in
            // other never clears a set TypeCode.
            if (other.TypeCode != 0)
            {
                TypeCode = other.TypeCode;
            }
            if (other.SubTypeCode != 0)
            {
                SubTypeCode = other.SubTypeCode;
            }
            if (other.icon_ != null)
            {
                if (icon_ == null)
                {
                    icon_ = new Icon();
                }
                Icon.MergeFrom(other.Icon);
            }
            if (other.balloonDuration_ != null)
            {
                // A present 0 in other only fills an absent field. With 5 here and 0 in other the
                // value stays 5; with null here it becomes 0; with 7 in other it becomes 7.
                if (balloonDuration_ == null || other.BalloonDuration != 0)
                {
                    BalloonDuration = other.BalloonDuration;
                }
            }
            if (other.omniaAreaId_ != null)
            {
                if (omniaAreaId_ == null || other.OmniaAreaId != 0)
                {
                    OmniaAreaId = other.OmniaAreaId;
                }
            }
            if (other.objectTypeId_ != null)
            {
                if (objectTypeId_ == null || other.ObjectTypeId != 0)
                {
                    ObjectTypeId = other.ObjectTypeId;
                }
            }
            if (other.objectId_ != null)
            {
                if (objectId_ == null || other.ObjectId != 0)
                {
                    ObjectId = other.ObjectId;
                }
            }
            // Repeated fields are appended, not replaced: ids [1,2] merged with [2,3] give
            // [1,2,2,3].
            parameters_.Add(other.parameters_);
            if (other.deduplicationKey_ != null)
            {
                // Uses the same rule as the wrapper ints, with "" as the zero value.
                if (deduplicationKey_ == null || other.DeduplicationKey != "")
                {
                    DeduplicationKey = other.DeduplicationKey;
                }
            }
            usersId_.Add(other.usersId_);
            areasId_.Add(other.areasId_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Reads until ReadTag returns 0 at end of input. A field seen twice is handled like a
            // merge: a later scalar wins and nested messages combine.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Any tag without a case is kept, including a known field number sent with an
                    // unexpected wire type.
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10:
                        {
                            if (sender_ == null)
                            {
                                sender_ = new Sender();
                            }
                            // ReadMessage merges into the existing Sender, so a second occurrence
                            // of field 1 adds to the first instead of replacing it.
                            input.ReadMessage(sender_);
                            break;
                        }
                    case 18:
                        {
                            if (situationTime_ == null)
                            {
                                situationTime_ = new Timestamp();
                            }
                            input.ReadMessage(situationTime_);
                            break;
                        }
                    case 24:
                        {
                            TypeCode = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            SubTypeCode = input.ReadInt32();
                            break;
                        }
                    case 42:
                        {
                            if (icon_ == null)
                            {
                                icon_ = new Icon();
                            }
                            input.ReadMessage(icon_);
                            break;
                        }
                    case 50:
                        {
                            // Follows the zero-keeps-existing rule of MergeFrom(Situation): a
                            // later occurrence holding 0 does not clear an earlier non-zero value.
                            int? value = _single_balloonDuration_codec.Read(input);
                            if (balloonDuration_ == null || value != 0)
                            {
                                BalloonDuration = value;
                            }
                            break;
                        }
                    case 58:
                        {
                            int? value = _single_omniaAreaId_codec.Read(input);
                            if (omniaAreaId_ == null || value != 0)
                            {
                                OmniaAreaId = value;
                            }
                            break;
                        }
                    case 66:
                        {
                            int? value = _single_objectTypeId_codec.Read(input);
                            if (objectTypeId_ == null || value != 0)
                            {
                                ObjectTypeId = value;
                            }
                            break;
                        }
                    case 74:
                        {
                            int? value = _single_objectId_codec.Read(input);
                            if (objectId_ == null || value != 0)
                            {
                                ObjectId = value;
                            }
                            break;
                        }
                    case 82:
                        {
                            // Each occurrence of tag 82 adds one Parameter to the list.
                            parameters_.AddEntriesFrom(input, _repeated_parameters_codec);
                            break;
                        }
                    case 90:
                        {
                            string value = _single_deduplicationKey_codec.Read(input);
                            // A later empty key does not clear an earlier non-empty one, but it
                            // does fill an absent key with "".
                            if (deduplicationKey_ == null || value != "")
                            {
                                DeduplicationKey = value;
                            }
                            break;
                        }
                    // Tag 98 is the packed form, holding many ints in one length-delimited block,
                    // and 96 is a single varint. AddEntriesFrom reads whichever form the tag
                    // shows, so both encodings are accepted.
                    case 98:
                    case 96:
                        {
                            usersId_.AddEntriesFrom(input, _repeated_usersId_codec);
                            break;
                        }
                    case 106:
                    // Same dual-form rule for field 13: 106 is packed and 104 is a single varint.
                    case 104:
                        {
                            areasId_.AddEntriesFrom(input, _repeated_areasId_codec);
                            break;
                        }
                }
            }
        }
    }
    #endregion
}
