/*
 * Holds the protobuf file descriptor for the WellKnownIncidentSupporUnitStatusType enum. The
 * static constructor decodes an embedded Base64 payload, builds a FileDescriptor from it with no
 * imported files, and links it to the enum's CLR type. The Descriptor property hands out that
 * single cached instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownIncidentSupporUnitStatusType.proto</summary>
  public static class WellKnownIncidentSupporUnitStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownIncidentSupporUnitStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first forces the static constructor to run, so callers get the
      // instance built there and never see an unset field.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor writes this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static WellKnownIncidentSupporUnitStatusTypeReflection() {
      // The string pieces are joined end to end before decoding, so their order matters; a
      // malformed piece makes FromBase64String throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CitXZWxsS25vd25JbmNpZGVudFN1cHBvclVuaXRTdGF0dXNUeXBlLnByb3Rv",
            "EihTd2FyY28uTWl6YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKqwC",
            "CiVXZWxsS25vd25JbmNpZGVudFN1cHBvclVuaXRTdGF0dXNUeXBlEjAKLFdl",
            "bGxLbm93bkluY2lkZW50U3VwcG9yVW5pdFN0YXR1c1R5cGVfTm9JbmZvEAAS",
            "MAosV2VsbEtub3duSW5jaWRlbnRTdXBwb3JVbml0U3RhdHVzVHlwZV9PbkR1",
            "dHkQARI5CjVXZWxsS25vd25JbmNpZGVudFN1cHBvclVuaXRTdGF0dXNUeXBl",
            "X09uRHV0eU91dE9mQXJlYRACEjMKL1dlbGxLbm93bkluY2lkZW50U3VwcG9y",
            "VW5pdFN0YXR1c1R5cGVfRW1lcmdlbmN5EAMSLworV2VsbEtub3duSW5jaWRl",
            "bnRTdXBwb3JVbml0U3RhdHVzVHlwZV9EZXBvdBAEYgZwcm90bzM="));
      // The empty array supplies no dependency descriptors, and the type info lists one enum and
      // passes null for message classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownIncidentSupporUnitStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
