/*
 * Exposes the reflection descriptor of the WellKnownLaneControlSignStatusType enum. A static
 * constructor turns an embedded Base64 text into serialized descriptor bytes and builds a
 * FileDescriptor from them, binding it to that enum type. Every read of Descriptor returns the
 * same object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownLaneControlSignStatusType.proto</summary>
  public static class WellKnownLaneControlSignStatusTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownLaneControlSignStatusType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter has no logic of its own; the type initializer must finish before this value can
      // be read.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor and only read after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once, before the first static member access; if it throws,
    /// later accesses fail with TypeInitializationException.
    /// </summary>
    static WellKnownLaneControlSignStatusTypeReflection() {
      // Decoding must succeed before anything is built; any edit to a piece changes the descriptor
      // bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihXZWxsS25vd25MYW5lQ29udHJvbFNpZ25TdGF0dXNUeXBlLnByb3RvEihT",
            "d2FyY28uTWl6YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKsgCCiJX",
            "ZWxsS25vd25MYW5lQ29udHJvbFNpZ25TdGF0dXNUeXBlEikKJVdlbGxLbm93",
            "bkxhbmVDb250cm9sU2lnblN0YXR1c1R5cGVfVXAQABIrCidXZWxsS25vd25M",
            "YW5lQ29udHJvbFNpZ25TdGF0dXNUeXBlX0Rvd24QChItCilXZWxsS25vd25M",
            "YW5lQ29udHJvbFNpZ25TdGF0dXNUeXBlX05vRGF0YRAUEi8KK1dlbGxLbm93",
            "bkxhbmVDb250cm9sU2lnblN0YXR1c1R5cGVfRGlhZ25vS28QZBI5CjRXZWxs",
            "S25vd25MYW5lQ29udHJvbFNpZ25TdGF0dXNUeXBlX0RpYWdub0tvRGlzYWJs",
            "aW5nEMgBEi8KKldlbGxLbm93bkxhbmVDb250cm9sU2lnblN0YXR1c1R5cGVf",
            "VW5rbm93bhDnB2IGcHJvdG8z"));
      // The CLR type array is paired by position with the enums in the decoded descriptor, so it
      // holds exactly that one enum.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownLaneControlSignStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
