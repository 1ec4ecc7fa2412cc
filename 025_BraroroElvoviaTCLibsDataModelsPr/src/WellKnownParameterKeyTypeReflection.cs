/*
 * Provides the protobuf file descriptor for the WellKnownParameterKeyType enum. Its static
 * constructor decodes a Base64 payload, builds a FileDescriptor that imports nothing, and
 * registers that enum type with it. The Descriptor property returns the shared instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WellKnownParameterKeyType.proto</summary>
  public static class WellKnownParameterKeyTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for WellKnownParameterKeyType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Plain accessor; the type initializer has already filled the field by the time this runs.
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor and never reassigned in this class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// If this constructor throws, every later access to the class throws
    /// TypeInitializationException.
    /// </summary>
    static WellKnownParameterKeyTypeReflection() {
      // Order of the concatenated pieces matters, since the decoded bytes are the serialized
      // descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9XZWxsS25vd25QYXJhbWV0ZXJLZXlUeXBlLnByb3RvEihTd2FyY28uTWl6",
            "YXIuVEMuTGlicy5EYXRhTW9kZWxzLlByb3RvYnVmKqECChlXZWxsS25vd25Q",
            "YXJhbWV0ZXJLZXlUeXBlEiIKHldlbGxLbm93blBhcmFtZXRlcktleVR5cGVf",
            "Tm9uZRAAEiQKIFdlbGxLbm93blBhcmFtZXRlcktleVR5cGVfU3RhdHVzEAES",
            "LQopV2VsbEtub3duUGFyYW1ldGVyS2V5VHlwZV9PcGVyYXRpdmVTdGF0dXMQ",
            "AhIsCihXZWxsS25vd25QYXJhbWV0ZXJLZXlUeXBlX1BsYW5Qcm9ncmVzc0lk",
            "EAMSLgoqV2VsbEtub3duUGFyYW1ldGVyS2V5VHlwZV9PZmZzZXRQbGFuTnVt",
            "YmVyEAQSLQopV2VsbEtub3duUGFyYW1ldGVyS2V5VHlwZV9TYW1wbGVTdGVw",
            "SW5kZXgQBWIGcHJvdG8z"));
      // With no dependencies given, the decoded descriptor has to stand alone; the type info lists
      // one enum and no messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WellKnownParameterKeyType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
