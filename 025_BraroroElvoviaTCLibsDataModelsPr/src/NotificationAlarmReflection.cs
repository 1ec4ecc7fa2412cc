/*
 * Builds, once, the protobuf file descriptor for NotificationAlarm.proto. It links that descriptor
 * to the .NET NotificationAlarm type and its parser, and it depends on the descriptor from
 * NotificationAlarmItemReflection. Reading Descriptor triggers the static constructor, which first
 * needs that dependency's descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from NotificationAlarm.proto</summary>
  public static class NotificationAlarmReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static NotificationAlarmReflection() {
      // The serialized descriptor is stored as base64 text and decoded into bytes here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdOb3RpZmljYXRpb25BbGFybS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxp",
            "YnMuRGF0YU1vZGVscy5Qcm90b2J1ZhobTm90aWZpY2F0aW9uQWxhcm1JdGVt",
            "LnByb3RvInwKEU5vdGlmaWNhdGlvbkFsYXJtEhcKD0Fzc29jaWF0ZWRBc3Nl",
            "dBgBIAEoCRJOCgVJdGVtcxgCIAMoCzI/LlN3YXJjby5NaXphci5UQy5MaWJz",
            "LkRhdGFNb2RlbHMuUHJvdG9idWYuTm90aWZpY2F0aW9uQWxhcm1JdGVtYgZw",
            "cm90bzM="));
      // Reading NotificationAlarmItemReflection.Descriptor here runs that class's static setup
      // first. NotificationAlarm is registered as a message type with no enum types, and its
      // property names AssociatedAsset and Items are listed in field order for reflection.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.NotificationAlarmItemReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.NotificationAlarm), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.NotificationAlarm.Parser, new[]{ "AssociatedAsset", "Items" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
