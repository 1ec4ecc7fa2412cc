/*
 * Supplies the FileDescriptor for the WellKnownTrafficDetectorAlarmKeyType enum. Its static
 * constructor decodes a Base64 payload, builds the descriptor with no imports and links the enum
 * type. Descriptor returns the shared instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownTrafficDetectorAlarmKeyType.proto</summary>
  public static class WellKnownTrafficDetectorAlarmKeyTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownTrafficDetectorAlarmKeyType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field filled by type initialization, which the runtime runs first.
      get { return descriptor; }
    }
    /// <summary>
    /// Written once in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime guarantees this runs once, even when several threads touch the class at the same
    /// time.
    /// </summary>
    static WellKnownTrafficDetectorAlarmKeyTypeReflection() {
      // Pieces are joined in order and decoded into the serialized descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CipXZWxsS25vd25UcmFmZmljRGV0ZWN0b3JBbGFybUtleVR5cGUucHJvdG8S",
            "KFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMuUHJvdG9idWYqlQEK",
            "JFdlbGxLbm93blRyYWZmaWNEZXRlY3RvckFsYXJtS2V5VHlwZRI4CjRXZWxs",
            "S25vd25UcmFmZmljRGV0ZWN0b3JBbGFybUtleVR5cGVfVmVoaWNsZURldGVj",
            "dG9yEAASMwovV2VsbEtub3duVHJhZmZpY0RldGVjdG9yQWxhcm1LZXlUeXBl",
            "X1B1c2hCdXR0b24QAWIGcHJvdG8z"));
      // No dependency descriptors and no message classes are given; only the single enum type is
      // bound, by position.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownTrafficDetectorAlarmKeyType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
