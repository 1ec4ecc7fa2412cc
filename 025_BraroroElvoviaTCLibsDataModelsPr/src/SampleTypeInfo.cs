/*
 * Defines a message that pairs a SampleType value (field 1) with a SampleUnitType value (field 2),
 * plus a static holder that builds its protobuf file descriptor from serialized bytes and links it
 * to the two enum descriptors it depends on. Encoding, sizing and hashing treat a field equal to
 * Generic as absent. Tags the reader does not recognize are kept in an unknown-field set so
 * WriteTo emits them again. Parsing goes through the static Parser, which creates an empty
 * instance and fills it with MergeFrom(CodedInputStream).
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>Holder for reflection information generated from SampleTypeInfo.proto</summary>
    public static class SampleTypeInfoReflection
    {
        #region Descriptor

        private static pbr::FileDescriptor descriptor;

        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        /// <summary>
        /// Reading SampleTypeReflection.Descriptor and SampleUnitTypeReflection.Descriptor for the
        /// dependency array runs those classes' static constructors first, so the enum descriptors
        /// exist before this file's fields are linked to them. The names "Type" and "Unit" bind the
        /// descriptor's fields, in field order, to the C# properties of the same names, and reading
        /// SampleTypeInfo.Parser here initializes that class's static parser.
        /// </summary>
        static SampleTypeInfoReflection()
        {
            descriptor = pbr::FileDescriptor.FromGeneratedCode(
                System.Convert.FromBase64String(
                    string.Concat(
                        "ChRTYW1wbGVUeXBlSW5mby5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMu", "RGF0YU1vZGVscy5Qcm90b2J1ZhoQU2FtcGxlVHlwZS5wcm90bxoUU2FtcGxl", "VW5pdFR5cGUucHJvdG8inAEKDlNhbXBsZVR5cGVJbmZvEkIKBFR5cGUYASAB", "KA4yNC5Td2FyY28uTWl6YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVm", "LlNhbXBsZVR5cGUSRgoEVW5pdBgCIAEoDjI4LlN3YXJjby5NaXphci5UQy5M", "aWJzLkRhdGFNb2RlbHMuUHJvdG9idWYuU2FtcGxlVW5pdFR5cGViBnByb3Rv", "Mw=="
                    )), new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleTypeReflection.Descriptor, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitTypeReflection.Descriptor, },
                new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleTypeInfo), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleTypeInfo.Parser, new[]{ "Type", "Unit" }, null, null, null)
                }));
        }

        #endregion
    }

    #region Messages

    public sealed class SampleTypeInfo : pb::IMessage<SampleTypeInfo>
    {
        /// <summary>
        /// Holds input fields whose tags are neither 8 nor 16; it stays null until one is seen, so
        /// every use is null-checked or passed through an UnknownFieldSet helper.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SampleTypeInfo> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor
        {
            // Relies on this message being the first message type in the file descriptor built
            // above.
            get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleTypeInfoReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SampleTypeInfo()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SampleTypeInfo(SampleTypeInfo other) : this()
        {
            type_ = other.type_;
            unit_ = other.unit_;
            // The unknown fields pass through UnknownFieldSet.Clone rather than being assigned, so
            // the copy does not share the original's set.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SampleTypeInfo Clone()
        {
            return new SampleTypeInfo(this);
        }

        /// <summary>Field number for the "Type" field.</summary>
        public const int TypeFieldNumber = 1;

        /// <summary>
        /// Starts at Generic, the value WriteTo, CalculateSize and GetHashCode treat as unset, so a
        /// fresh instance encodes to zero bytes.
        /// </summary>
        private global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType type_ = global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType.Generic;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType Type
        {
            get { return type_; }
            set
            {
                type_ = value;
            }
        }

        /// <summary>Field number for the "Unit" field.</summary>
        public const int UnitFieldNumber = 2;

        private global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType unit_ = global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType.Generic;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType Unit
        {
            get { return unit_; }
            set
            {
                unit_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            return Equals(other as SampleTypeInfo);
        }

        /// <summary>
        /// A null argument gives false, and so does a non-SampleTypeInfo passed through the object
        /// overload. Unknown fields are compared too, so two messages with the same Type and Unit
        /// but different unrecognized input are not equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SampleTypeInfo other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (Type != other.Type) return false;
            if (Unit != other.Unit) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in only non-Generic fields and any unknown set, so a fresh
            // instance hashes to 1. Messages that Equals accepts hash alike because the same
            // values feed both.
            int hash = 1;
            if (Type != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType.Generic) hash ^= Type.GetHashCode();
            if (Unit != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType.Generic) hash ^= Unit.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Raw tag 8 is field 1 with varint wire type ((1 &lt;&lt; 3) | 0), and 16 is field 2 ((2
        /// &lt;&lt; 3) | 0). Unknown fields are appended after the known ones.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (Type != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType.Generic)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int) Type);
            }

            if (Unit != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType.Generic)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int) Unit);
            }

            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Must match WriteTo byte for byte: each present field costs one tag byte plus the
            // varint length of its value. A Type with numeric value 3 adds 1 + 1 = 2, one of 300
            // adds 1 + 2 = 3, and a negative value adds 1 + 10.
            int size = 0;
            if (Type != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType.Generic)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
            }

            if (Unit != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType.Generic)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Unit);
            }

            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SampleTypeInfo other)
        {
            // Null leaves this message untouched. Only non-Generic values overwrite, so a merge
            // can set a field but never reset it to Generic.
            if (other == null)
            {
                return;
            }

            if (other.Type != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType.Generic)
            {
                Type = other.Type;
            }

            if (other.Unit != global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType.Generic)
            {
                Unit = other.Unit;
            }

            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop; empty input leaves every
            // field as it was.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Any other tag, including field 1 or 2 sent with another wire type, is
                        // stored rather than rejected.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8:
                    {
                        // The int is cast without a range check, so a number outside the enum's
                        // members is kept as that raw value. A repeated tag overwrites the earlier
                        // value.
                        Type = (global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType) input.ReadEnum();
                    }
                        break;
                    case 16:
                    {
                        Unit = (global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType) input.ReadEnum();
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Each parse calls this factory for a fresh empty instance, so parsed messages never share
        /// state.
        /// </summary>
        private static readonly pb::MessageParser<SampleTypeInfo> _parser = new pb::MessageParser<SampleTypeInfo>(() => new SampleTypeInfo());
    }

    #endregion
}
