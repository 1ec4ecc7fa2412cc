/*
 * Exposes the protobuf file descriptor of the WellKnownTrafficLightControllerOperativeModeType
 * enum. Its static constructor joins twenty-four Base64 pieces, decodes them into descriptor
 * bytes, and builds a FileDescriptor with an empty dependency list that is linked to the enum's
 * CLR type. Every read of the Descriptor property returns that single cached instance, for use
 * through protobuf reflection such as listing or looking up enum values. The class holds no other
 * state.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownTrafficLightControllerOperativeModeType.proto</summary>
  public static class WellKnownTrafficLightControllerOperativeModeTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownTrafficLightControllerOperativeModeType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter returns the field directly; it can only run after type initialization has
      // finished, so the value is the descriptor built there.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once inside the static constructor and only read afterwards, through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this exactly once, before the first static member access, even if several
    /// threads arrive together; if it throws, every later access throws
    /// TypeInitializationException.
    /// </summary>
    static WellKnownTrafficLightControllerOperativeModeTypeReflection() {
      // Concat joins the pieces end to end, so their order matters; the result is decoded into the
      // serialized descriptor bytes, and any malformed piece makes Convert.FromBase64String throw
      // FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjZXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyT3BlcmF0aXZlTW9k",
            "ZVR5cGUucHJvdG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMu",
            "UHJvdG9idWYqxAcKMFdlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJP",
            "cGVyYXRpdmVNb2RlVHlwZRI7CjdXZWxsS25vd25UcmFmZmljTGlnaHRDb250",
            "cm9sbGVyT3BlcmF0aXZlTW9kZVR5cGVfTm9JbmZvEAASOwo3V2VsbEtub3du",
            "VHJhZmZpY0xpZ2h0Q29udHJvbGxlck9wZXJhdGl2ZU1vZGVUeXBlX01hbnVh",
            "bBABEjsKN1dlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJPcGVyYXRp",
            "dmVNb2RlVHlwZV9MaW5rZWQQAhI9CjlXZWxsS25vd25UcmFmZmljTGlnaHRD",
            "b250cm9sbGVyT3BlcmF0aXZlTW9kZVR5cGVfSXNvbGF0ZWQQAxJACjxXZWxs",
            "S25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyT3BlcmF0aXZlTW9kZVR5cGVf",
            "Q29vcmRpbmF0ZWQQBBJJCkVXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9s",
            "bGVyT3BlcmF0aXZlTW9kZVR5cGVfQ29udHJvbGxlZE1hbnVhbE1vZGUQBRJA",
            "CjxXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyT3BlcmF0aXZlTW9k",
            "ZVR5cGVfQ2VudHJhbGlzZWQQBhJICkRXZWxsS25vd25UcmFmZmljTGlnaHRD",
            "b250cm9sbGVyT3BlcmF0aXZlTW9kZVR5cGVfQ29udHJvbGxlZExvY2FsTW9k",
            "ZRAHEjsKN1dlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJPcGVyYXRp",
            "dmVNb2RlVHlwZV9Gb3JjZWQQCBI8CjhXZWxsS25vd25UcmFmZmljTGlnaHRD",
            "b250cm9sbGVyT3BlcmF0aXZlTW9kZVR5cGVfRmFpbHVyZRAJEkEKPVdlbGxL",
            "bm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJPcGVyYXRpdmVNb2RlVHlwZV9U",
            "cmFmZmljQmFzZWQQChI8CjhXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9s",
            "bGVyT3BlcmF0aXZlTW9kZVR5cGVfUG93ZXJVcBALEj4KOldlbGxLbm93blRy",
            "YWZmaWNMaWdodENvbnRyb2xsZXJPcGVyYXRpdmVNb2RlVHlwZV9FbWVyZ2Vu",
            "Y3kQDBJFCkBXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyT3BlcmF0",
            "aXZlTW9kZVR5cGVfRXJyb3JJblRyYXNsYXRlEOcHYgZwcm90bzM="));
      // No dependency descriptors are supplied, so the decoded descriptor must stand on its own.
      // One enum type is listed, paired by position with the enum in the bytes, and null means
      // there are no message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownTrafficLightControllerOperativeModeType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
