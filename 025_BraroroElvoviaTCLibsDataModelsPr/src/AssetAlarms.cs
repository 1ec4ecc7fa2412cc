/*
 * Pairs an asset uid with a list of Alarm messages for protobuf serialisation.
 * AssetAlarmsReflection builds the file descriptor once, in its static constructor, from embedded
 * descriptor bytes, and links it to AlarmReflection's descriptor because the Alarms field refers
 * to Alarm. AssetAlarms follows the same pattern as Asset: WriteTo and CalculateSize skip an empty
 * uid and write one tagged entry per alarm, merging overwrites the uid only when the new one is
 * non-empty and appends alarms, and unrecognised tags are kept in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from AssetAlarms.proto</summary>
  public static partial class AssetAlarmsReflection {
    #region Descriptor
    /// <summary>File descriptor for AssetAlarms.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor has run before this getter returns, so the value is already built.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AssetAlarmsReflection() {
      // The serialised descriptor is stored as base64 text split into pieces, which are joined and
      // decoded once.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFBc3NldEFsYXJtcy5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0",
            "YU1vZGVscy5Qcm90b2J1ZhoLQWxhcm0ucHJvdG8iYAoLQXNzZXRBbGFybXMS",
            "EAoIQXNzZXRVaWQYASABKAkSPwoGQWxhcm1zGAIgAygLMi8uU3dhcmNvLk1p",
            "emFyLlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1Zi5BbGFybWIGcHJvdG8z"));
      // The dependency array supplies the Alarm descriptor that this file refers to, and reading
      // it initialises AlarmReflection first; the type info links the message to the AssetAlarms
      // class, its parser and the property names AssetUid and Alarms.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AlarmReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetAlarms), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetAlarms.Parser, new[]{ "AssetUid", "Alarms" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AssetAlarms : pb::IMessage<AssetAlarms> {
    /// <summary>
    /// Each parse starts from a new, empty AssetAlarms.
    /// </summary>
    private static readonly pb::MessageParser<AssetAlarms> _parser = new pb::MessageParser<AssetAlarms>(() => new AssetAlarms());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "AssetUid" field.</summary>
    public const int AssetUidFieldNumber = 1;
    /// <summary>
    /// Never null: it starts as "" and the setter rejects null.
    /// </summary>
    private string assetUid_ = "";

    /// <summary>Field number for the "Alarms" field.</summary>
    public const int AlarmsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = 2 &lt;&lt; 3 | 2; each alarm is written as a length-delimited Alarm message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Alarm> _repeated_alarms_codec
        = pb::FieldCodec.ForMessage(18, global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Alarm.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers edit the list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Alarm> alarms_ = new pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Alarm>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<AssetAlarms> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetAlarmsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AssetAlarms() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AssetAlarms(AssetAlarms other) : this() {
      // The uid string is shared, while the alarms list and unknown fields are cloned so that the
      // copy can change on its own.
      assetUid_ = other.assetUid_;
      alarms_ = other.alarms_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AssetAlarms Clone() {
      return new AssetAlarms(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string AssetUid {
      get { return assetUid_; }
      set {
        assetUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.Alarm> Alarms {
      get { return alarms_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not an AssetAlarms becomes null and compares unequal.
      return Equals(other as AssetAlarms);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(AssetAlarms other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The uid compares by value, and the alarms must be equal element by element in the same
      // order.
      if (AssetUid != other.AssetUid) return false;
      if(!alarms_.Equals(other.alarms_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // An empty uid adds nothing, in line with it not being written.
      if (AssetUid.Length != 0) hash ^= AssetUid.GetHashCode();
      hash ^= alarms_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 = 1 << 3 | 2; an empty uid is omitted.
      if (AssetUid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AssetUid);
      }
      // An empty list writes nothing.
      alarms_.WriteTo(output, _repeated_alarms_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (AssetUid.Length != 0) {
        // One tag byte plus the length-prefixed UTF-8 size.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AssetUid);
      }
      size += alarms_.CalculateSize(_repeated_alarms_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(AssetAlarms other) {
      if (other == null) {
        return;
      }
      // An empty uid from the source does not clear this one.
      if (other.AssetUid.Length != 0) {
        AssetUid = other.AssetUid;
      }
      // Alarms are appended after the existing ones, and duplicates are kept.
      alarms_.Add(other.alarms_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input; a repeated tag 10 leaves the last
      // uid read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are stored so that WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            AssetUid = input.ReadString();
            break;
          }
          case 18: {
            // Each tag 18 occurrence adds one Alarm to the end of the list.
            alarms_.AddEntriesFrom(input, _repeated_alarms_codec);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
