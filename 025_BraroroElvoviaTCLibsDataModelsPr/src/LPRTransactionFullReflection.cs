/*
 * Builds and exposes the protobuf file descriptor for the LprTransactionFull message. A static
 * constructor decodes embedded base64 descriptor bytes, links them against the Timestamp
 * well-known type, and registers the LprTransactionFull CLR type with its parser and twelve
 * property names.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from LPRTransactionFull.proto</summary>
  public static partial class LPRTransactionFullReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which runs before any access to Descriptor, so
    /// readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static LPRTransactionFullReflection() {
      // The concatenated base64 text is one serialized descriptor; FromBase64String throws
      // FormatException if it is malformed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhMUFJUcmFuc2FjdGlvbkZ1bGwucHJvdG8SKFN3YXJjby5NaXphci5UQy5M",
            "aWJzLkRhdGFNb2RlbHMuUHJvdG9idWYaH2dvb2dsZS9wcm90b2J1Zi90aW1l",
            "c3RhbXAucHJvdG8i3gIKEkxwclRyYW5zYWN0aW9uRnVsbBIQCghDYW1lcmFJ",
            "ZBgBIAEoCRITCgtQbGF0ZU51bWJlchgCIAEoCRIRCglQbGF0ZVR5cGUYAyAB",
            "KAkSFAoMUGxhdGVDb3VudHJ5GAQgASgJEjcKE1RyYW5zYWN0aW9uRGF0ZVRp",
            "bWUYBSABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEjUKEURldGVj",
            "dGlvbkRhdGVUaW1lGAYgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFt",
            "cBISCgpDb25maWRlbmNlGAcgASgFEhgKEFBsYXRlUmVjb2duaXRpb24YCCAB",
            "KAgSFQoNVHJhbnNhY3Rpb25JZBgJIAEoCRISCgpQbGF0ZUltYWdlGAogASgM",
            "EhgKEFBsYXRlQ29vcmRpbmF0ZXMYCyABKAkSFQoNT3ZlcnZpZXdJbWFnZRgM",
            "IAEoDGIGcHJvdG8z"));
      // The dependency array supplies the Timestamp descriptor used by the two date-time fields.
      // The property names are paired with the message's fields in order, so their count and order
      // must follow the message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionFull), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.LprTransactionFull.Parser, new[]{ "CameraId", "PlateNumber", "PlateType", "PlateCountry", "TransactionDateTime", "DetectionDateTime", "Confidence", "PlateRecognition", "TransactionId", "PlateImage", "PlateCoordinates", "OverviewImage" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
