#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>
  ///Rappresenta i tipi di parametro
  /// </summary>
  public enum WellKnownParameterKeyType {
    /// <summary>
    /// None = 0 is the proto3 default, so a parameter whose key field is absent on the wire reads
    /// back as None rather than failing. Keys are matched by number, so renumbering Status (1)
    /// through SampleStepIndex (5) would make existing payloads decode to a different key.
    /// </summary>
    [pbr::OriginalName("WellKnownParameterKeyType_None")] None = 0,
    [pbr::OriginalName("WellKnownParameterKeyType_Status")] Status = 1,
    [pbr::OriginalName("WellKnownParameterKeyType_OperativeStatus")] OperativeStatus = 2,
    [pbr::OriginalName("WellKnownParameterKeyType_PlanProgressId")] PlanProgressId = 3,
    [pbr::OriginalName("WellKnownParameterKeyType_OffsetPlanNumber")] OffsetPlanNumber = 4,
    [pbr::OriginalName("WellKnownParameterKeyType_SampleStepIndex")] SampleStepIndex = 5,
  }

  /// <summary>
  ///Rappresenta gli stati di una lampada
  /// </summary>
  public enum WellKnownLaneControlSignStatusType {
    /// <summary>
    /// Values are spaced as 0, 10, 20, then 100, 200 and 999. Only the number travels in binary, so
    /// a received 15 is not a member: it is held as (WellKnownLaneControlSignStatusType)15, for
    /// which Enum.IsDefined returns false, so switches need a default branch. Because Up is 0, an
    /// absent field also reads as Up.
    /// </summary>
    [pbr::OriginalName("WellKnownLaneControlSignStatusType_Up")] Up = 0,
    [pbr::OriginalName("WellKnownLaneControlSignStatusType_Down")] Down = 10,
    [pbr::OriginalName("WellKnownLaneControlSignStatusType_NoData")] NoData = 20,
    /// <summary>
    /// DiagnoKo (100) and DiagnoKoDisabling (200) sit above the 0–20 block. A test such as value
    /// &gt;= DiagnoKo therefore separates them from Up, Down and NoData, but it also catches
    /// Unknown (999).
    /// </summary>
    [pbr::OriginalName("WellKnownLaneControlSignStatusType_DiagnoKo")] DiagnoKo = 100,
    [pbr::OriginalName("WellKnownLaneControlSignStatusType_DiagnoKoDisabling")] DiagnoKoDisabling = 200,
    [pbr::OriginalName("WellKnownLaneControlSignStatusType_Unknown")] Unknown = 999,
  }

  /// <summary>
  ///Rappresenta gli stati di una telecamera
  /// </summary>
  public enum WellKnownCameraStatusType {
    /// <summary>
    /// NoInfo = 0 is what an unset field yields, with Up and Down at 1 and 2. The detection unit,
    /// environment sensor, OHVD, Bluetooth, LPR, VID and RWIS enums below use the same 0/1/2 layout
    /// but are distinct types. Moving a value between them needs a cast through int, e.g.
    /// (WellKnownCameraStatusType)(int)WellKnownDetectionUnitStatusType.Down gives Down.
    /// </summary>
    [pbr::OriginalName("WellKnownCameraStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownCameraStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownCameraStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un'unità di detection
  /// </summary>
  public enum WellKnownDetectionUnitStatusType {
    /// <summary>
    /// Member names repeat across these enums, but the OriginalName strings differ by type prefix.
    /// So JSON text written for one enum, e.g. WellKnownCameraStatusType_Up, is not a name of this
    /// enum.
    /// </summary>
    [pbr::OriginalName("WellKnownDetectionUnitStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownDetectionUnitStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownDetectionUnitStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un sensore ambientale
  /// </summary>
  public enum WellKnownEnvironmentSensorStatusType {
    [pbr::OriginalName("WellKnownEnvironmentSensorStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownEnvironmentSensorStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownEnvironmentSensorStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un rilevatore ICU
  /// </summary>
  public enum WellKnownIncidentSupporUnitStatusType {
    /// <summary>
    /// These are five distinct states rather than an up/down pair: NoInfo (0), OnDuty (1),
    /// OnDutyOutOfArea (2), Emergency (3) and Depot (4). A field holds exactly one of them at a
    /// time.
    /// </summary>
    [pbr::OriginalName("WellKnownIncidentSupporUnitStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownIncidentSupporUnitStatusType_OnDuty")] OnDuty = 1,
    [pbr::OriginalName("WellKnownIncidentSupporUnitStatusType_OnDutyOutOfArea")] OnDutyOutOfArea = 2,
    [pbr::OriginalName("WellKnownIncidentSupporUnitStatusType_Emergency")] Emergency = 3,
    [pbr::OriginalName("WellKnownIncidentSupporUnitStatusType_Depot")] Depot = 4,
  }

  /// <summary>
  ///Rappresenta gli stati di un rilevatore OHVD
  /// </summary>
  public enum WellKnownOverHeightVehicleDetectorStatusType {
    [pbr::OriginalName("WellKnownOverHeightVehicleDetectorStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownOverHeightVehicleDetectorStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownOverHeightVehicleDetectorStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un rilevatore a Bluetooth
  /// </summary>
  public enum WellKnownBluetoothDetectorType {
    /// <summary>
    /// Unlike its neighbours, this type's name has no StatusType suffix. Its OriginalName prefix,
    /// WellKnownBluetoothDetectorType_, follows the type name exactly as it stands.
    /// </summary>
    [pbr::OriginalName("WellKnownBluetoothDetectorType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownBluetoothDetectorType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownBluetoothDetectorType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un rilevatore LPR
  /// </summary>
  public enum WellKnownLicencePlateDetectorStatusType {
    [pbr::OriginalName("WellKnownLicencePlateDetectorStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownLicencePlateDetectorStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownLicencePlateDetectorStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un rilevatore VID
  /// </summary>
  public enum WellKnownVideoBasedIncidentDetectorStatusType {
    [pbr::OriginalName("WellKnownVideoBasedIncidentDetectorStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownVideoBasedIncidentDetectorStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownVideoBasedIncidentDetectorStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di una stazione RWIS
  /// </summary>
  public enum WellKnownRoadWeatherStationStatusType {
    [pbr::OriginalName("WellKnownRoadWeatherStationStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownRoadWeatherStationStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownRoadWeatherStationStatusType_Down")] Down = 2,
  }

  /// <summary>
  ///Rappresenta gli stati di un parcheggio
  /// </summary>
  public enum WellKnownParkinHouseStatusType {
    /// <summary>
    /// Faulty (1) is the only fault value. The occupancy members are numbered Free 2, Full 3,
    /// AlmostFull 4, so numeric order does not follow occupancy, and a comparison such as status
    /// &gt; Free does not rank fullness.
    /// </summary>
    [pbr::OriginalName("WellKnownParkinHouseStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownParkinHouseStatusType_Faulty")] Faulty = 1,
    [pbr::OriginalName("WellKnownParkinHouseStatusType_Free")] Free = 2,
    [pbr::OriginalName("WellKnownParkinHouseStatusType_Full")] Full = 3,
    [pbr::OriginalName("WellKnownParkinHouseStatusType_AlmostFull")] AlmostFull = 4,
    /// <summary>
    /// Other (6) is the highest member, so any received number above 6 falls outside the enum and
    /// keeps its raw integer value.
    /// </summary>
    [pbr::OriginalName("WellKnownParkinHouseStatusType_Closed")] Closed = 5,
    [pbr::OriginalName("WellKnownParkinHouseStatusType_Other")] Other = 6,
  }

  /// <summary>
  ///Rappresenta gli stati di un attuatore NGVMS
  /// </summary>
  public enum WellKnownParkingSignStatusType {
    /// <summary>
    /// UpSomeLedNotWorking (3) and UpAlmostLedNotWorking (4) are separate members from Up (1). Code
    /// that tests status == Up therefore treats a sign with failing LEDs as not Up.
    /// </summary>
    [pbr::OriginalName("WellKnownParkingSignStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownParkingSignStatusType_Up")] Up = 1,
    [pbr::OriginalName("WellKnownParkingSignStatusType_Down")] Down = 2,
    [pbr::OriginalName("WellKnownParkingSignStatusType_UpSomeLedNotWorking")] UpSomeLedNotWorking = 3,
    [pbr::OriginalName("WellKnownParkingSignStatusType_UpAlmostLedNotWorking")] UpAlmostLedNotWorking = 4,
    /// <summary>
    /// NoData (5) differs from NoInfo (0). NoInfo is also the value of an unset field, so it cannot
    /// be told apart from absence, while NoData appears only when 5 is actually sent.
    /// </summary>
    [pbr::OriginalName("WellKnownParkingSignStatusType_NoData")] NoData = 5,
    [pbr::OriginalName("WellKnownParkingSignStatusType_Other")] Other = 6,
  }

  /// <summary>
  ///Rappresenta gli stati di un attuatore VMS
  /// </summary>
  public enum WellKnownVariableMessageSignStatusType {
    /// <summary>
    /// The numbers match the lane control sign enum value for value: Up 0, Down 10, NoData 20,
    /// DiagnoKo 100, DiagnoKoDisabling 200, Unknown 999. A cast through int between the two keeps
    /// the same member name.
    /// </summary>
    [pbr::OriginalName("WellKnownVariableMessageSignStatusType_Up")] Up = 0,
    [pbr::OriginalName("WellKnownVariableMessageSignStatusType_Down")] Down = 10,
    [pbr::OriginalName("WellKnownVariableMessageSignStatusType_NoData")] NoData = 20,
    [pbr::OriginalName("WellKnownVariableMessageSignStatusType_DiagnoKo")] DiagnoKo = 100,
    [pbr::OriginalName("WellKnownVariableMessageSignStatusType_DiagnoKoDisabling")] DiagnoKoDisabling = 200,
    [pbr::OriginalName("WellKnownVariableMessageSignStatusType_Unknown")] Unknown = 999,
  }

  /// <summary>
  ///Rappresenta gli stati di un attuatore MS
  /// </summary>
  public enum WellKnownTrafficLightControllerStatusType {
    /// <summary>
    /// States fall into three bands: 0–9 for the controller's running states, 100–103 for problems
    /// reaching or commanding it, and 999 for ErrorInTranslate. A range test such as (int)s &gt;=
    /// 100 therefore picks Timeout, Error, Busy, Blocked and ErrorInTranslate.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_On")] On = 1,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_PowerUp")] PowerUp = 2,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_Dark")] Dark = 3,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_Flash")] Flash = 4,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_PartialFlash")] PartialFlash = 5,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_AllRed")] AllRed = 6,
    /// <summary>
    /// FailureModeDark (7) and FailureModeFlash (8) are separate from Dark (3) and Flash (4). A
    /// test for Dark or Flash alone does not match the failure-mode variant.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_FailureModeDark")] FailureModeDark = 7,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_FailureModeFlash")] FailureModeFlash = 8,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_PartialDark")] PartialDark = 9,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_Timeout")] Timeout = 100,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_Error")] Error = 101,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_Busy")] Busy = 102,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_Blocked")] Blocked = 103,
    [pbr::OriginalName("WellKnownTrafficLightControllerStatusType_ErrorInTranslate")] ErrorInTranslate = 999,
  }

  /// <summary>
  ///Rappresenta le modalità operative di un attuatore MS
  /// </summary>
  public enum WellKnownTrafficLightControllerOperativeModeType {
    /// <summary>
    /// Modes run without gaps from NoInfo (0) to Emergency (12), with ErrorInTraslate alone at 999.
    /// A received number from 13 to 998 is therefore outside the enum.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Manual")] Manual = 1,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Linked")] Linked = 2,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Isolated")] Isolated = 3,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Coordinated")] Coordinated = 4,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_ControlledManualMode")] ControlledManualMode = 5,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Centralised")] Centralised = 6,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_ControlledLocalMode")] ControlledLocalMode = 7,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Forced")] Forced = 8,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Failure")] Failure = 9,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_TrafficBased")] TrafficBased = 10,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_PowerUp")] PowerUp = 11,
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_Emergency")] Emergency = 12,
    /// <summary>
    /// The C# member name and its OriginalName are tied separately. Renaming the member changes C#
    /// callers, while changing the OriginalName string changes the JSON text written and accepted
    /// for value 999.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficLightControllerOperativeModeType_ErrorInTraslate")] ErrorInTraslate = 999,
  }

  /// <summary>
  ///Rappresenta l'esito del comando inviato al MS
  /// </summary>
  public enum WellKnownTrafficLightControllerCommandResultType {
    /// <summary>
    /// NoInfo (0) is the default. Success-like results (Executed 1, Acknowledged 2, Delayed 7, Sent
    /// 12) are interleaved with errors (ErrorCommunication 3 to ErrorTlcNotFound 6, ErrorGeneric
    /// 11). Success or failure therefore cannot be read from a numeric range and needs an explicit
    /// set of members.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_NoInfo")] NoInfo = 0,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_Executed")] Executed = 1,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_Acknowledged")] Acknowledged = 2,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_ErrorCommunication")] ErrorCommunication = 3,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_ErrorCommandInvalid")] ErrorCommandInvalid = 4,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_ErrorCommandInhibited")] ErrorCommandInhibited = 5,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_ErrorTlcNotFound")] ErrorTlcNotFound = 6,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_Delayed")] Delayed = 7,
    /// <summary>
    /// Overridden (8), TimedOut (9) and Cancelled (10) sit between the two error blocks and carry
    /// no Error prefix. A name-based test for the Error prefix does not include them.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_Overridden")] Overridden = 8,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_TimedOut")] TimedOut = 9,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_Cancelled")] Cancelled = 10,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_ErrorGeneric")] ErrorGeneric = 11,
    [pbr::OriginalName("WellKnownTrafficLightControllerCommandResultType_Sent")] Sent = 12,
  }

  /// <summary>
  ///Rappresenta gli stati di un detector di semaforo (spire)
  /// </summary>
  public enum WellKnownTrafficDetectorAlarmKeyType {
    /// <summary>
    /// VehicleDetector is 0, so an alarm whose key field is unset reads as VehicleDetector rather
    /// than as a missing key.
    /// </summary>
    [pbr::OriginalName("WellKnownTrafficDetectorAlarmKeyType_VehicleDetector")] VehicleDetector = 0,
    [pbr::OriginalName("WellKnownTrafficDetectorAlarmKeyType_PushButton")] PushButton = 1,
  }

  /// <summary>
  ///Rappresenta gli stati QoTrafficMonitoringDeviceStatusTypes (camere)
  /// </summary>
  public enum ServiceLevelQualityType {
    /// <summary>
    /// The number rises as quality falls, from Excellent (1) to VeryPoor (5), while NotAvailable is
    /// 0. An ordering such as q &lt;= Good, meant to pick Excellent and Good, also picks
    /// NotAvailable unless 0 is excluded first.
    /// </summary>
    [pbr::OriginalName("ServiceLevelQualityType_NotAvailable")] NotAvailable = 0,
    [pbr::OriginalName("ServiceLevelQualityType_Excellent")] Excellent = 1,
    [pbr::OriginalName("ServiceLevelQualityType_Good")] Good = 2,
    [pbr::OriginalName("ServiceLevelQualityType_Satisfactory")] Satisfactory = 3,
    [pbr::OriginalName("ServiceLevelQualityType_Poor")] Poor = 4,
    [pbr::OriginalName("ServiceLevelQualityType_VeryPoor")] VeryPoor = 5,
  }

  /// <summary>
  ///Rappresenta i comandi possibili per la telecamera
  /// </summary>
  public enum WellKnownCameraCommandKeyType {
    /// <summary>
    /// HorizontalSpeed is 0, so a key left unset reads as HorizontalSpeed. The members run without
    /// gaps from 0 to 12, so Enum.IsDefined on a received key is equivalent to 0 &lt;= (int)key
    /// &lt;= 12.
    /// </summary>
    [pbr::OriginalName("WellKnownCameraCommandKeyType_HorizontalSpeed")] HorizontalSpeed = 0,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_VerticalSpeed")] VerticalSpeed = 1,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_ZoomIn")] ZoomIn = 2,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_ZoomOut")] ZoomOut = 3,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_ZoomSpeed")] ZoomSpeed = 4,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_OpenIris")] OpenIris = 5,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_CloseIris")] CloseIris = 6,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_IrisSpeed")] IrisSpeed = 7,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_FocusNear")] FocusNear = 8,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_FocusFar")] FocusFar = 9,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_FocusSpeed")] FocusSpeed = 10,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_PresetNumber")] PresetNumber = 11,
    [pbr::OriginalName("WellKnownCameraCommandKeyType_PatternNumber")] PatternNumber = 12,
  }

  /// <summary>
  ///Rappresenta gli stati operativi di telecamera
  /// </summary>
  public enum WellKnownCameraOperativeStatusType {
    /// <summary>
    /// Unknown (0) is the default, and Snapshot (1) is the only other operative state. Any other
    /// received number stays as a raw integer.
    /// </summary>
    [pbr::OriginalName("WellKnownCameraOperativeStatusType_Unknown")] Unknown = 0,
    [pbr::OriginalName("WellKnownCameraOperativeStatusType_Snapshot")] Snapshot = 1,
  }

  /// <summary>
  ///Rappresenta i campi di un ordine di lavoro
  /// </summary>
  public enum WellKnownWorkOrderType {
    /// <summary>
    /// Field keys run without gaps from AssetNumber (0) to SiteId (7), and AssetNumber is also what
    /// an absent key reads as. AlarmIstanceId is spelled the same way in both the C# member and its
    /// OriginalName, so both must change together.
    /// </summary>
    [pbr::OriginalName("WellKnownWorkOrderType_AssetNumber")] AssetNumber = 0,
    [pbr::OriginalName("WellKnownWorkOrderType_WorkType")] WorkType = 1,
    [pbr::OriginalName("WellKnownWorkOrderType_Priority")] Priority = 2,
    [pbr::OriginalName("WellKnownWorkOrderType_Description")] Description = 3,
    [pbr::OriginalName("WellKnownWorkOrderType_ProblemCode")] ProblemCode = 4,
    [pbr::OriginalName("WellKnownWorkOrderType_FailureCode")] FailureCode = 5,
    [pbr::OriginalName("WellKnownWorkOrderType_AlarmIstanceId")] AlarmIstanceId = 6,
    [pbr::OriginalName("WellKnownWorkOrderType_SiteId")] SiteId = 7,
  }

  /// <summary>
  ///Rappresenta i tipi di immagine di una transazione WIM
  /// </summary>
  public enum WimTransactionImageType {
    /// <summary>
    /// The C# names fold the acronyms (ANPR becomes Anpr, ANPRRear becomes Anprrear, ROIRear
    /// becomes Roirear), while OriginalName keeps the uppercase form. So the JSON text
    /// WimTransactionImageType_ANPRRear maps to Anprrear (3), but Enum.Parse on the C# name needs
    /// "Anprrear".
    /// </summary>
    [pbr::OriginalName("WimTransactionImageType_Overview")] Overview = 0,
    [pbr::OriginalName("WimTransactionImageType_ANPR")] Anpr = 1,
    [pbr::OriginalName("WimTransactionImageType_OverviewRear")] OverviewRear = 2,
    [pbr::OriginalName("WimTransactionImageType_ANPRRear")] Anprrear = 3,
    [pbr::OriginalName("WimTransactionImageType_ROIRear")] Roirear = 4,
    [pbr::OriginalName("WimTransactionImageType_ROI")] Roi = 5,
  }

  /// <summary>
  /// Legal-status kinds for a WIM transaction. Values run 0 to 13 rather than powers of two, so
  /// they cannot be combined with | as flags, and a transaction with several violations needs one
  /// value per violation. Unlike the enums above, member names keep the LegalStatuses prefix,
  /// matching OriginalName strings that do not start with the type name.
  /// </summary>
  public enum WimTransactionLegalStatuses {
    [pbr::OriginalName("LegalStatuses_OverLength")] LegalStatusesOverLength = 0,
    [pbr::OriginalName("LegalStatuses_OverSpeed")] LegalStatusesOverSpeed = 1,
    [pbr::OriginalName("LegalStatuses_OutOfLane")] LegalStatusesOutOfLane = 2,
    [pbr::OriginalName("LegalStatuses_OverGrossWeight")] LegalStatusesOverGrossWeight = 3,
    [pbr::OriginalName("LegalStatuses_OverHeight")] LegalStatusesOverHeight = 4,
    /// <summary>
    /// AxleOverWeight (5) stands apart from the per-axle members. Axle n, for n from 1 to 8, is n +
    /// 5: e.g. Axle3OverWeight is 8 and Axle8OverWeight is 13. So
    /// (WimTransactionLegalStatuses)(axle + 5) maps an axle number in that range to its member.
    /// </summary>
    [pbr::OriginalName("LegalStatuses_AxleOverWeight")] LegalStatusesAxleOverWeight = 5,
    [pbr::OriginalName("LegalStatuses_Axle1OverWeight")] LegalStatusesAxle1OverWeight = 6,
    [pbr::OriginalName("LegalStatuses_Axle2OverWeight")] LegalStatusesAxle2OverWeight = 7,
    [pbr::OriginalName("LegalStatuses_Axle3OverWeight")] LegalStatusesAxle3OverWeight = 8,
    [pbr::OriginalName("LegalStatuses_Axle4OverWeight")] LegalStatusesAxle4OverWeight = 9,
    [pbr::OriginalName("LegalStatuses_Axle5OverWeight")] LegalStatusesAxle5OverWeight = 10,
    [pbr::OriginalName("LegalStatuses_Axle6OverWeight")] LegalStatusesAxle6OverWeight = 11,
    [pbr::OriginalName("LegalStatuses_Axle7OverWeight")] LegalStatusesAxle7OverWeight = 12,
    [pbr::OriginalName("LegalStatuses_Axle8OverWeight")] LegalStatusesAxle8OverWeight = 13,
  }

}

#endregion Designer generated code
