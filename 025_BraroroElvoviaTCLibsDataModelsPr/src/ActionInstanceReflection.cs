/*
 * Builds the protobuf file descriptor for ActionInstance.proto once, when the class is first used,
 * and exposes it through Descriptor. The descriptor is parsed from embedded serialized bytes and
 * registers the ActionInstance message with its parser and six field property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from ActionInstance.proto</summary>
  public static partial class ActionInstanceReflection {

    #region Descriptor
    /// <summary>File descriptor for ActionInstance.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor, so Descriptor is never read before it is set.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ActionInstanceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRBY3Rpb25JbnN0YW5jZS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMu",
            "RGF0YU1vZGVscy5Qcm90b2J1ZiJ9Cg5BY3Rpb25JbnN0YW5jZRIKCgJJZBgB",
            "IAEoAxIWCg5Ob3RpZmljYXRpb25JZBgCIAEoAxIYChBBY3Rpb25UZW1wbGF0",
            "ZUlkGAMgASgDEgsKA1VybBgEIAEoCRIMCgROYW1lGAUgASgJEhIKCkljb25C",
            "YXNlNjQYBiABKAliBnByb3RvMw=="));
      // The empty array means this descriptor imports no other .proto files. The property name
      // order must match the field order in the serialized descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ActionInstance.Parser, new[]{ "Id", "NotificationId", "ActionTemplateId", "Url", "Name", "IconBase64" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
