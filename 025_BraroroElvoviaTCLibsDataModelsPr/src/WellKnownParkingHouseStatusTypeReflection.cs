/*
 * Holds the protobuf descriptor that matches the WellKnownParkinHouseStatusType enum. The static
 * constructor decodes a Base64 payload into descriptor bytes, builds a FileDescriptor with no
 * imported files and binds it to that enum type. Descriptor returns the one cached instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownParkingHouseStatusType.proto</summary>
  public static class WellKnownParkingHouseStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownParkingHouseStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading the property runs the type initializer first, so it returns the built descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Holds the descriptor built in the static constructor; nothing else writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once, before the first use of Descriptor.
    /// </summary>
    static WellKnownParkingHouseStatusTypeReflection() {
      // Pieces are concatenated, then decoded; invalid Base64 throws FormatException and the type
      // fails to initialize.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVXZWxsS25vd25QYXJraW5nSG91c2VTdGF0dXNUeXBlLnByb3RvEihTd2Fy",
            "Y28uTWl6YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKswCCh5XZWxs",
            "S25vd25QYXJraW5Ib3VzZVN0YXR1c1R5cGUSKQolV2VsbEtub3duUGFya2lu",
            "SG91c2VTdGF0dXNUeXBlX05vSW5mbxAAEikKJVdlbGxLbm93blBhcmtpbkhv",
            "dXNlU3RhdHVzVHlwZV9GYXVsdHkQARInCiNXZWxsS25vd25QYXJraW5Ib3Vz",
            "ZVN0YXR1c1R5cGVfRnJlZRACEicKI1dlbGxLbm93blBhcmtpbkhvdXNlU3Rh",
            "dHVzVHlwZV9GdWxsEAMSLQopV2VsbEtub3duUGFya2luSG91c2VTdGF0dXNU",
            "eXBlX0FsbW9zdEZ1bGwQBBIpCiVXZWxsS25vd25QYXJraW5Ib3VzZVN0YXR1",
            "c1R5cGVfQ2xvc2VkEAUSKAokV2VsbEtub3duUGFya2luSG91c2VTdGF0dXNU",
            "eXBlX090aGVyEAZiBnByb3RvMw=="));
      // The CLR type registered here is WellKnownParkinHouseStatusType, paired by position with
      // the decoded enum; null means no message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownParkinHouseStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
