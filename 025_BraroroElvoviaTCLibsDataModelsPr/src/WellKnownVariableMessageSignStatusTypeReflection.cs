/*
 * Builds the protobuf reflection descriptor for the WellKnownVariableMessageSignStatusType enum
 * once and exposes it through Descriptor. The static constructor decodes the embedded serialized
 * descriptor and links it with the generated CLR enum type, so reflection-based code can resolve
 * the enum's values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  public static class WellKnownVariableMessageSignStatusTypeReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static WellKnownVariableMessageSignStatusTypeReflection() {
      // The Base64 chunks are concatenated back into one serialized descriptor. A malformed chunk
      // throws FormatException, which callers see as TypeInitializationException the first time
      // they touch the class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CixXZWxsS25vd25WYXJpYWJsZU1lc3NhZ2VTaWduU3RhdHVzVHlwZS5wcm90",
            "bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0YU1vZGVscy5Qcm90b2J1Zirk",
            "AgomV2VsbEtub3duVmFyaWFibGVNZXNzYWdlU2lnblN0YXR1c1R5cGUSLQop",
            "V2VsbEtub3duVmFyaWFibGVNZXNzYWdlU2lnblN0YXR1c1R5cGVfVXAQABIv",
            "CitXZWxsS25vd25WYXJpYWJsZU1lc3NhZ2VTaWduU3RhdHVzVHlwZV9Eb3du",
            "EAoSMQotV2VsbEtub3duVmFyaWFibGVNZXNzYWdlU2lnblN0YXR1c1R5cGVf",
            "Tm9EYXRhEBQSMwovV2VsbEtub3duVmFyaWFibGVNZXNzYWdlU2lnblN0YXR1",
            "c1R5cGVfRGlhZ25vS28QZBI9CjhXZWxsS25vd25WYXJpYWJsZU1lc3NhZ2VT",
            "aWduU3RhdHVzVHlwZV9EaWFnbm9Lb0Rpc2FibGluZxDIARIzCi5XZWxsS25v",
            "d25WYXJpYWJsZU1lc3NhZ2VTaWduU3RhdHVzVHlwZV9Vbmtub3duEOcHYgZw",
            "cm90bzM="));
      // The empty dependency array means this descriptor imports no other files. The enum type
      // goes in the first argument of GeneratedClrTypeInfo, and the null second argument means the
      // file declares no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownVariableMessageSignStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
