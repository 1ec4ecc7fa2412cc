/*
 * Provides the protobuf file descriptor for the WellKnownTrafficLightControllerCommandResultType
 * enum. On first use the static constructor joins a long run of Base64 pieces, decodes them into
 * serialized descriptor bytes, and has FileDescriptor.FromGeneratedCode build a descriptor that
 * imports no other files and is bound to that one enum type. The Descriptor property returns the
 * cached result, which callers can use through protobuf reflection, for example to find an enum
 * value by name or number. Nothing here changes after type initialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownTrafficLightControllerCommandResultType.proto</summary>
  public static class WellKnownTrafficLightControllerCommandResultTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownTrafficLightControllerCommandResultType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first makes the runtime finish the static constructor, so it returns
      // the built descriptor and never an unassigned field.
      get { return descriptor; }
    }
    /// <summary>
    /// Backs Descriptor; the static constructor is its only writer.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per process, before the first access to any static member; the runtime serialises
    /// concurrent first accesses, so only one descriptor is built.
    /// </summary>
    static WellKnownTrafficLightControllerCommandResultTypeReflection() {
      // The pieces are concatenated in the order written into one Base64 string; dropping,
      // reordering or editing a piece corrupts the serialized descriptor, and invalid Base64 makes
      // FromBase64String throw FormatException, which then surfaces as
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjZXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyQ29tbWFuZFJlc3Vs",
            "dFR5cGUucHJvdG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMu",
            "UHJvdG9idWYqkwcKMFdlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJD",
            "b21tYW5kUmVzdWx0VHlwZRI7CjdXZWxsS25vd25UcmFmZmljTGlnaHRDb250",
            "cm9sbGVyQ29tbWFuZFJlc3VsdFR5cGVfTm9JbmZvEAASPQo5V2VsbEtub3du",
            "VHJhZmZpY0xpZ2h0Q29udHJvbGxlckNvbW1hbmRSZXN1bHRUeXBlX0V4ZWN1",
            "dGVkEAESQQo9V2VsbEtub3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlckNvbW1h",
            "bmRSZXN1bHRUeXBlX0Fja25vd2xlZGdlZBACEkcKQ1dlbGxLbm93blRyYWZm",
            "aWNMaWdodENvbnRyb2xsZXJDb21tYW5kUmVzdWx0VHlwZV9FcnJvckNvbW11",
            "bmljYXRpb24QAxJICkRXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVy",
            "Q29tbWFuZFJlc3VsdFR5cGVfRXJyb3JDb21tYW5kSW52YWxpZBAEEkoKRldl",
            "bGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJDb21tYW5kUmVzdWx0VHlw",
            "ZV9FcnJvckNvbW1hbmRJbmhpYml0ZWQQBRJFCkFXZWxsS25vd25UcmFmZmlj",
            "TGlnaHRDb250cm9sbGVyQ29tbWFuZFJlc3VsdFR5cGVfRXJyb3JUbGNOb3RG",
            "b3VuZBAGEjwKOFdlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xsZXJDb21t",
            "YW5kUmVzdWx0VHlwZV9EZWxheWVkEAcSPwo7V2VsbEtub3duVHJhZmZpY0xp",
            "Z2h0Q29udHJvbGxlckNvbW1hbmRSZXN1bHRUeXBlX092ZXJyaWRkZW4QCBI9",
            "CjlXZWxsS25vd25UcmFmZmljTGlnaHRDb250cm9sbGVyQ29tbWFuZFJlc3Vs",
            "dFR5cGVfVGltZWRPdXQQCRI+CjpXZWxsS25vd25UcmFmZmljTGlnaHRDb250",
            "cm9sbGVyQ29tbWFuZFJlc3VsdFR5cGVfQ2FuY2VsbGVkEAoSQQo9V2VsbEtu",
            "b3duVHJhZmZpY0xpZ2h0Q29udHJvbGxlckNvbW1hbmRSZXN1bHRUeXBlX0Vy",
            "cm9yR2VuZXJpYxALEjkKNVdlbGxLbm93blRyYWZmaWNMaWdodENvbnRyb2xs",
            "ZXJDb21tYW5kUmVzdWx0VHlwZV9TZW50EAxiBnByb3RvMw=="));
      // The empty dependency array gives no imported descriptors to resolve against. The type info
      // binds the one enum type by position to the enum in the decoded bytes and passes null
      // because there are no message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownTrafficLightControllerCommandResultType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
