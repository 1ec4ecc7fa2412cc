/*
 * Builds the protobuf reflection descriptor for the WellKnownVideoBasedIncidentDetectorStatusType
 * enum once, in the static constructor, and makes it available through Descriptor. It decodes
 * embedded descriptor bytes and binds them to the generated enum type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  public static class WellKnownVideoBasedIncidentDetectorStatusTypeReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor, which the runtime runs before any access to
    /// Descriptor, so the getter does not observe it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static WellKnownVideoBasedIncidentDetectorStatusTypeReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjNXZWxsS25vd25WaWRlb0Jhc2VkSW5jaWRlbnREZXRlY3RvclN0YXR1c1R5",
            "cGUucHJvdG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMuUHJv",
            "dG9idWYq1wEKLVdlbGxLbm93blZpZGVvQmFzZWRJbmNpZGVudERldGVjdG9y",
            "U3RhdHVzVHlwZRI4CjRXZWxsS25vd25WaWRlb0Jhc2VkSW5jaWRlbnREZXRl",
            "Y3RvclN0YXR1c1R5cGVfTm9JbmZvEAASNAowV2VsbEtub3duVmlkZW9CYXNl",
            "ZEluY2lkZW50RGV0ZWN0b3JTdGF0dXNUeXBlX1VwEAESNgoyV2VsbEtub3du",
            "VmlkZW9CYXNlZEluY2lkZW50RGV0ZWN0b3JTdGF0dXNUeXBlX0Rvd24QAmIG",
            "cHJvdG8z"));
      // No imported descriptors are passed, and only the enum type is registered. The null message
      // list matches a file with no message definitions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownVideoBasedIncidentDetectorStatusType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
