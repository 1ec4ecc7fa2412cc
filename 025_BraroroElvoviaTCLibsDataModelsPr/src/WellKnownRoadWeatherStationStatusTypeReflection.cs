/*
 * Builds and caches the protobuf descriptor for the WellKnownRoadWeatherStationStatusType enum.
 * The constructor decodes Base64 text into descriptor bytes, creates a FileDescriptor that has no
 * dependencies, and attaches the enum type. Descriptor returns that instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownRoadWeatherStationStatusType.proto</summary>
  public static class WellKnownRoadWeatherStationStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownRoadWeatherStationStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Type initialization completes before this getter returns, so the field is already
      // assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor assigns this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, triggered by the first static member access.
    /// </summary>
    static WellKnownRoadWeatherStationStatusTypeReflection() {
      // The concatenated text must be valid Base64, or FormatException stops type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CitXZWxsS25vd25Sb2FkV2VhdGhlclN0YXRpb25TdGF0dXNUeXBlLnByb3Rv",
            "EihTd2FyY28uTWl6YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKrcB",
            "CiVXZWxsS25vd25Sb2FkV2VhdGhlclN0YXRpb25TdGF0dXNUeXBlEjAKLFdl",
            "bGxLbm93blJvYWRXZWF0aGVyU3RhdGlvblN0YXR1c1R5cGVfTm9JbmZvEAAS",
            "LAooV2VsbEtub3duUm9hZFdlYXRoZXJTdGF0aW9uU3RhdHVzVHlwZV9VcBAB",
            "Ei4KKldlbGxLbm93blJvYWRXZWF0aGVyU3RhdGlvblN0YXR1c1R5cGVfRG93",
            "bhACYgZwcm90bzM="));
      // The empty array supplies no imported descriptors; one enum type is bound and the null
      // argument means no message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownRoadWeatherStationStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
