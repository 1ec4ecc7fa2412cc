/*
 * Holds the protobuf file descriptor for the WellKnownTrafficDetectorStatusType enum. The static
 * constructor decodes the embedded Base64 text, builds a FileDescriptor with no imports, and ties
 * it to that enum type. The Descriptor property returns the one cached instance for reflection use
 * such as looking up enum values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownTrafficDetectorStatusType.proto</summary>
  public static class WellKnownTrafficDetectorStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownTrafficDetectorStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Accessing this property first runs the static constructor, so the returned value is the
      // descriptor built there.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// If decoding or building fails here, all later uses of this class throw
    /// TypeInitializationException.
    /// </summary>
    static WellKnownTrafficDetectorStatusTypeReflection() {
      // The pieces are concatenated in order before decoding; editing any of them changes the
      // descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihXZWxsS25vd25UcmFmZmljRGV0ZWN0b3JTdGF0dXNUeXBlLnByb3RvEihT",
            "d2FyY28uTWl6YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKscCCiJX",
            "ZWxsS25vd25UcmFmZmljRGV0ZWN0b3JTdGF0dXNUeXBlEikKJVdlbGxLbm93",
            "blRyYWZmaWNEZXRlY3RvclN0YXR1c1R5cGVfVXAQABI2CilXZWxsS25vd25U",
            "cmFmZmljRGV0ZWN0b3JTdGF0dXNUeXBlX05vSW5mbxD///////////8BEisK",
            "J1dlbGxLbm93blRyYWZmaWNEZXRlY3RvclN0YXR1c1R5cGVfRG93bhABEjEK",
            "LVdlbGxLbm93blRyYWZmaWNEZXRlY3RvclN0YXR1c1R5cGVfRG93bkJ5VXNl",
            "chACEi8KK1dlbGxLbm93blRyYWZmaWNEZXRlY3RvclN0YXR1c1R5cGVfVGlt",
            "ZWRPdXQQAxItCilXZWxsS25vd25UcmFmZmljRGV0ZWN0b3JTdGF0dXNUeXBl",
            "X0ZvcmNlZBAEYgZwcm90bzM="));
      // The empty dependency array and the single enum type must agree with the decoded
      // descriptor; null means no message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownTrafficDetectorStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
