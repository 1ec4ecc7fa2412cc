/*
 * Classifications for asset types: zero means none, values 1 to 14 are road classes, and 15 to 23
 * are administrative area levels 1 to 9 in order.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Represents a classification for an asset type.
    /// </summary>
    public enum AssetClassificationType
    {
        /// <summary>
        /// No asset classification.
        /// </summary>
        None = 0,
        /// <summary>
        /// Every value here is explicit, so each member keeps its integer regardless of declaration
        /// order, and a new member needs a number not yet taken.
        /// </summary>
        RoadMotorway = 1,
        RoadTrunk = 2,
        RoadPrimary = 3,
        RoadSecondary = 4,
        RoadTertiary = 5,
        RoadUnclassified = 6,
        RoadResidential = 7,
        RoadLivingStreet = 8,
        RoadMotorwayLink = 9,
        RoadTrunkLink = 10,
        RoadPrimaryLink = 11,
        RoadSecondaryLink = 12,
        RoadTertiaryLink = 13,
        RoadService = 14,
        AdministrativeAreaLevel1 = 15,
        AdministrativeAreaLevel2 = 16,
        AdministrativeAreaLevel3 = 17,
        AdministrativeAreaLevel4 = 18,
        AdministrativeAreaLevel5 = 19,
        AdministrativeAreaLevel6 = 20,
        AdministrativeAreaLevel7 = 21,
        AdministrativeAreaLevel8 = 22,
        AdministrativeAreaLevel9 = 23
    }
}
