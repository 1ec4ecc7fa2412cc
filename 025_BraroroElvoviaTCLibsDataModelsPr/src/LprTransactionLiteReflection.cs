/*
 * Holds the lazily built file descriptor for a second transaction message type,
 * LprTransactionLite. Its field list matches the full variant's except that "OverviewImage" is
 * absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from LprTransactionLite.proto</summary>
  public static class LprTransactionLiteReflection {
    #region Descriptor
    /// <summary>File descriptor for LprTransactionLite.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once on first access. It decodes the Base64 descriptor bytes and builds the
    /// FileDescriptor, with the Timestamp file as a dependency for the two date-time fields.
    /// </summary>
    static LprTransactionLiteReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhMcHJUcmFuc2FjdGlvbkxpdGUucHJvdG8SKFN3YXJjby5NaXphci5UQy5M",
            "aWJzLkRhdGFNb2RlbHMuUHJvdG9idWYaH2dvb2dsZS9wcm90b2J1Zi90aW1l",
            "c3RhbXAucHJvdG8ixwIKEkxwclRyYW5zYWN0aW9uTGl0ZRIQCghDYW1lcmFJ",
            "ZBgBIAEoCRITCgtQbGF0ZU51bWJlchgCIAEoCRIRCglQbGF0ZVR5cGUYAyAB",
            "KAkSFAoMUGxhdGVDb3VudHJ5GAQgASgJEjcKE1RyYW5zYWN0aW9uRGF0ZVRp",
            "bWUYBSABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEjUKEURldGVj",
            "dGlvbkRhdGVUaW1lGAYgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFt",
            "cBISCgpDb25maWRlbmNlGAcgASgFEhgKEFBsYXRlUmVjb2duaXRpb24YCCAB",
            "KAgSFQoNVHJhbnNhY3Rpb25JZBgJIAEoCRISCgpQbGF0ZUltYWdlGAogASgM",
            "EhgKEFBsYXRlQ29vcmRpbmF0ZXMYCyABKAliBnByb3RvMw=="));
      // Binds the descriptor's only message type to LprTransactionLite and its Parser. The
      // property names must follow the field order in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionLite), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionLite.Parser, new[]{ "CameraId", "PlateNumber", "PlateType", "PlateCountry", "TransactionDateTime", "DetectionDateTime", "Confidence", "PlateRecognition", "TransactionId", "PlateImage", "PlateCoordinates" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
