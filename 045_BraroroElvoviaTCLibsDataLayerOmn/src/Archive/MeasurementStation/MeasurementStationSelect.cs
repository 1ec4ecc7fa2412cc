/*
 * Builds its own measurement station query instead of using the shared device template. A CTE
 * selects non-deleted stations with their subsystem GUID and UI ArcId, optionally filtered by Id
 * and Guid, and the outer select keeps one row per external id and subsystem.
 */
using System;
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class MeasurementStationSelect : QueryBase<MeasurementStationDto>, IDeviceSelect<MeasurementStationDto>
    {
        public MeasurementStationSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }




        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public string Guid { get; set; }

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // ROW_NUMBER partitions by ExternalId and subsystem GUID and orders by those same
            // columns, so the ordering does not decide which duplicate gets rn 1. Two stations
            // with ExternalId 5 in one subsystem come back as a single row.
            StringBuilder result = new StringBuilder(@"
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
					,UI.[ArcId] as ArcId
					
                FROM  MeasurementStations D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                LEFT JOIN 
                UI_MeasurementStations UI ON D.MeasurementStationID = UI.MeasurementStationID

                WHERE D.Deleted=0");

            // An Id of 0 means no id filter. A nonzero Id is written into the text as an integer.
            if (Id != 0)
            {
                result.Append($@"
                AND D.[MeasurementStationID] = {Id}
            ");
            }

            // An empty or whitespace Guid adds no GUID filter.
            if (!string.IsNullOrWhiteSpace(Guid))
            {
                // Single quotes are doubled, so a Guid such as a'b becomes 'a''b' inside the SQL
                // string literal.
                string guid = Guid.Replace("'", "''");
                result.Append($@"
                AND D.[GUID] = '{guid}'
            ");
            }

            // The rn = 1 filter applies after the id and guid filters, so duplicates are removed
            // only among the matching rows.
            result.Append(@"
                ) 
                SELECT cte.* 
                FROM   cte 
                WHERE  rn = 1
            ");

            return result.ToString();
        }
    }
}
