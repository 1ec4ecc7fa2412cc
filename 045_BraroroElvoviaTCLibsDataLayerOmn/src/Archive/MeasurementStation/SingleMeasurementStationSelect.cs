/*
 * Loads one measurement station by id for callers that work through ISingleDeviceSelect. DeviceId
 * is bound as @deviceID when the query is built, so it must be set before Execute. The SQL reads
 * the station and adds its subsystem GUID through a LEFT JOIN. It skips soft-deleted rows and
 * keeps only the first row of each ExternalId and subsystem GUID pair.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class SingleMeasurementStationSelect : QueryBase<MeasurementStationDto>, ISingleDeviceSelect
    {
        public int DeviceId { get; set; }
        /// <summary>
        /// Explicit implementation that forwards to the typed Execute, so interface callers get the
        /// same station rows as an untyped sequence.
        /// </summary>
        IEnumerable ISingleDeviceSelect.Execute() => Execute();

        public SingleMeasurementStationSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("@deviceID", DeviceId, SqlDbType.Int);
            // For example, DeviceId 7 for a station with Deleted=1 returns no row. A live station
            // with no matching subsystem still returns a row, with a null AssetSystemUid.
            return @"
                
                ;WITH cte AS (
                SELECT
                     D.[MeasurementStationID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                    ,D.[RoadID]  as RoadId                           
                    ,D.[CameraID]  as CameraId
					,D.[ParameterID] as ParameterId
					
                FROM  MeasurementStations D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                

                WHERE D.MeasurementStationID=@deviceID AND D.Deleted=0
                ) 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
            ";
        }

        
    }
}
