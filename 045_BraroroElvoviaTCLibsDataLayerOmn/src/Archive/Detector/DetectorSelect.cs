/*
 * Builds the SQL text that reads detectors from the Omnia database for QueryBase to run and map
 * onto DetectorDto. It pulls layout from UI_Detectors, time resolution from TM_DetectorParameters,
 * and the GUIDs of the linked controller, detection unit and measurement station. When Id and Guid
 * are set, they narrow the rows inside a CTE that keeps one row per ExternalId and subsystem GUID.
 */
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{

    public class DetectorSelect : QueryBase<DetectorDto>, IDeviceSelect<DetectorDto>
    {
        /// <summary>
        /// Zero means no Id filter, and a null or whitespace Guid means no GUID filter.
        /// </summary>
        public int Id { get; set; }
        public string Guid { get; set; }
        public DetectorSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Every join is LEFT, so a detector with no match in a joined table still appears with
            // those columns null. Unlike DetectionUnitSelect, AreaId is read from the detector row
            // itself. A detector with several TM_DetectorParameters rows yields several rows, and
            // the rn = 1 step keeps one of them.
            var query = new StringBuilder(@"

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
                    ,D.[Disabled]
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
                    ,ME.[GUID] MeasurementStationUid
                    ,UI.[LaneNumber]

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

                LEFT JOIN 
                MeasurementStations ME ON D.MeasurementStationID = ME.MeasurementStationID
                
                WHERE D.Deleted=0");

            // Conditions are appended before the CTE closes, so row numbering covers only the
            // matching detectors.
            if (Id != 0)
            {
                query.Append($@"
                AND D.[DetectorID] = {Id}
            ");
            }

            if (!string.IsNullOrWhiteSpace(Guid))
            {
                // Doubling single quotes keeps the GUID inside its SQL string literal;
                // whitespace-only input is skipped by the check above.
                query.Append(@"
                AND D.[GUID] = '" + Guid.Replace("'", "''") + @"'
            ");
            }

            // Only rn = 1 rows are returned. Of two detectors with the same ExternalId in one
            // subsystem, one is dropped, and the ORDER BY only repeats the partition columns, so
            // the query does not fix which one.
            query.Append(@"
                ) 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
            ");

            return query.ToString();
        }
    }
}
