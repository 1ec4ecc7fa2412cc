/*
 * Holds the protobuf file descriptor for the WimTransactionImage message, whose two fields are
 * ImageData and ImageType. The descriptor is built once from embedded bytes in the static
 * constructor and depends on the descriptor of the image type it imports.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from WimTransactionImage.proto</summary>
  public static class WimTransactionImageReflection {

    #region Descriptor
    /// <summary>File descriptor for WimTransactionImage.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built by the static constructor, which has run before this getter
      // first returns.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Reading WimTransactionImageTypeReflection.Descriptor in the link step runs that class's
    /// static constructor first, so the imported descriptor exists before this one is linked to it.
    /// </summary>
    static WimTransactionImageReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlXaW1UcmFuc2FjdGlvbkltYWdlLnByb3RvEihTd2FyY28uTWl6YXIuVEMu",
            "TGlicy5EYXRhTW9kZWxzLlByb3RvYnVmGh1XaW1UcmFuc2FjdGlvbkltYWdl",
            "VHlwZS5wcm90byJ+ChNXaW1UcmFuc2FjdGlvbkltYWdlEhEKCUltYWdlRGF0",
            "YRgBIAEoDBJUCglJbWFnZVR5cGUYAiABKA4yQS5Td2FyY28uTWl6YXIuVEMu",
            "TGlicy5EYXRhTW9kZWxzLlByb3RvYnVmLldpbVRyYW5zYWN0aW9uSW1hZ2VU",
            "eXBlYgZwcm90bzM="));
      // The name array maps the fields, in order, to the ImageData and ImageType properties, and
      // Parser supplies the factory used when messages of this type are read.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImageTypeReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.WimTransactionImage.Parser, new[]{ "ImageData", "ImageType" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
