/*
 * Builds registration-name strings from an AssetType plus optional suffixes. For example,
 * GetName(AssetType.Detector, true) yields "Detector_classified".
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia
{
    public static class RegisterHelper
    {
        public static string GetName(AssetType assetType, bool isClassified)
        {
            return $"{assetType}{(isClassified ? "_classified" : "")}";
        }

        public static string GetName(AssetType assetType, SampleType sampleType, bool period)
        {
            return $"{assetType}_{sampleType}{(period ? "_period" : "")}";
        }

        public static string GetName(AssetType assetType)
        {
            return $"{assetType}";
        }

        /// <summary>
        /// A call with only an AssetType binds to the one-argument overload above, because C#
        /// prefers a candidate without omitted optional parameters. A null or empty type adds no
        /// suffix.
        /// </summary>
        public static string GetName(AssetType assetType, string type = null)
        {
            return $"{assetType}{(string.IsNullOrEmpty(type) ? "" : "_" + type)}";
        }
    }
}
