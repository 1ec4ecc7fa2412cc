/*
 * Defines a protobuf message with one bytes field, Data (field 1), built on the Google.Protobuf
 * runtime. The static Parser creates an empty instance and fills it through
 * MergeFrom(CodedInputStream). CalculateSize and WriteTo must produce and measure the same bytes.
 * An empty Data counts as unset, so it is skipped when writing, sizing, hashing and merging.
 * Unrecognised tags are kept in an UnknownFieldSet and written back out, so a read-then-write
 * round trip preserves them.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    // IMessage alone would name the DataModels interface of the enclosing namespace.
    using IMessage = Google.Protobuf.IMessage;

    public sealed class ScatsMessageContainer : IMessage<ScatsMessageContainer>
    {
        /// <summary>
        /// One shared parser; its factory supplies the blank instance that each parse fills.
        /// </summary>
        private static readonly MessageParser<ScatsMessageContainer> _parser = new MessageParser<ScatsMessageContainer>(() => new ScatsMessageContainer());
        /// <summary>
        /// Stays null until an unrecognised tag is read or merged in, so every use checks for null
        /// first.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        public const int DataFieldNumber = 1;
        /// <summary>
        /// Starts as ByteString.Empty rather than null, so Data.Length can be read without a null
        /// check.
        /// </summary>
        private ByteString data_ = Google.Protobuf.ByteString.Empty;

        [DebuggerNonUserCode]
        public static MessageParser<ScatsMessageContainer> Parser => _parser;

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor => ScatsMessageContainerReflection.Descriptor.MessageTypes[0];

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public ScatsMessageContainer()
        {
        }

        [DebuggerNonUserCode]
        public ScatsMessageContainer(ScatsMessageContainer other)
            : this()
        {
            data_ = other.data_;
            // Only the unknown fields are cloned; the ByteString is shared because it is
            // immutable.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public ScatsMessageContainer Clone() => new ScatsMessageContainer(this);

        [DebuggerNonUserCode]
        public ByteString Data
        {
            get => data_;
            // Null throws ArgumentNullException; assign ByteString.Empty to clear the field.
            set => data_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) => Equals(other as ScatsMessageContainer);

        [DebuggerNonUserCode]
        public bool Equals(ScatsMessageContainer other)
        {
            if (other == null)
            {
                return false;
            }

            if ((object)other == this)
            {
                return true;
            }

            // ByteString overloads != to compare contents, so two distinct instances holding the
            // same bytes are equal.
            if (Data != other.Data)
            {
                return false;
            }

            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int num = 1;
            if (Data.Length != 0)
            {
                num ^= ((object)Data).GetHashCode();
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
            if (Data.Length != 0)
            {
                // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
                output.WriteRawTag(10);
                output.WriteBytes(Data);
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
            if (Data.Length != 0)
            {
                // One tag byte plus the length prefix and payload; 3 bytes of Data give 1 + 1 + 3
                // = 5.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeBytesSize(Data);
            }

            if (_unknownFields != null)
            {
                num += _unknownFields.CalculateSize();
            }

            return num;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(ScatsMessageContainer other)
        {
            if (other == null)
            {
                return;
            }

            // Only a non-empty Data overrides, so a merge cannot clear a field back to empty.
            if (other.Data.Length != 0)
            {
                Data = other.Data;
            }

            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                if (num != 10)
                {
                    // Any tag other than 10 is stored as an unknown field rather than dropped.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    continue;
                }

                // If tag 10 appears more than once, the last value read wins.
                Data = input.ReadBytes();
            }
        }
    }
}
