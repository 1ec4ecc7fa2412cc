/*
 * Converts status-map domain objects into the adapter's outgoing data model. Samples go through
 * ToClassData, which calls ToLookupString on each sample and GetAccuracy on the first. Diagnostic
 * parameters go through GetStatusParameters, ToParameterData and MapStatusId. Alarms go through
 * GetAlarms, which uses GetAssetGUID, GetAlarmType and GetAlarmParameters. Inputs that cannot be
 * mapped mostly become null entries, and the list-producing helpers filter those out. GetAssetGUID
 * is the exception: it throws instead.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    internal static class DataModelExtensions
    {
        /// <summary>
        /// The key under which detectors list an asset of this type among their associated assets:
        /// a controller's is <see cref="AssociatedAssetKeys.TrafficLightController"/>.
        /// </summary>
        public static string GetAssociationKey(this AssetType type) => type == AssetType.Controller ? AssociatedAssetKeys.TrafficLightController : type.ToString();

        /// <summary>
        /// Asset types other than controller, detection unit and detector are sent as "UNDEFINED".
        /// </summary>
        public static string GetTypeForSend(this AssetType type) => type switch
        {
            AssetType.Controller => "TRAFFIC_LIGHT_CONTROLLER",
            AssetType.DetectionUnit => "DETECTION_UNIT",
            AssetType.Detector => "DETECTOR",
            _ => "UNDEFINED"
        };

        /// <summary>
        /// If there is no geometry or no point, the result is an empty GeoInfoData and the
        /// projection is left unset. Otherwise the point's latitude and longitude are copied and
        /// paired with the given projection.
        /// </summary>
        public static GeoInfoData ToGeoInfoData(this GeoInfo geometry, string geoInfoProjection)
        {
            if (geometry?.GetPoint() == null)
            {
                return new GeoInfoData();
            }
            return new GeoInfoData()
            {
                Projection = geoInfoProjection,
                Latitude = geometry.GetPoint().Latitude,
                Longitude = geometry.GetPoint().Longitude
            };
        }

        public static List<LookupString> ToClassData(this List<Sample> samples)
        {
            // The accuracy entry comes from the first sample only, so an empty list has none. Union
            // removes equal references, and null entries are filtered out afterwards.
            var result = samples.Select(sample => ToLookupString(sample)).Union(new LookupString[] { samples.Count > 0 ? GetAccuracy(samples[0]) : null }).Where(sample => sample != null).ToList();
            return result;
        }

        /// <summary>
        /// A null value, a value whose text is "-1", or an unrecognised sample type gives null.
        /// ToClassData removes those nulls. VOLUME is scaled as value × 3600 / Period. For example,
        /// 10 counted over a period of 60 gives 600, and integer division truncates 7 × 3600 / 1000
        /// to 25.
        /// </summary>
        public static LookupString ToLookupString(this Sample sample) => sample.Value != null && sample.Value.ToString() != "-1" ?
         ((SampleType)sample.Type.Type switch
         {
             SampleType.OmniaVehicleCount =>
                 new LookupString("VOLUME", ((int)sample.Value * 3600 / sample.Period).ToString()),

             SampleType.TrafficCharacteristicSpeed =>
                 new LookupString("SPEED", sample.Value.ToString()),

             SampleType.TrafficCharacteristicOccupancy =>
                 new LookupString("OCCUPANCY", sample.Value.ToString()),

             SampleType.TrafficCharacteristicGap =>
                 new LookupString("GAP", sample.Value.ToString()),

             SampleType.TrafficCharacteristicHeadway =>
                 new LookupString("HEADWAY", sample.Value.ToString()),

             SampleType.TrafficCharacteristicLength =>
                 new LookupString("LENGTH", sample.Value.ToString()),

             _=> null
         })
         : null;

        /// <summary>
        /// An accuracy of -1 means none, and the method returns null.
        /// </summary>
        public static LookupString GetAccuracy(this Sample sample) => sample.Accuracy == -1 ? null : new LookupString(("ACCURACY"), sample.Accuracy.ToString());

        /// <summary>
        /// For an unclassified measurement the period comes from its first sample. For a classified
        /// one it comes from the first sample of the first classification. A null measurement, or a
        /// missing list or entry along that chain, yields null.
        /// </summary>
        public static string GetMeasurementPeriod(this Measurement measurement)
        {
            if (measurement == null)
            {
                return null;
            }
            return !measurement.IsClassified ?
                measurement.Samples?.FirstOrDefault()?.Period.ToString() :
                measurement.Classifications?.FirstOrDefault()?.Samples?.FirstOrDefault()?.Period.ToString();

        }

        /// <summary>
        /// Throws when the AssetGUID key is missing or its value is null. Because GetAlarms calls
        /// this for every alarm, one alarm without a GUID makes the whole GetAlarms call fail.
        /// </summary>
        public static string GetAssetGUID(this List<Parameter> parameters) => parameters.FirstOrDefault(param => param.Key == AlarmParameterType.AssetGUID.ToString())?.Value?.ToString()
            ?? throw new System.ArgumentNullException("Missing AssetGUID");

        public static string GetAlarmType(this List<Parameter> parameters) => parameters.FirstOrDefault(param => param.Key == AlarmParameterType.AlarmType.ToString())?.Value?.ToString();

        /// <summary>
        /// Keeps every parameter except AlarmType and AssetGUID. Those two already have their own
        /// fields in AlarmData, and null values stay null.
        /// </summary>
        public static List<ParameterData> GetAlarmParameters(this List<Parameter> parameters) => parameters.Where(param => param.Key != AlarmParameterType.AlarmType.ToString() && param.Key != AlarmParameterType.AssetGUID.ToString())
            .Select(param => new ParameterData(param.Key, param.Value?.ToString())).ToList();

        /// <summary>
        /// A null parameter, key or value gives null. STATUS is turned into a status name for the
        /// asset type. When ToInt yields no number, status 0 is used. OPERATING_MODE and PLAN_TYPE
        /// become enum names. Any other key listed here passes its value through as text, and
        /// unknown keys give a null value, which GetStatusParameters drops.
        /// </summary>
        public static ParameterData ToParameterData(this Parameter param, AssetType assetType) => param == null || param.Key == null || param == null || param.Value == null ? null
            : new ParameterData(param.Key, param.Key switch
            {
                nameof(AssetStatusParameterType.STATUS) => MapStatusId(assetType, param.ToInt().GetValueOrDefault()),
                nameof(AssetStatusParameterType.OPERATING_MODE) => param.ToEnum<ControllerOperatingModeType>()?.ToString(),
                nameof(AssetStatusParameterType.CUSTOM_MODE) => param.Value.ToString(),
                nameof(AssetStatusParameterType.PLAN_TYPE) => param.ToEnum<ControllerPlanType>()?.ToString(),
                nameof(AssetStatusParameterType.PLAN) => param.Value.ToString(),
                nameof(AssetStatusParameterType.PLAN_PROGRESSID) => param.Value.ToString(),
                _ => null
            });

        /// <summary>
        /// Casting a number the enum does not define still works, but ToString then returns the
        /// digits. For example, 99 becomes "99".
        /// </summary>
        private static string MapStatusId(AssetType assetType, int statusId) => assetType switch
        {
            AssetType.Controller => ((ControllerStatusType)statusId).ToString(),
            AssetType.DetectionUnit => ((Enums.DetectionUnitStatusType)statusId).ToString(),
            AssetType.Detector => ((DetectorStatusType)statusId).ToString(),
            _ => null
        };

        /// <summary>
        /// When the status has no parameter list, the result is an empty list rather than null.
        /// </summary>
        public static List<ParameterData> GetStatusParameters(this DiagnosticStatus diagnosticStatus, AssetType assetType) => diagnosticStatus
            .Parameters
            ?.Select(param => param.ToParameterData(assetType))
            .Where(c => c != null && c.Value != null)
            .ToList() ?? new List<ParameterData>();

        /// <summary>
        /// Selects alarms whose AssetGUID equals uid in an exact, case-sensitive comparison. Each
        /// start time is converted to UTC before it is formatted with timeToSendFormat.
        /// </summary>
        public static List<AlarmData> GetAlarms(this List<Alarm> currentAlarmsByType, string uid, string timeToSendFormat)
        {
            return currentAlarmsByType.Where(currentAlarm => currentAlarm.Parameters.GetAssetGUID() == uid)
                .Select(currentAlarm => new AlarmData
                {
                    GUID = currentAlarm.Uid,
                    Type = currentAlarm.Parameters.GetAlarmType(),
                    Code = currentAlarm.Code,
                    StartTime = currentAlarm.StartTime.ToUniversalTime().ToString(timeToSendFormat),
                    Description = currentAlarm.Description,
                    AlarmParameters = currentAlarm.Parameters.GetAlarmParameters()
                }).ToList();
        }
    }
}
