/*
 * Supplies the FileDescriptor behind the WellKnownLicencePlateDetectorStatusType enum. The
 * constructor decodes a Base64 payload, builds the descriptor with no dependencies and ties it to
 * that enum type. Descriptor returns the cached result, for example to look up enum values through
 * reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownLicencePlateDetectorStatusType.proto</summary>
  public static class WellKnownLicencePlateDetectorStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownLicencePlateDetectorStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor, which runs before this getter can
      // execute.
      get { return descriptor; }
    }
    /// <summary>
    /// No code outside the static constructor assigns this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static WellKnownLicencePlateDetectorStatusTypeReflection() {
      // The pieces are concatenated first; Convert.FromBase64String throws FormatException on an
      // invalid character or length.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ci1XZWxsS25vd25MaWNlbmNlUGxhdGVEZXRlY3RvclN0YXR1c1R5cGUucHJv",
            "dG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMuUHJvdG9idWYq",
            "vwEKJ1dlbGxLbm93bkxpY2VuY2VQbGF0ZURldGVjdG9yU3RhdHVzVHlwZRIy",
            "Ci5XZWxsS25vd25MaWNlbmNlUGxhdGVEZXRlY3RvclN0YXR1c1R5cGVfTm9J",
            "bmZvEAASLgoqV2VsbEtub3duTGljZW5jZVBsYXRlRGV0ZWN0b3JTdGF0dXNU",
            "eXBlX1VwEAESMAosV2VsbEtub3duTGljZW5jZVBsYXRlRGV0ZWN0b3JTdGF0",
            "dXNUeXBlX0Rvd24QAmIGcHJvdG8z"));
      // The empty dependency array supplies no other proto files to resolve; the null second
      // argument means no message classes, only the one enum.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownLicencePlateDetectorStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
