/*
 * Defines a protobuf message with an int32 Id, the strings Name and Description, and a nested
 * SenderType message, numbered 1 to 4 and built on the Google.Protobuf runtime. Parsing goes
 * through the static Parser into MergeFrom(CodedInputStream), and serialization through
 * CalculateSize and WriteTo, which must agree. Default values count as unset: Id 0, an empty
 * string and a null Type are skipped when writing, sizing, hashing and merging. The copy
 * constructor deep-copies the nested Type. Merges update it field by field rather than replacing
 * it. Unrecognised tags are kept in an UnknownFieldSet.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    // IMessage alone would name the DataModels interface of the enclosing namespace.
    using IMessage = Google.Protobuf.IMessage;

    public sealed class Sender : IMessage<Sender>
    {
        private static readonly MessageParser<Sender> _parser = new MessageParser<Sender>(() => new Sender());
        private UnknownFieldSet _unknownFields;
        public const int IdFieldNumber = 1;
        private int id_;
        public const int NameFieldNumber = 2;
        public const int DescriptionFieldNumber = 3;
        public const int TypeFieldNumber = 4;
        /// <summary>
        /// Null means field 4 is absent; unlike the strings, it has no non-null default.
        /// </summary>
        private SenderType type_;
        private string name_ = "";
        private string description_ = "";

        [DebuggerNonUserCode]
        public static MessageParser<Sender> Parser => _parser;

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor => SenderReflection.Descriptor.MessageTypes[0];

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public Sender()
        {
        }

        [DebuggerNonUserCode]
        public Sender(Sender other)
            : this()
        {
            id_ = other.id_;
            name_ = other.name_;
            description_ = other.description_;
            // The nested message is cloned so the copy and the original never share a mutable
            // SenderType.
            type_ = other.type_ != null ? other.type_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public Sender Clone() => new Sender(this);

        [DebuggerNonUserCode]
        public int Id
        {
            get => id_;
            // There is no range check; negative values are legal but encode as a ten-byte varint.
            set => id_ = value;
        }

        [DebuggerNonUserCode]
        public string Name
        {
            get => name_;
            set => name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string Description
        {
            get => description_;
            set => description_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public SenderType Type
        {
            get => type_;
            // Accepts null, which leaves field 4 out of the encoded message.
            set => type_ = value;
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) => Equals(other as Sender);

        [DebuggerNonUserCode]
        public bool Equals(Sender other)
        {
            if (other == null)
            {
                return false;
            }

            if ((object)other == this)
            {
                return true;
            }

            if (Id != other.Id)
            {
                return false;
            }

            if (Name != other.Name)
            {
                return false;
            }

            if (Description != other.Description)
            {
                return false;
            }

            // object.Equals handles a null Type on either side before deferring to SenderType's
            // own Equals.
            if (!object.Equals(Type, other.Type))
            {
                return false;
            }

            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int num = 1;
            // The hash starts at 1 and XORs in only non-default fields, which keeps it consistent
            // with Equals.
            if (Id != 0)
            {
                num ^= Id.GetHashCode();
            }

            if (Name.Length != 0)
            {
                num ^= Name.GetHashCode();
            }

            if (Description.Length != 0)
            {
                num ^= Description.GetHashCode();
            }

            if (type_ != null)
            {
                num ^= Type.GetHashCode();
            }

            if (_unknownFields != null)
            {
                num ^= ((object)_unknownFields).GetHashCode();
            }

            return num;
        }

        [DebuggerNonUserCode]
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (Id != 0)
            {
                // Tag 8 is field 1 with wire type 0 (varint); tags 18, 26 and 34 are fields 2 to 4
                // with wire type 2.
                output.WriteRawTag(8);
                output.WriteInt32(Id);
            }

            if (Name.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Name);
            }

            if (Description.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Description);
            }

            if (type_ != null)
            {
                output.WriteRawTag(34);
                // WriteMessage writes the nested message after a length prefix.
                output.WriteMessage(Type);
            }

            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int num = 0;
            if (Id != 0)
            {
                // For Id 300 the varint takes 2 bytes, so this adds 1 + 2 = 3.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
            }

            if (Name.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
            }

            if (Description.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Description);
            }

            if (type_ != null)
            {
                // ComputeMessageSize includes the nested message's own length prefix.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Type);
            }

            if (_unknownFields != null)
            {
                num += _unknownFields.CalculateSize();
            }

            return num;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(Sender other)
        {
            if (other == null)
            {
                return;
            }

            if (other.Id != 0)
            {
                Id = other.Id;
            }

            if (other.Name.Length != 0)
            {
                Name = other.Name;
            }

            if (other.Description.Length != 0)
            {
                Description = other.Description;
            }

            if (other.type_ != null)
            {
                // The nested message from other is merged into this one, after creating an empty
                // SenderType if none exists. Fields already set here survive unless other sets
                // them.
                if (type_ == null)
                {
                    type_ = new SenderType();
                }

                Type.MergeFrom(other.Type);
            }

            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8u:
                        Id = input.ReadInt32();
                        break;
                    case 18u:
                        Name = input.ReadString();
                        break;
                    case 26u:
                        Description = input.ReadString();
                        break;
                    case 34u:
                        // Repeated occurrences of field 4 merge into the same SenderType instead
                        // of replacing it.
                        if (type_ == null)
                        {
                            type_ = new SenderType();
                        }

                        input.ReadMessage(type_);
                        break;
                }
            }
        }
    }
}
