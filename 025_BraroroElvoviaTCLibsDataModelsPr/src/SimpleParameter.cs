/*
 * Holds a key/value pair of strings as a protobuf message and handles its binary encoding,
 * merging, cloning, equality and diagnostic JSON text. Values leave through WriteTo, whose byte
 * count CalculateSize predicts using the same skip-if-empty rules. They come back through
 * MergeFrom(CodedInputStream), and any tag the switch does not match is kept in _unknownFields and
 * written again after the known fields. An empty string is the default and is never put on the
 * wire, so an empty value and an absent value cannot be told apart.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    // IMessage alone would name the DataModels interface of the enclosing namespace.
    using IMessage = Google.Protobuf.IMessage;

    #region Messages
    public sealed class SimpleParameter : IMessage<SimpleParameter>, IMessage, IEquatable<SimpleParameter>, IDeepCloneable<SimpleParameter>
    {
        /// <summary>
        /// The parser creates each instance through the parameterless constructor and then merges
        /// the input into it.
        /// </summary>
        private static readonly MessageParser<SimpleParameter> _parser = new MessageParser<SimpleParameter>(() => new SimpleParameter());
        /// <summary>
        /// Stays null until an unrecognised field is read or merged; every member here treats null
        /// as having no unknown fields.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public const int KeyFieldNumber = 1;
        public const int ValueFieldNumber = 2;

        private string key_ = "";
        private string value_ = "";

        [DebuggerNonUserCode]
        public static MessageParser<SimpleParameter> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return SimpleParameterReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public SimpleParameter()
        {
        }

        [DebuggerNonUserCode]
        public SimpleParameter(SimpleParameter other) : this()
        {
            // Strings are immutable, so sharing the references is a full copy; only the
            // unknown-field set needs cloning.
            key_ = other.key_;
            value_ = other.value_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public SimpleParameter Clone()
        {
            return new SimpleParameter(this);
        }

        [DebuggerNonUserCode]
        public string Key
        {
            get { return key_; }
            // Null is rejected with an exception, so use "" to clear the field, which then drops
            // out of the encoding.
            set { key_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public string Value
        {
            get { return value_; }
            set { value_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as SimpleParameter);
        }

        [DebuggerNonUserCode]
        public bool Equals(SimpleParameter other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Key != other.Key) return false;
            if (Value != other.Value) return false;
            // Two null unknown sets compare equal; otherwise the set's own equality decides.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Empty strings are skipped, so an empty message with no unknown fields hashes to 1.
            if (Key.Length != 0) hash ^= Key.GetHashCode();
            if (Value.Length != 0) hash ^= Value.GetHashCode();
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
            if (Key.Length != 0)
            {
                // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited);
                // 18 below is field 2 built the same way.
                output.WriteRawTag(10);
                output.WriteString(Key);
            }
            if (Value.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Value);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Key.Length != 0)
            {
                // One tag byte plus the length prefix and UTF-8 bytes, so Key "abc" adds 1 + 1 + 3
                // = 5.
                size += 1 + CodedOutputStream.ComputeStringSize(Key);
            }
            if (Value.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Value);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(SimpleParameter other)
        {
            if (other == null)
            {
                return;
            }
            // An empty value in other never overwrites a non-empty value here, so merging acts as
            // an overlay where non-empty wins.
            if (other.Key.Length != 0)
            {
                Key = other.Key;
            }
            if (other.Value.Length != 0)
            {
                Value = other.Value;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input; a key field that appears twice is assigned twice,
            // so the last occurrence wins.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // A tag with no case, including field 1 or 2 sent with a wire type other
                        // than 2, is stored rather than dropped.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10:
                        Key = input.ReadString();
                        break;
                    case 18:
                        Value = input.ReadString();
                        break;
                }
            }
        }
    }
    #endregion
}
