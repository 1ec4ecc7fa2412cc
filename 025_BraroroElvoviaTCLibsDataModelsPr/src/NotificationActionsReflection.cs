/*
 * Builds, once, the protobuf file descriptor for NotificationActions.proto and exposes it through
 * Descriptor. That descriptor registers NotificationActions as an enum type and declares no
 * message types and no dependencies on other files.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from NotificationActions.proto</summary>
  public static class NotificationActionsReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs once, before the first access to
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static NotificationActionsReflection() {
      // The serialized descriptor is kept as base64 text and turned back into bytes before the
      // descriptor is built.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlOb3RpZmljYXRpb25BY3Rpb25zLnByb3RvEihTd2FyY28uTWl6YXIuVEMu",
            "TGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKnIKE05vdGlmaWNhdGlvbkFjdGlv",
            "bnMSGwoXTm90aWZpY2F0aW9uQWN0aW9uc19BZGQQABIeChpOb3RpZmljYXRp",
            "b25BY3Rpb25zX1VwZGF0ZRABEh4KGk5vdGlmaWNhdGlvbkFjdGlvbnNfUmVt",
            "b3ZlEAJiBnByb3RvMw=="));
      // An empty dependency array means no other proto file has to load first. In
      // GeneratedClrTypeInfo, the first argument lists enum types and the null second argument
      // means no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.NotificationActions), }, null));
    }
    #endregion

  }

}

#endregion Designer generated code
