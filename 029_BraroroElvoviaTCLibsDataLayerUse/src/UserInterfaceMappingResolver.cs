/*
 * Builds user-interface value objects from raw data-model values without any culture text. Ids and
 * codes become strings and icons start empty. A numeric diagnostic status is turned into the name
 * from the status enum that matches the asset's type. Descriptions and formatted dates are left
 * for the culture resolver to fill.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public class UserInterfaceMappingResolver : IUserInterfaceMappingResolver
    {
        #region public methods

        public CodeUI MapModel(int? id, string code)
        {
            // A null id gives a null Id rather than an empty string.
            return new CodeUI
            {
                Id = id?.ToString(),
                Code = code
            };
        }

        public TypeUI MapAssetType(AssetType type)
        {
            // Id and Code both hold the enum name, e.g. AssetType.Camera gives "Camera" for each.
            return new TypeUI
            {
                Id = type.ToString(),
                Code = type.ToString(),
                Icon = string.Empty
            };
        }

        public StatusUI MapDiagnosticStatus(int status, AssetType assetType)
        {
            // Which enum names the number depends on the asset type; Id keeps the raw number as
            // text.
            var statusCode = GetStatusCode(status.ToString(), assetType);

            return new StatusUI
            {
                Id = status.ToString(),
                Code = statusCode,
                Icon = string.Empty
            };
        }

        public DateTimeUI MapDateTime(DateTime value)
        {
            // Formatted is left unset here; FormatDateTime in the culture resolver fills it later.
            return new DateTimeUI
            {
                Value = value
            };
        }

        #endregion

        #region private methods

        private static string GetStatusCode(string status, AssetType type)
        {
            // Enum.Parse reads the numeric string as an underlying value of the chosen status
            // enum, and ToString then yields that member's name. For example, status 3 for a
            // Camera gives the WellKnownCameraStatusType member with value 3, or "3" if no member
            // has that value. Any asset type not listed falls to the empty string.
            return (type switch
            {
                AssetType.BluetoothDetector            => Enum.Parse(typeof(WellKnownBluetoothDetectorStatusType), status, true),
                AssetType.Camera                       => Enum.Parse(typeof(WellKnownCameraStatusType), status, true),
                AssetType.DetectionUnit                => Enum.Parse(typeof(WellKnownDetectionUnitStatusType), status, true),
                AssetType.EnvironmentSensor            => Enum.Parse(typeof(WellKnownEnvironmentSensorStatusType), status, true),
                AssetType.LicencePlateDetector         => Enum.Parse(typeof(WellKnownLicencePlateDetectorStatusType), status, true),
                AssetType.ParkingHouse                 => Enum.Parse(typeof(WellKnownParkingHouseStatusType), status, true),
                AssetType.ParkingSign                  => Enum.Parse(typeof(WellKnownParkingSignStatusType), status, true),
                AssetType.RoadWeatherStation           => Enum.Parse(typeof(WellKnownRoadWeatherStationStatusType), status, true),
                AssetType.TrafficDetector              => Enum.Parse(typeof(WellKnownTrafficDetectorStatusType), status, true),
                AssetType.TrafficLightController       => Enum.Parse(typeof(WellKnownTrafficLightControllerStatusType), status, true),
                AssetType.VariableMessageSign          => Enum.Parse(typeof(WellKnownVariableMessageSignStatusType), status, true),
                AssetType.Tunnel                       => Enum.Parse(typeof(WellKnownTunnelStatusType), status, true),
                AssetType.VideoBasedIncidentDetector   => Enum.Parse(typeof(WellKnownVideoBasedIncidentDetectorStatusType), status, true),
              
                _                                      => string.Empty,

            }).ToString();
        }

        #endregion
    }
}
