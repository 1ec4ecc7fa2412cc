/*
 * Builds and caches the protobuf descriptor for the WellKnownOverHeightVehicleDetectorStatusType
 * enum. A static constructor decodes Base64 text into descriptor bytes and passes them to
 * FileDescriptor.FromGeneratedCode with no imports and the enum's CLR type. Descriptor exposes
 * that one instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownOverHeightVehicleDetectorStatusType.proto</summary>
  public static class WellKnownOverHeightVehicleDetectorStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownOverHeightVehicleDetectorStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Touching this property triggers type initialization, so the descriptor exists before it is
      // returned.
      get { return descriptor; }
    }
    /// <summary>
    /// Written once during type initialization.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Executed once per process by the runtime, before the first static member access.
    /// </summary>
    static WellKnownOverHeightVehicleDetectorStatusTypeReflection() {
      // Joined pieces form one Base64 string; decoding fails with FormatException if any piece is
      // damaged.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjJXZWxsS25vd25PdmVySGVpZ2h0VmVoaWNsZURldGVjdG9yU3RhdHVzVHlw",
            "ZS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90",
            "b2J1ZirTAQosV2VsbEtub3duT3ZlckhlaWdodFZlaGljbGVEZXRlY3RvclN0",
            "YXR1c1R5cGUSNwozV2VsbEtub3duT3ZlckhlaWdodFZlaGljbGVEZXRlY3Rv",
            "clN0YXR1c1R5cGVfTm9JbmZvEAASMwovV2VsbEtub3duT3ZlckhlaWdodFZl",
            "aGljbGVEZXRlY3RvclN0YXR1c1R5cGVfVXAQARI1CjFXZWxsS25vd25PdmVy",
            "SGVpZ2h0VmVoaWNsZURldGVjdG9yU3RhdHVzVHlwZV9Eb3duEAJiBnByb3Rv",
            "Mw=="));
      // The single enum type is paired by position with the enum in the decoded bytes; null means
      // there are no message classes to bind.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownOverHeightVehicleDetectorStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
