#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  #region Enums
  /// <summary>
  /// Enumeration of command types
  /// </summary>
  public enum CommandType {
    /// <summary>
    /// Zero is what every unassigned CommandType reads as: default(CommandType), a new array
    /// element and an uninitialised field all hold 0. Code receiving None therefore cannot tell a
    /// deliberate None from a value never set. Keep this member at 0 so the default stays
    /// meaningful.
    /// </summary>
    [pbr::OriginalName("CommandType_None")] None = 0,
    /// <summary>
    /// In binary form only the number is written, so RequestDataAlignment goes out as the single
    /// varint byte 0x01 and is read back by number alone. Renumbering a member, or giving a freed
    /// number to a new one, makes a reader with the old list see a different command without any
    /// error.
    /// </summary>
    [pbr::OriginalName("CommandType_RequestDataAlignment")] RequestDataAlignment = 1,
    /// <summary>
    /// Enum.ToString on this member yields "GetStatus", while the JSON formatter writes
    /// "CommandType_GetStatus" from the attribute. Logs and JSON payloads therefore spell the same
    /// command differently, and any string comparison has to use the form the producer wrote.
    /// </summary>
    [pbr::OriginalName("CommandType_GetStatus")] GetStatus = 2,
    [pbr::OriginalName("CommandType_UpdateTime")] UpdateTime = 3,
    /// <summary>
    /// StartDataCollection (4) and StopDataCollection (5) are independent codes, and nothing in the
    /// type links them. Any rule that a stop must follow a start, or that a repeated start is
    /// ignored, has to be enforced wherever the commands are handled.
    /// </summary>
    [pbr::OriginalName("CommandType_StartDataCollection")] StartDataCollection = 4,
    [pbr::OriginalName("CommandType_StopDataCollection")] StopDataCollection = 5,
    /// <summary>
    /// Camera codes occupy 6 to 22. The first eight form Start/Stop pairs for pan-tilt, zoom, iris
    /// and focus, with each Start even and its Stop one higher, e.g. CameraStartZoom 8 and
    /// CameraStopZoom 9. The language does not enforce this layout, so inserting a member inside
    /// the range would shift the pairs.
    /// </summary>
    [pbr::OriginalName("CommandType_CameraStartPanTilt")] CameraStartPanTilt = 6,
    [pbr::OriginalName("CommandType_CameraStopPanTilt")] CameraStopPanTilt = 7,
    [pbr::OriginalName("CommandType_CameraStartZoom")] CameraStartZoom = 8,
    [pbr::OriginalName("CommandType_CameraStopZoom")] CameraStopZoom = 9,
    [pbr::OriginalName("CommandType_CameraStartIris")] CameraStartIris = 10,
    [pbr::OriginalName("CommandType_CameraStopIris")] CameraStopIris = 11,
    [pbr::OriginalName("CommandType_CameraStartFocus")] CameraStartFocus = 12,
    [pbr::OriginalName("CommandType_CameraStopFocus")] CameraStopFocus = 13,
    /// <summary>
    /// Preset codes run from 14 to 17. The preset slot being set, cleared or recalled is not
    /// encoded in CommandType, so these four values name only the kind of action.
    /// </summary>
    [pbr::OriginalName("CommandType_CameraSetPreset")] CameraSetPreset = 14,
    [pbr::OriginalName("CommandType_CameraClearPreset")] CameraClearPreset = 15,
    [pbr::OriginalName("CommandType_CameraGoToPreset")] CameraGoToPreset = 16,
    [pbr::OriginalName("CommandType_CameraGetPresetList")] CameraGetPresetList = 17,
    /// <summary>
    /// Pattern codes take 18 to 22, with Run at 20 between the Start/Stop pair and Clear. The
    /// numeric order only follows the declared list and says nothing about the order in which these
    /// commands may be sent.
    /// </summary>
    [pbr::OriginalName("CommandType_CameraStartPattern")] CameraStartPattern = 18,
    [pbr::OriginalName("CommandType_CameraStopPattern")] CameraStopPattern = 19,
    [pbr::OriginalName("CommandType_CameraRunPattern")] CameraRunPattern = 20,
    [pbr::OriginalName("CommandType_CameraClearPattern")] CameraClearPattern = 21,
    [pbr::OriginalName("CommandType_CameraGetPatternList")] CameraGetPatternList = 22,
    /// <summary>
    /// TrafficLightController codes are 23 to 25. This Start/Stop pair begins on an odd number
    /// (23/24), so the even-Start pattern of the camera block does not hold across the whole enum.
    /// </summary>
    [pbr::OriginalName("CommandType_TrafficLightControllerStartSignalFeedback")] TrafficLightControllerStartSignalFeedback = 23,
    [pbr::OriginalName("CommandType_TrafficLightControllerStopSignalFeedback")] TrafficLightControllerStopSignalFeedback = 24,
    [pbr::OriginalName("CommandType_TrafficLightControllerRunCommand")] TrafficLightControllerRunCommand = 25,
    /// <summary>
    /// Scats codes 26 to 30 are all Run commands. As with every member, the C# name is the
    /// OriginalName minus its prefix, e.g. CommandType_ScatsRunDwell becomes ScatsRunDwell at 28.
    /// </summary>
    [pbr::OriginalName("CommandType_ScatsRunActionList")] ScatsRunActionList = 26,
    [pbr::OriginalName("CommandType_ScatsRunIncidentPlan")] ScatsRunIncidentPlan = 27,
    [pbr::OriginalName("CommandType_ScatsRunDwell")] ScatsRunDwell = 28,
    [pbr::OriginalName("CommandType_ScatsRunLocksAndTrims")] ScatsRunLocksAndTrims = 29,
    [pbr::OriginalName("CommandType_ScatsRunRoutePreEmption")] ScatsRunRoutePreEmption = 30,
    /// <summary>
    /// Members fall into contiguous prefix ranges: Camera 6–22, TrafficLightController 23–25, Scats
    /// 26–30, Tss 32–153 and Ess 154–219. CreateWorkOrder at 31 belongs to no prefix group. A range
    /// test such as value &gt;= 32 &amp;&amp; value &lt;= 153 picks out exactly the Tss codes only
    /// while new members are added after 219.
    /// </summary>
    [pbr::OriginalName("CommandType_CreateWorkOrder")] CreateWorkOrder = 31,
    /// <summary>
    /// The Tss names from 32 to 153, 122 codes, are in case-insensitive alphabetical order, and so
    /// are the Ess names from 154 to 219. Putting a new member at its alphabetical place would
    /// renumber every member after it. A new command therefore needs 220 or above, even though that
    /// breaks the sort.
    /// </summary>
    [pbr::OriginalName("CommandType_TssAbortPendingConfiguration")] TssAbortPendingConfiguration = 32,
    [pbr::OriginalName("CommandType_TssDetermineAvailabilityOfArealTimeClock")] TssDetermineAvailabilityOfArealTimeClock = 33,
    [pbr::OriginalName("CommandType_TssDetermineFirmwareVersion")] TssDetermineFirmwareVersion = 34,
    [pbr::OriginalName("CommandType_TssDetermineHardwareVersion")] TssDetermineHardwareVersion = 35,
    [pbr::OriginalName("CommandType_TssDetermineIfRealTimeClockSupportsDaylightSavingTime")] TssDetermineIfRealTimeClockSupportsDaylightSavingTime = 36,
    [pbr::OriginalName("CommandType_TssDetermineManufacturer")] TssDetermineManufacturer = 37,
    [pbr::OriginalName("CommandType_TssDetermineMaximumNumberOfCharactersForLabels")] TssDetermineMaximumNumberOfCharactersForLabels = 38,
    [pbr::OriginalName("CommandType_TssDetermineMaximumNumberOfClasses")] TssDetermineMaximumNumberOfClasses = 39,
    [pbr::OriginalName("CommandType_TssDetermineMaximumNumberOfOutputGroups")] TssDetermineMaximumNumberOfOutputGroups = 40,
    [pbr::OriginalName("CommandType_TssDetermineMaximumNumberOfOutputs")] TssDetermineMaximumNumberOfOutputs = 41,
    [pbr::OriginalName("CommandType_TssDetermineMaximumNumberOfSensorZones")] TssDetermineMaximumNumberOfSensorZones = 42,
    [pbr::OriginalName("CommandType_TssDetermineModel")] TssDetermineModel = 43,
    [pbr::OriginalName("CommandType_TssDetermineOptionalFeatures")] TssDetermineOptionalFeatures = 44,
    [pbr::OriginalName("CommandType_TssDetermineProtocolVersion")] TssDetermineProtocolVersion = 45,
    [pbr::OriginalName("CommandType_TssDetermineSensorTechnology")] TssDetermineSensorTechnology = 46,
    [pbr::OriginalName("CommandType_TssDetermineStandardsRevisionVersion")] TssDetermineStandardsRevisionVersion = 47,
    [pbr::OriginalName("CommandType_TssDetermineTypeOfOccupancyUsed")] TssDetermineTypeOfOccupancyUsed = 48,
    /// <summary>
    /// Because of that ordering, the three pending-configuration codes are far apart: Abort at 32,
    /// Execute here at 49 and Validate at 153. Code that handles them as a group has to list all
    /// three values and cannot use one range.
    /// </summary>
    [pbr::OriginalName("CommandType_TssExecutePendingConfiguration")] TssExecutePendingConfiguration = 49,
    [pbr::OriginalName("CommandType_TssFullDiagnostic")] TssFullDiagnostic = 50,
    /// <summary>
    /// TssGet codes span 51 to 100 (50 codes) and TssSet codes 107 to 151 (45 codes). There is no
    /// fixed offset between a Get and its Set: CameraImageFormat is 52 and 108, a gap of 56, while
    /// ZoneSensitivityMode is 100 and 151, a gap of 51. A Set value must be looked up by name, not
    /// computed from the Get value.
    /// </summary>
    [pbr::OriginalName("CommandType_TssGetBaselineImageStatus")] TssGetBaselineImageStatus = 51,
    [pbr::OriginalName("CommandType_TssGetCameraImageFormat")] TssGetCameraImageFormat = 52,
    /// <summary>
    /// Some Gets, such as this one, TssGetHistoricalSequenceNumber (62) and
    /// TssGetMaximumCameraCount (67), have no Set counterpart. TssSetBuildImageParameter (107) and
    /// TssSetCancelBuildInProgress (110) have no Get. That accounts for the 50 Gets against 45
    /// Sets.
    /// </summary>
    [pbr::OriginalName("CommandType_TssGetCameraImageFormatsSupported")] TssGetCameraImageFormatsSupported = 53,
    [pbr::OriginalName("CommandType_TssGetCameraNameLabel")] TssGetCameraNameLabel = 54,
    [pbr::OriginalName("CommandType_TssGetDateAndTime")] TssGetDateAndTime = 55,
    [pbr::OriginalName("CommandType_TssGetDaylightSavingTimeMode")] TssGetDaylightSavingTimeMode = 56,
    [pbr::OriginalName("CommandType_TssGetDisableDetection")] TssGetDisableDetection = 57,
    [pbr::OriginalName("CommandType_TssGetErraticCountsFaultTime")] TssGetErraticCountsFaultTime = 58,
    [pbr::OriginalName("CommandType_TssGetErraticCountsThreshold")] TssGetErraticCountsThreshold = 59,
    [pbr::OriginalName("CommandType_TssGetExternalArmingInputs")] TssGetExternalArmingInputs = 60,
    [pbr::OriginalName("CommandType_TssGetHistoricalSampleEndTime")] TssGetHistoricalSampleEndTime = 61,
    [pbr::OriginalName("CommandType_TssGetHistoricalSequenceNumber")] TssGetHistoricalSequenceNumber = 62,
    [pbr::OriginalName("CommandType_TssGetImageOverlayType")] TssGetImageOverlayType = 63,
    [pbr::OriginalName("CommandType_TssGetImageQuality")] TssGetImageQuality = 64,
    [pbr::OriginalName("CommandType_TssGetImageType")] TssGetImageType = 65,
    [pbr::OriginalName("CommandType_TssGetImageZoneNumber")] TssGetImageZoneNumber = 66,
    [pbr::OriginalName("CommandType_TssGetMaximumCameraCount")] TssGetMaximumCameraCount = 67,
    [pbr::OriginalName("CommandType_TssGetMaxPresenceFaultTime")] TssGetMaxPresenceFaultTime = 68,
    [pbr::OriginalName("CommandType_TssGetNoActivityFaultTime")] TssGetNoActivityFaultTime = 69,
    [pbr::OriginalName("CommandType_TssGetOutputArmingEnables")] TssGetOutputArmingEnables = 70,
    [pbr::OriginalName("CommandType_TssGetOutputArmingMode")] TssGetOutputArmingMode = 71,
    [pbr::OriginalName("CommandType_TssGetOutputDelayEnables")] TssGetOutputDelayEnables = 72,
    [pbr::OriginalName("CommandType_TssGetOutputDelayMode")] TssGetOutputDelayMode = 73,
    [pbr::OriginalName("CommandType_TssGetOutputDelayTime")] TssGetOutputDelayTime = 74,
    [pbr::OriginalName("CommandType_TssGetOutputExtensionEnables")] TssGetOutputExtensionEnables = 75,
    [pbr::OriginalName("CommandType_TssGetOutputExtensionMode")] TssGetOutputExtensionMode = 76,
    [pbr::OriginalName("CommandType_TssGetOutputExtensionTime")] TssGetOutputExtensionTime = 77,
    [pbr::OriginalName("CommandType_TssGetOutputFailsafeMode")] TssGetOutputFailsafeMode = 78,
    [pbr::OriginalName("CommandType_TssGetOutputLabel")] TssGetOutputLabel = 79,
    [pbr::OriginalName("CommandType_TssGetOutputMaxPresenceTime")] TssGetOutputMaxPresenceTime = 80,
    [pbr::OriginalName("CommandType_TssGetOutputModeStatus")] TssGetOutputModeStatus = 81,
    [pbr::OriginalName("CommandType_TssGetOutputSensorZone")] TssGetOutputSensorZone = 82,
    [pbr::OriginalName("CommandType_TssGetPairedZone")] TssGetPairedZone = 83,
    [pbr::OriginalName("CommandType_TssGetPairedZoneOptions")] TssGetPairedZoneOptions = 84,
    [pbr::OriginalName("CommandType_TssGetPairedZoneSpacing")] TssGetPairedZoneSpacing = 85,
    [pbr::OriginalName("CommandType_TssGetSensorZoneAverageVehicleLength")] TssGetSensorZoneAverageVehicleLength = 86,
    [pbr::OriginalName("CommandType_TssGetSensorZoneFrequencyRange")] TssGetSensorZoneFrequencyRange = 87,
    [pbr::OriginalName("CommandType_TssGetSensorZoneLength")] TssGetSensorZoneLength = 88,
    [pbr::OriginalName("CommandType_TssGetSensorZoneLoopLayout")] TssGetSensorZoneLoopLayout = 89,
    [pbr::OriginalName("CommandType_TssGetSpeedCorrectionFactor")] TssGetSpeedCorrectionFactor = 90,
    [pbr::OriginalName("CommandType_TssGetZoneBooleanAndZones")] TssGetZoneBooleanAndZones = 91,
    [pbr::OriginalName("CommandType_TssGetZoneBooleanOrZones")] TssGetZoneBooleanOrZones = 92,
    [pbr::OriginalName("CommandType_TssGetZoneLabel")] TssGetZoneLabel = 93,
    [pbr::OriginalName("CommandType_TssGetZoneOptions")] TssGetZoneOptions = 94,
    [pbr::OriginalName("CommandType_TssGetZoneOptionsStatus")] TssGetZoneOptionsStatus = 95,
    [pbr::OriginalName("CommandType_TssGetZoneOutputMode")] TssGetZoneOutputMode = 96,
    [pbr::OriginalName("CommandType_TssGetZoneOutputSequenced")] TssGetZoneOutputSequenced = 97,
    [pbr::OriginalName("CommandType_TssGetZoneSamplePeriod")] TssGetZoneSamplePeriod = 98,
    [pbr::OriginalName("CommandType_TssGetZoneSensitivity")] TssGetZoneSensitivity = 99,
    [pbr::OriginalName("CommandType_TssGetZoneSensitivityMode")] TssGetZoneSensitivityMode = 100,
    /// <summary>
    /// At 101, TssMaximumNumberOfHistoricalDataEntriesPerSensorZone sits just after the Get block
    /// but has neither Get nor Determine in its name. Selecting Tss query codes by those name
    /// prefixes will miss it.
    /// </summary>
    [pbr::OriginalName("CommandType_TssMaximumNumberOfHistoricalDataEntriesPerSensorZone")] TssMaximumNumberOfHistoricalDataEntriesPerSensorZone = 101,
    [pbr::OriginalName("CommandType_TssReinitializeUserSettings")] TssReinitializeUserSettings = 102,
    /// <summary>
    /// TssRestart (103) and the codes around it, 102 to 106, are action verbs placed between the
    /// Get and Set blocks only by alphabetical position. TssFullDiagnostic at 50 and
    /// TssShortDiagnostic at 152 are split in the same way.
    /// </summary>
    [pbr::OriginalName("CommandType_TssRestart")] TssRestart = 103,
    [pbr::OriginalName("CommandType_TssRestoreFactoryDefaults")] TssRestoreFactoryDefaults = 104,
    [pbr::OriginalName("CommandType_TssResynchronizeSamplingPeriod")] TssResynchronizeSamplingPeriod = 105,
    [pbr::OriginalName("CommandType_TssRetune")] TssRetune = 106,
    [pbr::OriginalName("CommandType_TssSetBuildImageParameter")] TssSetBuildImageParameter = 107,
    [pbr::OriginalName("CommandType_TssSetCameraImageFormat")] TssSetCameraImageFormat = 108,
    [pbr::OriginalName("CommandType_TssSetCameraNameLabel")] TssSetCameraNameLabel = 109,
    [pbr::OriginalName("CommandType_TssSetCancelBuildInProgress")] TssSetCancelBuildInProgress = 110,
    [pbr::OriginalName("CommandType_TssSetDateAndTime")] TssSetDateAndTime = 111,
    [pbr::OriginalName("CommandType_TssSetDaylightSavingTimeMode")] TssSetDaylightSavingTimeMode = 112,
    [pbr::OriginalName("CommandType_TssSetDisableDetection")] TssSetDisableDetection = 113,
    [pbr::OriginalName("CommandType_TssSetErraticCountsFaultTime")] TssSetErraticCountsFaultTime = 114,
    [pbr::OriginalName("CommandType_TssSetErraticCountsThreshold")] TssSetErraticCountsThreshold = 115,
    [pbr::OriginalName("CommandType_TssSetExternalArmingInputs")] TssSetExternalArmingInputs = 116,
    [pbr::OriginalName("CommandType_TssSetImageOverlayType")] TssSetImageOverlayType = 117,
    [pbr::OriginalName("CommandType_TssSetImageQuality")] TssSetImageQuality = 118,
    [pbr::OriginalName("CommandType_TssSetImageType")] TssSetImageType = 119,
    [pbr::OriginalName("CommandType_TssSetImageZoneNumber")] TssSetImageZoneNumber = 120,
    [pbr::OriginalName("CommandType_TssSetMaxPresenceFaultTime")] TssSetMaxPresenceFaultTime = 121,
    [pbr::OriginalName("CommandType_TssSetNoActivityFaultTime")] TssSetNoActivityFaultTime = 122,
    [pbr::OriginalName("CommandType_TssSetOutputArmingEnables")] TssSetOutputArmingEnables = 123,
    [pbr::OriginalName("CommandType_TssSetOutputArmingMode")] TssSetOutputArmingMode = 124,
    [pbr::OriginalName("CommandType_TssSetOutputDelayEnables")] TssSetOutputDelayEnables = 125,
    [pbr::OriginalName("CommandType_TssSetOutputDelayMode")] TssSetOutputDelayMode = 126,
    /// <summary>
    /// At 127, TssSetOutputDelayTime is the highest code that fits in one varint byte, 0x7F.
    /// </summary>
    [pbr::OriginalName("CommandType_TssSetOutputDelayTime")] TssSetOutputDelayTime = 127,
    /// <summary>
    /// From 128 up, each code takes two varint bytes: TssSetOutputExtensionEnables at 128 is
    /// written 0x80 0x01, the low seven bits 0 with the continuation bit set, then 1.
    /// </summary>
    [pbr::OriginalName("CommandType_TssSetOutputExtensionEnables")] TssSetOutputExtensionEnables = 128,
    [pbr::OriginalName("CommandType_TssSetOutputExtensionMode")] TssSetOutputExtensionMode = 129,
    [pbr::OriginalName("CommandType_TssSetOutputExtensionTime")] TssSetOutputExtensionTime = 130,
    [pbr::OriginalName("CommandType_TssSetOutputFailsafeMode")] TssSetOutputFailsafeMode = 131,
    [pbr::OriginalName("CommandType_TssSetOutputLabel")] TssSetOutputLabel = 132,
    [pbr::OriginalName("CommandType_TssSetOutputMaxPresenceTime")] TssSetOutputMaxPresenceTime = 133,
    [pbr::OriginalName("CommandType_TssSetOutputSensorZone")] TssSetOutputSensorZone = 134,
    [pbr::OriginalName("CommandType_TssSetPairedZone")] TssSetPairedZone = 135,
    [pbr::OriginalName("CommandType_TssSetPairedZoneOptions")] TssSetPairedZoneOptions = 136,
    [pbr::OriginalName("CommandType_TssSetPairedZoneSpacing")] TssSetPairedZoneSpacing = 137,
    [pbr::OriginalName("CommandType_TssSetSensorZoneAverageVehicleLength")] TssSetSensorZoneAverageVehicleLength = 138,
    [pbr::OriginalName("CommandType_TssSetSensorZoneFrequencyRange")] TssSetSensorZoneFrequencyRange = 139,
    [pbr::OriginalName("CommandType_TssSetSensorZoneLength")] TssSetSensorZoneLength = 140,
    [pbr::OriginalName("CommandType_TssSetSensorZoneLoopLayout")] TssSetSensorZoneLoopLayout = 141,
    [pbr::OriginalName("CommandType_TssSetSpeedCorrectionFactor")] TssSetSpeedCorrectionFactor = 142,
    [pbr::OriginalName("CommandType_TssSetZoneBooleanAndZones")] TssSetZoneBooleanAndZones = 143,
    [pbr::OriginalName("CommandType_TssSetZoneBooleanOrZones")] TssSetZoneBooleanOrZones = 144,
    [pbr::OriginalName("CommandType_TssSetZoneLabel")] TssSetZoneLabel = 145,
    [pbr::OriginalName("CommandType_TssSetZoneOptions")] TssSetZoneOptions = 146,
    [pbr::OriginalName("CommandType_TssSetZoneOutputMode")] TssSetZoneOutputMode = 147,
    [pbr::OriginalName("CommandType_TssSetZoneOutputSequenced")] TssSetZoneOutputSequenced = 148,
    [pbr::OriginalName("CommandType_TssSetZoneSamplePeriod")] TssSetZoneSamplePeriod = 149,
    [pbr::OriginalName("CommandType_TssSetZoneSensitivity")] TssSetZoneSensitivity = 150,
    [pbr::OriginalName("CommandType_TssSetZoneSensitivityMode")] TssSetZoneSensitivityMode = 151,
    [pbr::OriginalName("CommandType_TssShortDiagnostic")] TssShortDiagnostic = 152,
    [pbr::OriginalName("CommandType_TssValidatePendingConfiguration")] TssValidatePendingConfiguration = 153,
    /// <summary>
    /// The Ess block holds 66 codes, 154 to 219, and every one is a Get. Unlike the Tss block it
    /// has no Set or action members.
    /// </summary>
    [pbr::OriginalName("CommandType_EssGetAdjacentSnowDepth")] EssGetAdjacentSnowDepth = 154,
    [pbr::OriginalName("CommandType_EssGetAirQualityBlock")] EssGetAirQualityBlock = 155,
    [pbr::OriginalName("CommandType_EssGetAirTemperature")] EssGetAirTemperature = 156,
    [pbr::OriginalName("CommandType_EssGetAtmosphericPressure")] EssGetAtmosphericPressure = 157,
    [pbr::OriginalName("CommandType_EssGetAvgWindDirection")] EssGetAvgWindDirection = 158,
    [pbr::OriginalName("CommandType_EssGetAvgWindSpeed")] EssGetAvgWindSpeed = 159,
    [pbr::OriginalName("CommandType_EssGetCloudSituation")] EssGetCloudSituation = 160,
    /// <summary>
    /// After the prefix, the C# name keeps the exact casing of the OriginalName, so this is
    /// EssGetCo and not EssGetCO. Enum.Parse with the default case-sensitive matching accepts only
    /// "EssGetCo" here and "EssGetCo2" for 162.
    /// </summary>
    [pbr::OriginalName("CommandType_EssGetCo")] EssGetCo = 161,
    [pbr::OriginalName("CommandType_EssGetCo2")] EssGetCo2 = 162,
    [pbr::OriginalName("CommandType_EssGetDewpointTemp")] EssGetDewpointTemp = 163,
    [pbr::OriginalName("CommandType_EssGetIceThickness")] EssGetIceThickness = 164,
    [pbr::OriginalName("CommandType_EssGetInstantaneousSolarRadiation")] EssGetInstantaneousSolarRadiation = 165,
    [pbr::OriginalName("CommandType_EssGetInstantaneousTerrestrialRadiation")] EssGetInstantaneousTerrestrialRadiation = 166,
    [pbr::OriginalName("CommandType_EssGetMaxTemp")] EssGetMaxTemp = 167,
    [pbr::OriginalName("CommandType_EssGetMaxWindGustDir")] EssGetMaxWindGustDir = 168,
    [pbr::OriginalName("CommandType_EssGetMaxWindGustSpeed")] EssGetMaxWindGustSpeed = 169,
    [pbr::OriginalName("CommandType_EssGetMinTemp")] EssGetMinTemp = 170,
    [pbr::OriginalName("CommandType_EssGetNo")] EssGetNo = 171,
    [pbr::OriginalName("CommandType_EssGetNo2")] EssGetNo2 = 172,
    [pbr::OriginalName("CommandType_EssGetO3")] EssGetO3 = 173,
    [pbr::OriginalName("CommandType_EssGetPavementElevation")] EssGetPavementElevation = 174,
    [pbr::OriginalName("CommandType_EssGetPavementExposure")] EssGetPavementExposure = 175,
    [pbr::OriginalName("CommandType_EssGetPavementTemperature")] EssGetPavementTemperature = 176,
    [pbr::OriginalName("CommandType_EssGetPm10")] EssGetPm10 = 177,
    [pbr::OriginalName("CommandType_EssGetPrecipitation24Hours")] EssGetPrecipitation24Hours = 178,
    [pbr::OriginalName("CommandType_EssGetPrecipitationEndTime")] EssGetPrecipitationEndTime = 179,
    [pbr::OriginalName("CommandType_EssGetPrecipitationOneHour")] EssGetPrecipitationOneHour = 180,
    [pbr::OriginalName("CommandType_EssGetPrecipitationSixHours")] EssGetPrecipitationSixHours = 181,
    [pbr::OriginalName("CommandType_EssGetPrecipitationStartTime")] EssGetPrecipitationStartTime = 182,
    [pbr::OriginalName("CommandType_EssGetPrecipitationThreeHours")] EssGetPrecipitationThreeHours = 183,
    [pbr::OriginalName("CommandType_EssGetPrecipitationTwelveHours")] EssGetPrecipitationTwelveHours = 184,
    [pbr::OriginalName("CommandType_EssGetPrecipRate")] EssGetPrecipRate = 185,
    [pbr::OriginalName("CommandType_EssGetPrecipSituation")] EssGetPrecipSituation = 186,
    [pbr::OriginalName("CommandType_EssGetPrecipYesNo")] EssGetPrecipYesNo = 187,
    [pbr::OriginalName("CommandType_EssGetRelativeHumidity")] EssGetRelativeHumidity = 188,
    [pbr::OriginalName("CommandType_EssGetRoadwaySnowDepth")] EssGetRoadwaySnowDepth = 189,
    [pbr::OriginalName("CommandType_EssGetRoadwaySnowPackDepth")] EssGetRoadwaySnowPackDepth = 190,
    [pbr::OriginalName("CommandType_EssGetSnowfallAccumRate")] EssGetSnowfallAccumRate = 191,
    [pbr::OriginalName("CommandType_EssGetSo2")] EssGetSo2 = 192,
    [pbr::OriginalName("CommandType_EssGetSolarRadiation")] EssGetSolarRadiation = 193,
    [pbr::OriginalName("CommandType_EssGetSpotWindDirection")] EssGetSpotWindDirection = 194,
    [pbr::OriginalName("CommandType_EssGetSpotWindSpeed")] EssGetSpotWindSpeed = 195,
    [pbr::OriginalName("CommandType_EssGetSurfaceBlackIceSignal")] EssGetSurfaceBlackIceSignal = 196,
    [pbr::OriginalName("CommandType_EssGetSurfaceConductivity")] EssGetSurfaceConductivity = 197,
    /// <summary>
    /// EssGetSurfaceConductivityV2 at 198 is a separate code from EssGetSurfaceConductivity at 197.
    /// A request carries exactly one of them, so a handler written for 197 never sees a 198 request
    /// unless both are mapped.
    /// </summary>
    [pbr::OriginalName("CommandType_EssGetSurfaceConductivityV2")] EssGetSurfaceConductivityV2 = 198,
    [pbr::OriginalName("CommandType_EssGetSurfaceFreezePoint")] EssGetSurfaceFreezePoint = 199,
    [pbr::OriginalName("CommandType_EssGetSurfaceIceOrWaterDepth")] EssGetSurfaceIceOrWaterDepth = 200,
    [pbr::OriginalName("CommandType_EssGetSurfaceSalinity")] EssGetSurfaceSalinity = 201,
    [pbr::OriginalName("CommandType_EssGetSurfaceStatus")] EssGetSurfaceStatus = 202,
    [pbr::OriginalName("CommandType_EssGetSurfaceTemperature")] EssGetSurfaceTemperature = 203,
    [pbr::OriginalName("CommandType_EssGetSurfaceWaterDepth")] EssGetSurfaceWaterDepth = 204,
    [pbr::OriginalName("CommandType_EssGetTotalRadiation")] EssGetTotalRadiation = 205,
    [pbr::OriginalName("CommandType_EssGetTotalSun")] EssGetTotalSun = 206,
    [pbr::OriginalName("CommandType_EssGetVisibility")] EssGetVisibility = 207,
    [pbr::OriginalName("CommandType_EssGetVisibilitySituation")] EssGetVisibilitySituation = 208,
    [pbr::OriginalName("CommandType_EssGetWaterDepth")] EssGetWaterDepth = 209,
    [pbr::OriginalName("CommandType_EssGetWaterLevelSensorReading")] EssGetWaterLevelSensorReading = 210,
    [pbr::OriginalName("CommandType_EssGetWetbulbTemp")] EssGetWetbulbTemp = 211,
    /// <summary>
    /// EssGetWindSensorAvgDirection (212) and EssGetAvgWindDirection (158) are distinct numbers.
    /// Likewise EssGetWindSensorSituation (216) and EssGetWindSituation (219). The enum treats each
    /// pair as two unrelated commands.
    /// </summary>
    [pbr::OriginalName("CommandType_EssGetWindSensorAvgDirection")] EssGetWindSensorAvgDirection = 212,
    [pbr::OriginalName("CommandType_EssGetWindSensorAvgSpeed")] EssGetWindSensorAvgSpeed = 213,
    [pbr::OriginalName("CommandType_EssGetWindSensorGustDirection")] EssGetWindSensorGustDirection = 214,
    [pbr::OriginalName("CommandType_EssGetWindSensorGustSpeed")] EssGetWindSensorGustSpeed = 215,
    [pbr::OriginalName("CommandType_EssGetWindSensorSituation")] EssGetWindSensorSituation = 216,
    [pbr::OriginalName("CommandType_EssGetWindSensorSpotDirection")] EssGetWindSensorSpotDirection = 217,
    [pbr::OriginalName("CommandType_EssGetWindSensorSpotSpeed")] EssGetWindSensorSpotSpeed = 218,
    /// <summary>
    /// At 219, the highest value, this is written as the varint bytes 0xDB 0x01: 219 is 128 + 91,
    /// and 91 (0x5B) with the continuation bit becomes 0xDB, followed by 1. A CommandType variable
    /// can still hold any int, e.g. (CommandType)220, for which Enum.IsDefined returns false. A
    /// switch over this type needs a default branch for such values.
    /// </summary>
    [pbr::OriginalName("CommandType_EssGetWindSituation")] EssGetWindSituation = 219,
  }

  #endregion

}

#endregion Designer generated code
