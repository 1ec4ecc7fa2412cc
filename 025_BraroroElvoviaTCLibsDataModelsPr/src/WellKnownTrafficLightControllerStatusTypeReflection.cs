/*
 * Builds and caches the protobuf file descriptor for the WellKnownTrafficLightControllerStatusType
 * enum. When the class is first used, the static constructor decodes a long Base64 payload made of
 * twenty-two joined pieces, passes the bytes to FileDescriptor.FromGeneratedCode with no imported
 * files, and binds the resulting descriptor to that enum type. Descriptor returns the same
 * instance on every call, for example to read the enum's values through protobuf reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownTrafficLightControllerStatusType.proto</summary>
  public static class WellKnownTrafficLightControllerStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownTrafficLightControllerStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Access runs the static constructor first, so the descriptor returned is the one built
      // there and is never an unassigned field.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only place that writes this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per process, before the first static member access, and the runtime lets only one
    /// thread execute it; a failure leaves the class unusable, with TypeInitializationException on
    /// every later access.
    /// </summary>
    static WellKnownTrafficLightControllerStatusTypeReflection() {
      // The pieces are joined strictly in the order written and then decoded; changing any of them
      // alters the descriptor bytes, and invalid Base64 raises FormatException during type
      // initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ci9XZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyU3RhdHVzVHlwZS5w",
            "cm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1",
            "Zir3BgopV2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5",
            "cGUSNAowV2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5",
            "cGVfTm9JbmZvEAASMAosV2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxl",
            "clN0YXR1c1R5cGVfT24QARI1CjFXZWxsS25vd25UcmFmZmljTGlnaHRDb250",
            "cm9sbGVyU3RhdHVzVHlwZV9Qb3dlclVwEAISMgouV2VsbEtub3duVHJhZmZp",
            "Y0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5cGVfRGFyaxADEjMKL1dlbGxLbm93",
            "blRyYWZmaWNMaWdodENvbnRyb2xsZXJTdGF0dXNUeXBlX0ZsYXNoEAQSOgo2",
            "V2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5cGVfUGFy",
            "dGlhbEZsYXNoEAUSNAowV2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxl",
            "clN0YXR1c1R5cGVfQWxsUmVkEAYSPQo5V2VsbEtub3duVHJhZmZpY0xpZ2h0",
            "Q29udHJvbGxlclN0YXR1c1R5cGVfRmFpbHVyZU1vZGVEYXJrEAcSPgo6V2Vs",
            "bEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5cGVfRmFpbHVy",
            "ZU1vZGVGbGFzaBAIEjkKNVdlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xs",
            "ZXJTdGF0dXNUeXBlX1BhcnRpYWxEYXJrEAkSNQoxV2VsbEtub3duVHJhZmZp",
            "Y0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5cGVfVGltZW91dBBkEjMKL1dlbGxL",
            "bm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJTdGF0dXNUeXBlX0Vycm9yEGUS",
            "MgouV2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlclN0YXR1c1R5cGVf",
            "QnVzeRBmEjUKMVdlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJTdGF0",
            "dXNUeXBlX0Jsb2NrZWQQZxI/CjpXZWxsS25vd25UcmFmZmljTGlnaHRDb250",
            "cm9sbGVyU3RhdHVzVHlwZV9FcnJvckluVHJhbnNsYXRlEOcHYgZwcm90bzM="));
      // An empty dependency array means no imported descriptors are resolved. The one enum type is
      // matched by position to the enum in the decoded bytes, and null records that there are no
      // message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownTrafficLightControllerStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
