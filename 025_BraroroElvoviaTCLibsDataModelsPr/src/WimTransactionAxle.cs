/*
 * Defines a protobuf message for one axle record with six fields. Two are plain int32 values
 * (WeightAxle, GroupType), and four are optional int32 values sent as Int32Value wrappers, where
 * null means the field is absent. The reflection class builds the file descriptor once in its
 * static constructor, and the message's Descriptor returns the first message type from it.
 * CalculateSize and WriteTo serialize the message, skipping zero plain fields and null wrapped
 * fields. Parsing goes through the shared Parser, which creates an empty instance and fills it
 * through MergeFrom(CodedInputStream), keeping unmatched tags so they survive copying, comparison
 * and re-serialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WimTransactionAxle.proto</summary>
  public static class WimTransactionAxleReflection {

    #region Descriptor
    /// <summary>File descriptor for WimTransactionAxle.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which runs before any static member is first read, so
    /// Descriptor never returns it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the embedded descriptor bytes and links them to the Timestamp and wrapper
    /// descriptors they import. The name array must list the message's properties in field order so
    /// that reflection maps each field to its accessor.
    /// </summary>
    static WimTransactionAxleReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhXaW1UcmFuc2FjdGlvbkF4bGUucHJvdG8SKFN3YXJjby5NaXphci5UQy5M",
            "aWJzLkRhdGFNb2RlbHMuUHJvdG9idWYaH2dvb2dsZS9wcm90b2J1Zi90aW1l",
            "c3RhbXAucHJvdG8aHmdvb2dsZS9wcm90b2J1Zi93cmFwcGVycy5wcm90byKA",
            "AgoSV2ltVHJhbnNhY3Rpb25BeGxlEhIKCldlaWdodEF4bGUYASABKAUSLwoK",
            "V2VpZ2h0TGVmdBgCIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVl",
            "EjAKC1dlaWdodFJpZ2h0GAMgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMy",
            "VmFsdWUSLAoHU3BhY2luZxgEIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQz",
            "MlZhbHVlEhEKCUdyb3VwVHlwZRgFIAEoBRIyCg1NYXhBeGxlV2VpZ2h0GAYg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWViBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxle.Parser, new[]{ "WeightAxle", "WeightLeft", "WeightRight", "Spacing", "GroupType", "MaxAxleWeight" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Holds information about transactions.
  /// </summary>
  public sealed class WimTransactionAxle : pb::IMessage<WimTransactionAxle> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory returns an empty message that
    /// parsing then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<WimTransactionAxle> _parser = new pb::MessageParser<WimTransactionAxle>(() => new WimTransactionAxle());
    /// <summary>
    /// Holds wire fields whose tags this message does not handle; it stays null until such a field
    /// is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WimTransactionAxle> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because this is the only message type registered for the file descriptor.
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionAxleReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WimTransactionAxle() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WimTransactionAxle(WimTransactionAxle other) : this() {
      // Every field is an int or int?, both value types, so plain assignment gives an independent
      // copy; only the unknown-field set needs an explicit clone.
      weightAxle_ = other.weightAxle_;
      WeightLeft = other.WeightLeft;
      WeightRight = other.WeightRight;
      Spacing = other.Spacing;
      groupType_ = other.groupType_;
      MaxAxleWeight = other.MaxAxleWeight;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WimTransactionAxle Clone() {
      return new WimTransactionAxle(this);
    }

    /// <summary>Field number for the "WeightAxle" field.</summary>
    public const int WeightAxleFieldNumber = 1;
    private int weightAxle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WeightAxle {
      get { return weightAxle_; }
      set {
        weightAxle_ = value;
      }
    }

    /// <summary>Field number for the "WeightLeft" field.</summary>
    public const int WeightLeftFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), because a wrapped value travels as an
    /// embedded Int32Value message.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_weightLeft_codec = pb::FieldCodec.ForStructWrapper<int>(18);
    /// <summary>
    /// Null means the field is absent, while 0 is a present value; the plain int fields cannot make
    /// that distinction.
    /// </summary>
    private int? weightLeft_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? WeightLeft {
      get { return weightLeft_; }
      set {
        weightLeft_ = value;
      }
    }

    /// <summary>Field number for the "WeightRight" field.</summary>
    public const int WeightRightFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 as an embedded message (3 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_weightRight_codec = pb::FieldCodec.ForStructWrapper<int>(26);
    private int? weightRight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? WeightRight {
      get { return weightRight_; }
      set {
        weightRight_ = value;
      }
    }

    /// <summary>Field number for the "Spacing" field.</summary>
    public const int SpacingFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 as an embedded message (4 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_spacing_codec = pb::FieldCodec.ForStructWrapper<int>(34);
    private int? spacing_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? Spacing {
      get { return spacing_; }
      set {
        spacing_ = value;
      }
    }

    /// <summary>Field number for the "GroupType" field.</summary>
    public const int GroupTypeFieldNumber = 5;
    private int groupType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupType {
      get { return groupType_; }
      set {
        groupType_ = value;
      }
    }

    /// <summary>Field number for the "MaxAxleWeight" field.</summary>
    public const int MaxAxleWeightFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 as an embedded message (6 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_maxAxleWeight_codec = pb::FieldCodec.ForStructWrapper<int>(50);
    private int? maxAxleWeight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? MaxAxleWeight {
      get { return maxAxleWeight_; }
      set {
        maxAxleWeight_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WimTransactionAxle);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WimTransactionAxle other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (WeightAxle != other.WeightAxle) return false;
      // Comparing int? values treats null and 0 as different, so a message with WeightLeft absent
      // does not equal one with WeightLeft set to 0.
      if (WeightLeft != other.WeightLeft) return false;
      if (WeightRight != other.WeightRight) return false;
      if (Spacing != other.Spacing) return false;
      if (GroupType != other.GroupType) return false;
      if (MaxAxleWeight != other.MaxAxleWeight) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is non-zero or present. A field left
      // at its default adds nothing, so equal messages hash alike.
      int hash = 1;
      if (WeightAxle != 0) hash ^= WeightAxle.GetHashCode();
      if (weightLeft_ != null) hash ^= WeightLeft.GetHashCode();
      if (weightRight_ != null) hash ^= WeightRight.GetHashCode();
      if (spacing_ != null) hash ^= Spacing.GetHashCode();
      if (GroupType != 0) hash ^= GroupType.GetHashCode();
      if (maxAxleWeight_ != null) hash ^= MaxAxleWeight.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint (1 << 3 | 0). A zero value is not written, and a reader then
      // sees the default of 0.
      if (WeightAxle != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(WeightAxle);
      }
      if (weightLeft_ != null) {
        _single_weightLeft_codec.WriteTagAndValue(output, WeightLeft);
      }
      if (weightRight_ != null) {
        _single_weightRight_codec.WriteTagAndValue(output, WeightRight);
      }
      if (spacing_ != null) {
        _single_spacing_codec.WriteTagAndValue(output, Spacing);
      }
      // Tag 40 is field 5 as a varint (5 << 3 | 0).
      if (GroupType != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(GroupType);
      }
      if (maxAxleWeight_ != null) {
        _single_maxAxleWeight_codec.WriteTagAndValue(output, MaxAxleWeight);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after all known fields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (WeightAxle != 0) {
        // Tags 8 and 40 each fit in one byte, hence the 1. For example, WeightAxle 300 needs a
        // two-byte varint, which gives 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WeightAxle);
      }
      if (weightLeft_ != null) {
        size += _single_weightLeft_codec.CalculateSizeWithTag(WeightLeft);
      }
      if (weightRight_ != null) {
        size += _single_weightRight_codec.CalculateSizeWithTag(WeightRight);
      }
      if (spacing_ != null) {
        size += _single_spacing_codec.CalculateSizeWithTag(Spacing);
      }
      if (GroupType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupType);
      }
      if (maxAxleWeight_ != null) {
        size += _single_maxAxleWeight_codec.CalculateSizeWithTag(MaxAxleWeight);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WimTransactionAxle other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A plain field from the source replaces the current value only when it is non-zero, so
      // merging cannot reset a value to 0.
      if (other.WeightAxle != 0) {
        WeightAxle = other.WeightAxle;
      }
      if (other.weightLeft_ != null) {
        // A present wrapped value is taken when this field is absent or the incoming value is
        // non-zero. For example, current 5 with incoming 0 keeps 5, while current null with
        // incoming 0 sets 0.
        if (weightLeft_ == null || other.WeightLeft != 0) {
          WeightLeft = other.WeightLeft;
        }
      }
      if (other.weightRight_ != null) {
        if (weightRight_ == null || other.WeightRight != 0) {
          WeightRight = other.WeightRight;
        }
      }
      if (other.spacing_ != null) {
        if (spacing_ == null || other.Spacing != 0) {
          Spacing = other.Spacing;
        }
      }
      if (other.GroupType != 0) {
        GroupType = other.GroupType;
      }
      if (other.maxAxleWeight_ != null) {
        if (maxAxleWeight_ == null || other.MaxAxleWeight != 0) {
          MaxAxleWeight = other.MaxAxleWeight;
        }
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A plain field seen twice keeps
      // its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // An unmatched tag is read and stored as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            WeightAxle = input.ReadInt32();
            break;
          }
          case 18: {
            // Read decodes the embedded Int32Value message, and the same absent-or-non-zero rule
            // as in the message merge decides whether it is kept.
            int? value = _single_weightLeft_codec.Read(input);
            if (weightLeft_ == null || value != 0) {
              WeightLeft = value;
            }
            break;
          }
          case 26: {
            int? value = _single_weightRight_codec.Read(input);
            if (weightRight_ == null || value != 0) {
              WeightRight = value;
            }
            break;
          }
          case 34: {
            int? value = _single_spacing_codec.Read(input);
            if (spacing_ == null || value != 0) {
              Spacing = value;
            }
            break;
          }
          case 40: {
            GroupType = input.ReadInt32();
            break;
          }
          case 50: {
            int? value = _single_maxAxleWeight_codec.Read(input);
            if (maxAxleWeight_ == null || value != 0) {
              MaxAxleWeight = value;
            }
            break;
          }
        }
      }
    }

  }

  #endregion
}
#endregion Designer generated code
