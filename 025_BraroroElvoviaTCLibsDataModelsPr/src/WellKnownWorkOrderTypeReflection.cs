/*
 * Builds the protobuf reflection descriptor for the WellKnownWorkOrderType enum once and exposes
 * it through Descriptor. The descriptor comes from embedded serialized bytes, linked to no other
 * files and bound to the generated CLR enum.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  public static class WellKnownWorkOrderTypeReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static WellKnownWorkOrderTypeReflection() {
      // Decoding happens once per application domain, inside the static constructor. If the text
      // is corrupted, the class becomes unusable, because every later access rethrows the
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxXZWxsS25vd25Xb3JrT3JkZXJUeXBlLnByb3RvEihTd2FyY28uTWl6YXIu",
            "VEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKtACChZXZWxsS25vd25Xb3Jr",
            "T3JkZXJUeXBlEiYKIldlbGxLbm93bldvcmtPcmRlclR5cGVfQXNzZXROdW1i",
            "ZXIQABIjCh9XZWxsS25vd25Xb3JrT3JkZXJUeXBlX1dvcmtUeXBlEAESIwof",
            "V2VsbEtub3duV29ya09yZGVyVHlwZV9Qcmlvcml0eRACEiYKIldlbGxLbm93",
            "bldvcmtPcmRlclR5cGVfRGVzY3JpcHRpb24QAxImCiJXZWxsS25vd25Xb3Jr",
            "T3JkZXJUeXBlX1Byb2JsZW1Db2RlEAQSJgoiV2VsbEtub3duV29ya09yZGVy",
            "VHlwZV9GYWlsdXJlQ29kZRAFEikKJVdlbGxLbm93bldvcmtPcmRlclR5cGVf",
            "QWxhcm1Jc3RhbmNlSWQQBhIhCh1XZWxsS25vd25Xb3JrT3JkZXJUeXBlX1Np",
            "dGVJZBAHYgZwcm90bzM="));
      // An empty dependency list is passed because the descriptor imports nothing. If the
      // serialized file ever imported another file, that file's descriptor would have to be listed
      // here in the same order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownWorkOrderType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
