/*
 * Holds the protobuf file descriptor for the AssetCategoryType enum. The static constructor builds
 * it once from embedded descriptor bytes, and Descriptor returns the cached result.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from AssetCategoryType.proto</summary>
  public static partial class AssetCategoryTypeReflection {
    #region Descriptor
    /// <summary>File descriptor for AssetCategoryType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AssetCategoryTypeReflection() {
      // The base64 pieces are joined and decoded once, when the class is first used.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdBc3NldENhdGVnb3J5VHlwZS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxp",
            "YnMuRGF0YU1vZGVscy5Qcm90b2J1ZiqMAQoRQXNzZXRDYXRlZ29yeVR5cGUS",
            "HQoZQXNzZXRDYXRlZ29yeVR5cGVfVW5rbm93bhAAEh0KGUFzc2V0Q2F0ZWdv",
            "cnlUeXBlX0dlbmVyaWMQARIcChhBc3NldENhdGVnb3J5VHlwZV9TeXN0ZW0Q",
            "AhIbChdBc3NldENhdGVnb3J5VHlwZV9Bc3NldBADYgZwcm90bzM="));
      // The empty dependency array means this descriptor refers to no other file; only the enum
      // type is registered, and the null message list means the file defines no messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.AssetCategoryType), }, null));
    }
    #endregion

  }
}

#endregion Designer generated code
