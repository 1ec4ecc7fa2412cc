/*
 * Defines a protobuf message of seven string fields, ValidFrom, ValidTo, Minutes, Hours, Days,
 * Months and Years, numbered 1 to 7 and built on the Google.Protobuf runtime. The static Parser
 * creates an empty instance and fills it through MergeFrom(CodedInputStream). WriteTo and
 * CalculateSize produce and measure the same encoding, so both must change together when a field
 * is added. Every string starts empty and rejects null. An empty string counts as unset: it is not
 * written, sized, hashed or copied by a merge. Unrecognised tags are kept in an UnknownFieldSet
 * and written back after the known fields.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    // IMessage alone would name the DataModels interface of the enclosing namespace.
    using IMessage = Google.Protobuf.IMessage;

    public sealed class ScheduledValidity : IMessage<ScheduledValidity>
    {
        private static readonly MessageParser<ScheduledValidity> _parser = new MessageParser<ScheduledValidity>(() => new ScheduledValidity());
        /// <summary>
        /// Null until an unknown tag is read or merged in; every member checks for null before
        /// using it.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// These numbers fix each field's wire tag and must match the descriptor built in
        /// ScheduledValidityReflection.
        /// </summary>
        public const int ValidFromFieldNumber = 1;
        public const int ValidToFieldNumber = 2;
        public const int MinutesFieldNumber = 3;
        public const int HoursFieldNumber = 4;
        public const int DaysFieldNumber = 5;
        public const int MonthsFieldNumber = 6;
        public const int YearsFieldNumber = 7;
        /// <summary>
        /// Each string starts empty, not null, so the Length checks below never meet a null.
        /// </summary>
        private string validFrom_ = "";
        private string validTo_ = "";
        private string minutes_ = "";
        private string hours_ = "";
        private string days_ = "";
        private string months_ = "";
        private string years_ = "";

        [DebuggerNonUserCode]
        public static MessageParser<ScheduledValidity> Parser => _parser;

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor => ScheduledValidityReflection.Descriptor.MessageTypes[0];

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public ScheduledValidity()
        {
        }

        [DebuggerNonUserCode]
        public ScheduledValidity(ScheduledValidity other)
            : this()
        {
            validFrom_ = other.validFrom_;
            validTo_ = other.validTo_;
            minutes_ = other.minutes_;
            hours_ = other.hours_;
            days_ = other.days_;
            months_ = other.months_;
            years_ = other.years_;
            // Strings are immutable and shared as they are; only the unknown fields need cloning.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public ScheduledValidity Clone() => new ScheduledValidity(this);

        [DebuggerNonUserCode]
        public string ValidFrom
        {
            get => validFrom_;
            // CheckNotNull throws ArgumentNullException on null; assign an empty string to clear
            // the field.
            set => validFrom_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string ValidTo
        {
            get => validTo_;
            set => validTo_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string Minutes
        {
            get => minutes_;
            set => minutes_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string Hours
        {
            get => hours_;
            set => hours_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string Days
        {
            get => days_;
            set => days_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string Months
        {
            get => months_;
            set => months_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public string Years
        {
            get => years_;
            set => years_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) => Equals(other as ScheduledValidity);

        [DebuggerNonUserCode]
        public bool Equals(ScheduledValidity other)
        {
            if (other == null)
            {
                return false;
            }

            if ((object)other == this)
            {
                return true;
            }

            // String equality is ordinal and by content. Fields are checked in field-number order,
            // and the first mismatch returns false.
            if (ValidFrom != other.ValidFrom)
            {
                return false;
            }

            if (ValidTo != other.ValidTo)
            {
                return false;
            }

            if (Minutes != other.Minutes)
            {
                return false;
            }

            if (Hours != other.Hours)
            {
                return false;
            }

            if (Days != other.Days)
            {
                return false;
            }

            if (Months != other.Months)
            {
                return false;
            }

            if (Years != other.Years)
            {
                return false;
            }

            // object.Equals covers the cases where one or both unknown-field sets are null.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // The hash starts at 1 and XORs in only non-empty fields. Empty means unset, so
            // messages that are Equal always get equal hashes.
            int num = 1;
            if (ValidFrom.Length != 0)
            {
                num ^= ValidFrom.GetHashCode();
            }

            if (ValidTo.Length != 0)
            {
                num ^= ValidTo.GetHashCode();
            }

            if (Minutes.Length != 0)
            {
                num ^= Minutes.GetHashCode();
            }

            if (Hours.Length != 0)
            {
                num ^= Hours.GetHashCode();
            }

            if (Days.Length != 0)
            {
                num ^= Days.GetHashCode();
            }

            if (Months.Length != 0)
            {
                num ^= Months.GetHashCode();
            }

            if (Years.Length != 0)
            {
                num ^= Years.GetHashCode();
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
            if (ValidFrom.Length != 0)
            {
                // The tag for field n with wire type 2 is (n << 3) | 2, giving 10, 18, 26, 34, 42,
                // 50 and 58 for fields 1 to 7.
                output.WriteRawTag(10);
                output.WriteString(ValidFrom);
            }

            if (ValidTo.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(ValidTo);
            }

            if (Minutes.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Minutes);
            }

            if (Hours.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(Hours);
            }

            if (Days.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(Days);
            }

            if (Months.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Months);
            }

            if (Years.Length != 0)
            {
                output.WriteRawTag(58);
                output.WriteString(Years);
            }

            // Unknown fields are written last, after the known fields in field-number order.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int num = 0;
            if (ValidFrom.Length != 0)
            {
                // Each tag fits in one byte because the field numbers are below 16.
                // ComputeStringSize adds the UTF-8 byte count and its varint prefix, so "10" costs
                // 1 + 1 + 2 = 4 bytes.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ValidFrom);
            }

            if (ValidTo.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ValidTo);
            }

            if (Minutes.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Minutes);
            }

            if (Hours.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Hours);
            }

            if (Days.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Days);
            }

            if (Months.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Months);
            }

            if (Years.Length != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Years);
            }

            if (_unknownFields != null)
            {
                num += _unknownFields.CalculateSize();
            }

            return num;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(ScheduledValidity other)
        {
            if (other == null)
            {
                return;
            }

            // Only non-empty strings from other overwrite, so a merge never blanks a field already
            // set here.
            if (other.ValidFrom.Length != 0)
            {
                ValidFrom = other.ValidFrom;
            }

            if (other.ValidTo.Length != 0)
            {
                ValidTo = other.ValidTo;
            }

            if (other.Minutes.Length != 0)
            {
                Minutes = other.Minutes;
            }

            if (other.Hours.Length != 0)
            {
                Hours = other.Hours;
            }

            if (other.Days.Length != 0)
            {
                Days = other.Days;
            }

            if (other.Months.Length != 0)
            {
                Months = other.Months;
            }

            if (other.Years.Length != 0)
            {
                Years = other.Years;
            }

            // Unknown fields from both messages are combined rather than replaced.
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            // ReadTag returns 0 at the end of the input, which ends the loop; a repeated tag
            // overwrites the earlier value.
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    default:
                        // Unrecognised tags are kept as unknown fields. These include a known
                        // field number with another wire type, such as tag 8 for field 1.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10u:
                        ValidFrom = input.ReadString();
                        break;
                    case 18u:
                        ValidTo = input.ReadString();
                        break;
                    case 26u:
                        Minutes = input.ReadString();
                        break;
                    case 34u:
                        Hours = input.ReadString();
                        break;
                    case 42u:
                        Days = input.ReadString();
                        break;
                    case 50u:
                        Months = input.ReadString();
                        break;
                    case 58u:
                        Years = input.ReadString();
                        break;
                }
            }
        }
    }
}
