/*
 * Holds the names the REST data layer is keyed by: the database name that enables it in
 * configuration, and the URL path segment for each asset type.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    public static class Constants
    {
        /// <summary>
        /// Matched exactly against the IDatabaseUseConfig.Use entries in UseDataLayerRest.
        /// </summary>
        public const string Database = "REST";

        /// <summary>
        /// Asset types not listed here are never posted. SignalGroup maps to
        /// trafficlightcontrollers.
        /// </summary>
        public static Dictionary<DataModels.AssetType, string> RestAssetType { get; } = new System.Collections.Generic.Dictionary<DataModels.AssetType, string>()
        {
            {DataModels.AssetType.Camera, "cameras" },
            {DataModels.AssetType.DetectionUnit, "detectionunits" },
            {DataModels.AssetType.Detector, "detectors" },
            {DataModels.AssetType.EnvironmentSensor, "environmentsensors" },
            {DataModels.AssetType.LprUnit, "lprunits" },
            {DataModels.AssetType.ParkingHouse, "parkinghouses" },
            {DataModels.AssetType.SignalGroup, "trafficlightcontrollers" },
            {DataModels.AssetType.VariableMessageSign, "variablemessagesigns" },
            {DataModels.AssetType.VbidUnit, "vbidunits" }
        };

    }
}
