/*
 * Holds the generated protobuf code for EmergencyNotificationUI, a proto3 message with an int32
 * UserId (field 1) and a string Notification (field 2). The reflection class builds the file
 * descriptor once from embedded bytes and links it to the message class, its parser and its
 * property names. The message class writes, sizes, merges and compares its two fields. It keeps
 * any unrecognised fields so that they are written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf.UserInterface {

  /// <summary>Holder for reflection information generated from EmergencyNotificationUI.proto</summary>
  public static partial class EmergencyNotificationUIReflection {
    #region Descriptor
    /// <summary>File descriptor for EmergencyNotificationUI.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static EmergencyNotificationUIReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1FbWVyZ2VuY3lOb3RpZmljYXRpb25VSS5wcm90bxI2U3dhcmNvLk1pemFy",
            "LlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1Zi5Vc2VySW50ZXJmYWNlIj8K",
            "F0VtZXJnZW5jeU5vdGlmaWNhdGlvblVJEg4KBlVzZXJJZBgBIAEoBRIUCgxO",
            "b3RpZmljYXRpb24YAiABKAliBnByb3RvMw=="));
      // The empty array means the descriptor has no imported files. The property names must match
      // the field order in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.UserInterface.EmergencyNotificationUI), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.UserInterface.EmergencyNotificationUI.Parser, new[]{ "UserId", "Notification" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class EmergencyNotificationUI : pb::IMessage<EmergencyNotificationUI> {
    private static readonly pb::MessageParser<EmergencyNotificationUI> _parser = new pb::MessageParser<EmergencyNotificationUI>(() => new EmergencyNotificationUI());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EmergencyNotificationUI> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.UserInterface.EmergencyNotificationUIReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmergencyNotificationUI() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmergencyNotificationUI(EmergencyNotificationUI other) : this() {
      userId_ = other.userId_;
      notification_ = other.notification_;
      // The unknown fields are cloned, so the copy and the original do not share that set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmergencyNotificationUI Clone() {
      return new EmergencyNotificationUI(this);
    }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private int userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "Notification" field.</summary>
    public const int NotificationFieldNumber = 2;
    private string notification_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Notification {
      get { return notification_; }
      set {
        // Null is rejected; an empty string is the proto3 default and means "not set".
        notification_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EmergencyNotificationUI);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EmergencyNotificationUI other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (Notification != other.Notification) return false;
      // Unknown fields take part in equality, so two messages with the same known values but
      // different extra wire data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (Notification.Length != 0) hash ^= Notification.GetHashCode();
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
      if (UserId != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint). Fields holding their
        // default value are skipped.
        output.WriteRawTag(8);
        output.WriteInt32(UserId);
      }
      if (Notification.Length != 0) {
        // Tag 18 is (2 << 3) | 2, meaning field 2 with a length-delimited wire type.
        output.WriteRawTag(18);
        output.WriteString(Notification);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        // Each tag takes one byte because the field numbers are below 16. For example, UserId 5
        // adds 1 + 1 = 2 bytes, and Notification "hi" adds 1 + 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserId);
      }
      if (Notification.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Notification);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EmergencyNotificationUI other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite the current ones, so merging can never reset a field
      // back to 0 or to an empty string.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.Notification.Length != 0) {
        Notification = other.Notification;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field seen more than
      // once keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags that this class does not know are stored in the unknown field set instead of
            // being dropped, so WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            UserId = input.ReadInt32();
            break;
          }
          case 18: {
            Notification = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
