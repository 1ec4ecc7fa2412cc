/*
 * Loads one non-deleted detector from the Omnia database by DeviceId. The detector is flattened
 * with its subsystem, UI placement, timing parameter, type name, controller and detection unit
 * into DetectorDto rows. DeviceId must be set before Execute, because GetExecuteQuery binds it as
 * @deviceID while building the text. The class also serves the non-generic ISingleDeviceSelect
 * contract, so callers holding only that interface run the same query.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class SingleDetectorSelect : QueryBase<DetectorDto>, ISingleDeviceSelect
    {
        public SingleDetectorSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Points the supplied link at the Omnia database before any query text is built on it.
            link.Database = "Omnia";
        }
        /// <summary>
        /// The non-generic Execute forwards to the typed QueryBase result, so both entry points
        /// share one query and one parameter set.
        /// </summary>
        global::System.Collections.IEnumerable ISingleDeviceSelect.Execute() => base.Execute();

        /// <summary>
        /// Gets or sets the device identifier.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        public int DeviceId { get; set; }

        protected override string GetExecuteQuery()
        {
            // The id is bound on the link each time the text is built, so the DeviceId value at
            // execution time is the one used.
            link.AddParameter("@deviceID", DeviceId, SqlDbType.Int);

            // Every join is a LEFT JOIN, so a detector lacking a UI, timing, type, controller or
            // detection-unit row still returns, with those columns null. ROW_NUMBER partitions by
            // ExternalId and subsystem GUID, and the outer select keeps rn = 1. If two
            // TM_DetectorParameters rows exist for detector 5, the joins yield two rows, but only
            // one comes back. Deleted=0 means a soft-deleted detector returns no rows at all.
            return $@"

                 ;WITH cte AS (
                SELECT
                     D.[DetectorID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                    ,D.[DetectorTypeID] AS DeviceTypeId
                    ,DT.[Name] AS DeviceType
                    ,D.[ObjectPriorityID] AS ObjectPriorityId
                    ,D.[AreaID] AS AreaId
                    ,UI.WGS84Latitude
                    ,UI.WGS84Longitude
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                                                
                            ,D.[ControllerID] AS ControllerId
                            ,D.[ProgressID] AS ProgressId
                            ,D.[MaintenanceCode]
                            ,D.[MeasurementStationID] AS MeasurementStationId
                            ,D.[DetectionUnitID] AS DetectionUnitId
                            ,D.[ParkingHouseID] AS ParkingHouseId
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ,UI.[JunctionX]
                            ,UI.[JunctionY]
                            ,UI.[JunctionSymbolID]
                            ,UI.[JunctionSymbolRotation]
                            ,UI.[SymbolWidth]
                            ,UI.[SymbolHeight]
                            ,UI.[LabelX]
                            ,UI.[LabelY]
                            ,UI.[LabelVisible]
                            ,TM.[TimeResolution]
                            ,C.[GUID] ControllerUid
                            ,DE.[GUID] DetectionUnitUid                            

                FROM  Detectors D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                
                LEFT JOIN
                UI_Detectors UI ON D.DetectorID = UI.DetectorID
                
                LEFT JOIN 
                TM_DetectorParameters TM ON D.DetectorID = TM.DetectorID 
                
                LEFT JOIN 
                DetectorTypes DT ON D.DetectorTypeID = DT.DetectorTypeID

                LEFT JOIN 
                Controllers C ON D.ControllerID = C.ControllerID

                LEFT JOIN 
                DetectionUnits DE ON D.DetectionUnitID = DE.DetectionUnitID
                
                WHERE D.Deleted=0 AND D.[DetectorID]=@deviceID
                ) 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
            ";
        }
    }
}
