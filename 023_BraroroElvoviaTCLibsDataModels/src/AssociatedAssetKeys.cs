/*
 * String keys naming associated asset kinds. Each value is spelled exactly like its constant and
 * like an AssetType member, so Enum.Parse on a key yields that member.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Constant values that represent associated asset keys
    /// </summary>
    public static class AssociatedAssetKeys
    {
        public const string TrafficLightController = "TrafficLightController";
        public const string DetectionUnit = "DetectionUnit";
        public const string TrafficDetector = "TrafficDetector";
        public const string SignalGroup = "SignalGroup";
        public const string TrafficMeasurementStation = "TrafficMeasurementStation";
    }
}
