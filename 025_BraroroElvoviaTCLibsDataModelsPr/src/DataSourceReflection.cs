/*
 * Builds the protobuf file descriptor for DataSource.proto once and exposes it through a static
 * property. The static constructor decodes embedded Base64 bytes and passes them to
 * FromGeneratedCode. It also supplies the DataSourceTypeReflection descriptor as a dependency and
 * maps the DataSource class, its parser and its Type and Owner properties.
 */
using System;

using global::Google.Protobuf;
using global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from DataSource.proto</summary>
  public static class DataSourceReflection {

    #region Descriptor
    /// <summary>File descriptor for DataSource.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before this getter is first used, so the field is already
      // assigned when read.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static DataSourceReflection() {
      // The Concat pieces form one Base64 text whose decoded bytes are the serialized descriptor
      // that FromGeneratedCode parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBEYXRhU291cmNlLnByb3RvEihTd2FyY28uTWl6YXIuVEMuTGlicy5EYXRh",
            "TW9kZWxzLlByb3RvYnVmGhREYXRhU291cmNlVHlwZS5wcm90byJjCgpEYXRh",
            "U291cmNlEkYKBFR5cGUYASABKA4yOC5Td2FyY28uTWl6YXIuVEMuTGlicy5E",
            "YXRhTW9kZWxzLlByb3RvYnVmLkRhdGFTb3VyY2VUeXBlEg0KBU93bmVyGAIg",
            "ASgJYgZwcm90bzM="));
      // The dependency array lets imported types resolve through DataSourceTypeReflection's
      // descriptor, and "Type" and "Owner" name the DataSource properties bound to the message's
      // fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.DataSourceTypeReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.DataSource), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.DataSource.Parser, new[]{ "Type", "Owner" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
