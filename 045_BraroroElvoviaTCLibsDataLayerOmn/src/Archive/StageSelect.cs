/*
 * Reads every undeleted stage with its subsystem GUID and controller GUID, returning at most one
 * row per ExternalId within a subsystem.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageSelect : QueryBase<StageDto>
    {
        public int StageId { get; set; }

        public StageSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) { this.link.Database = "Omnia"; }

        protected override string GetExecuteQuery()
        {
            // The CTE numbers rows within each pair of ExternalId and subsystem GUID, and the
            // outer select keeps only rn = 1. So two undeleted stages sharing ExternalId 'A' in
            // the same subsystem yield one row. The LEFT JOINs keep stages with no subsystem or
            // controller, and their GUID columns then come back null.
            return @"
            ;WITH cte AS (
                SELECT
                     D.[StageID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                    ,C.[GUID] ControllerUid
                    ,D.[ProgressID] ProgressID
                
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                    
                FROM  Stages D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                
                LEFT JOIN 
                [Controllers] C ON D.[ControllerID] = C.[ControllerID]
                
                WHERE D.Deleted=0
                ) 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
                ";
        }
    }
}
