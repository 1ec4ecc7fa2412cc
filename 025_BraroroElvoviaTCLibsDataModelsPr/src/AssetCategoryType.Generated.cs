#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  #region Enums
  /// <summary>
  ///     enum that represents categories of an asset
  ///     assets are categorised in 3 groups:
  ///     assets - these represents the "regular" devices like TRY
  ///     generics - these are generic assets like generic evacuation route
  ///     systems - virtual assets containing other assets like evacuation systems
  /// </summary>
  public enum AssetCategoryType {
    /// <summary>
    /// Zero is the proto3 default, so an unset field reads as Unknown. The numbers are wire values
    /// and must not be changed or reused.
    /// </summary>
    [pbr::OriginalName("AssetCategoryType_Unknown")] Unknown = 0,
    [pbr::OriginalName("AssetCategoryType_Generic")] Generic = 1,
    [pbr::OriginalName("AssetCategoryType_System")] System = 2,
    [pbr::OriginalName("AssetCategoryType_Asset")] Asset = 3,
  }

  #endregion
}

#endregion Designer generated code
