/*
 * Exposes protobuf reflection metadata for a single enum. A static constructor decodes a
 * base64-embedded file descriptor and binds it to the DiagnosticStatusType CLR enum, and the
 * Descriptor property then returns it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from DiagnosticStatusType.proto</summary>
  public static partial class DiagnosticStatusTypeReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor runs before Descriptor is first read, so the getter does not see an
    /// unset field in normal use.
    /// </summary>
    static DiagnosticStatusTypeReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpEaWFnbm9zdGljU3RhdHVzVHlwZS5wcm90bxIoU3dhcmNvLk1pemFyLlRD",
            "LkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1Zio3ChREaWFnbm9zdGljU3RhdHVz",
            "VHlwZRIfChtEaWFnbm9zdGljU3RhdHVzVHlwZV9TdGF0dXMQAGIGcHJvdG8z"));
      // The empty array means no dependency descriptors are supplied, and null means no nested
      // message types are registered.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.DiagnosticStatusType), }, null));
    }
    #endregion

  }
  #region Enums
  public enum DiagnosticStatusType {
    /// <summary>
    /// Zero is the only value, so an unset field of this enum type reads as Status.
    /// </summary>
    [pbr::OriginalName("DiagnosticStatusType_Status")] Status = 0,
  }

  #endregion

}

#endregion Designer generated code
