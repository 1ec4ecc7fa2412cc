/*
 * Builds the SELECT that reads live stages (Deleted=0) with their subsystem GUID and controller
 * GUID, optionally narrowed by Id and Guid. The filters are appended inside a CTE that numbers
 * rows per external id and subsystem GUID. The outer query returns only rows numbered 1, so each
 * such pair yields at most one stage.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageSelect : QueryBase<StageDto>, IDeviceSelect<StageDto>
    {
        public StageSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Id 0 turns off the id filter, and a null or whitespace Guid turns off the GUID filter.
        /// When both are set, both apply.
        /// </summary>
        public int Id { get; set; }
        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The left joins keep stages whose subsystem or controller row is missing; their GUIDs
            // come back as null. ROW_NUMBER partitions and orders on the same two columns, so
            // stages that share an ExternalId within one subsystem collapse to a single row.
            StringBuilder where = new StringBuilder($@"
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
                
                WHERE D.Deleted=0");
            // Id is an int, so it is written into the text directly, while Guid below is bound as
            // a parameter.
            if (Id != 0)
            {
                where.Append($@"
                AND D.[StageID] = {Id}
            ");
            }
            // Every filter must be appended before the closing parenthesis added below. That keeps
            // it inside the CTE, so it applies before rows are numbered.
            if (!string.IsNullOrWhiteSpace(Guid))
            {
                link.AddParameter("@Guid", Guid, SqlDbType.NVarChar, 255);
                where.Append(@"
                AND D.[GUID] = @Guid
            ");
            }
            where.Append(@"
                ) 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
                ");

            var script = where.ToString();
            return script;
        }
    }
}
