/*
 * Exposes the protobuf descriptor of the WellKnownParkingSignStatusType enum. A static constructor
 * decodes the embedded Base64 text into descriptor bytes, builds a FileDescriptor with an empty
 * dependency list and attaches the enum's CLR type. The Descriptor property gives every caller
 * that same object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownParkingSignStatusType.proto</summary>
  public static class WellKnownParkingSignStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownParkingSignStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // No work happens here; type initialization has already produced the value.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, inside the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once; a failure here surfaces later as TypeInitializationException on
    /// any access.
    /// </summary>
    static WellKnownParkingSignStatusTypeReflection() {
      // Concat joins the pieces end to end; changing or reordering one changes the decoded
      // descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiRXZWxsS25vd25QYXJraW5nU2lnblN0YXR1c1R5cGUucHJvdG8SKFN3YXJj",
            "by5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMuUHJvdG9idWYq4gIKHldlbGxL",
            "bm93blBhcmtpbmdTaWduU3RhdHVzVHlwZRIpCiVXZWxsS25vd25QYXJraW5n",
            "U2lnblN0YXR1c1R5cGVfTm9JbmZvEAASJQohV2VsbEtub3duUGFya2luZ1Np",
            "Z25TdGF0dXNUeXBlX1VwEAESJwojV2VsbEtub3duUGFya2luZ1NpZ25TdGF0",
            "dXNUeXBlX0Rvd24QAhI2CjJXZWxsS25vd25QYXJraW5nU2lnblN0YXR1c1R5",
            "cGVfVXBTb21lTGVkTm90V29ya2luZxADEjgKNFdlbGxLbm93blBhcmtpbmdT",
            "aWduU3RhdHVzVHlwZV9VcEFsbW9zdExlZE5vdFdvcmtpbmcQBBIpCiVXZWxs",
            "S25vd25QYXJraW5nU2lnblN0YXR1c1R5cGVfTm9EYXRhEAUSKAokV2VsbEtu",
            "b3duUGFya2luZ1NpZ25TdGF0dXNUeXBlX090aGVyEAZiBnByb3RvMw=="));
      // One enum CLR type is passed and no message classes, matching by position what the decoded
      // descriptor declares.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownParkingSignStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
