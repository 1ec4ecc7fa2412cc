/*
 * Defines the classification values an asset can carry. They fall into road categories and a range
 * of administrative area levels. The protobuf runtime uses the names in the OriginalName
 * attributes when it needs the schema's own names for the values, for example in its JSON
 * formatting.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  #region Enums

  /// <summary>
  /// None is 0, so a message that never sets this field reads back as None. Proto3 does not write
  /// default values to the wire. Values 1 to 14 are road kinds and 15 to 23 are the nine
  /// administrative area levels. Existing numbers must keep their meaning, because the number is
  /// what goes on the wire.
  /// </summary>
  public enum AssetClassificationType {
    [pbr::OriginalName("AssetClassificationType_None")] None = 0,
    [pbr::OriginalName("AssetClassificationType_RoadMotorway")] RoadMotorway = 1,
    [pbr::OriginalName("AssetClassificationType_RoadTrunk")] RoadTrunk = 2,
    [pbr::OriginalName("AssetClassificationType_RoadPrimary")] RoadPrimary = 3,
    [pbr::OriginalName("AssetClassificationType_RoadSecondary")] RoadSecondary = 4,
    [pbr::OriginalName("AssetClassificationType_RoadTertiary")] RoadTertiary = 5,
    [pbr::OriginalName("AssetClassificationType_RoadUnclassified")] RoadUnclassified = 6,
    [pbr::OriginalName("AssetClassificationType_RoadResidential")] RoadResidential = 7,
    [pbr::OriginalName("AssetClassificationType_RoadLivingStreet")] RoadLivingStreet = 8,
    [pbr::OriginalName("AssetClassificationType_RoadMotorwayLink")] RoadMotorwayLink = 9,
    [pbr::OriginalName("AssetClassificationType_RoadTrunkLink")] RoadTrunkLink = 10,
    [pbr::OriginalName("AssetClassificationType_RoadPrimaryLink")] RoadPrimaryLink = 11,
    [pbr::OriginalName("AssetClassificationType_RoadSecondaryLink")] RoadSecondaryLink = 12,
    [pbr::OriginalName("AssetClassificationType_RoadTertiaryLink")] RoadTertiaryLink = 13,
    [pbr::OriginalName("AssetClassificationType_RoadService")] RoadService = 14,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel1")] AdministrativeAreaLevel1 = 15,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel2")] AdministrativeAreaLevel2 = 16,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel3")] AdministrativeAreaLevel3 = 17,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel4")] AdministrativeAreaLevel4 = 18,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel5")] AdministrativeAreaLevel5 = 19,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel6")] AdministrativeAreaLevel6 = 20,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel7")] AdministrativeAreaLevel7 = 21,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel8")] AdministrativeAreaLevel8 = 22,
    [pbr::OriginalName("AssetClassificationType_AdministrativeAreaLevel9")] AdministrativeAreaLevel9 = 23
  }

  #endregion
}

#endregion Designer generated code
