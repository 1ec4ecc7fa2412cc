/*
 * Builds the signal group select. A CTE reads non-deleted signal groups joined to their subsystem,
 * controller and type, and optional Id and Guid filters are appended inside it. The outer query
 * keeps one row per ExternalId and subsystem GUID pair.
 */
using System;
using System.Data;
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup
{
    /// <summary>
    /// Selects signal group.
    /// </summary>
    public class SignalGroupSelect : QueryBase<SignalGroupDto>, IDeviceSelect<SignalGroupDto>
    {
        public SignalGroupSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        public int Id { get; set; }

        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            // ROW_NUMBER numbers the rows within each ExternalId and subsystem GUID pair. The rn =
            // 1 filter below keeps one of them, so signal groups sharing that pair collapse to a
            // single result.
            StringBuilder query = new StringBuilder(@"
                ;WITH cte AS (  
                SELECT
                     D.[SignalGroupID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                    ,D.[SignalGroupTypeID] AS DeviceTypeId
                    ,DT.[Name] AS DeviceType
                    ,D.[ObjectPriorityID] AS ObjectPriorityId
                    ,C.[GUID] ControllerUid
                    ,D.[ProgressID] ProgressID
                    ,D.[MaintenanceCode]
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                FROM  SignalGroups D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                LEFT JOIN 
                [Controllers] C ON D.[ControllerID] = C.[ControllerID]
                LEFT JOIN 
                SignalGroupTypes DT ON D.SignalGroupTypeID = DT.SignalGroupTypeID
                
                WHERE D.Deleted=0");
            // An Id of 0 means no id filter. Otherwise the int is written straight into the text;
            // for example, Id 5 adds AND D.[SignalGroupID] = 5 after D.Deleted=0.
            if (Id != 0)
            {
                query.Append($@"
                AND D.[SignalGroupID] = {Id}
            ");
            }

            // A null, empty or whitespace Guid adds no filter. Any other value is passed as an
            // NVarChar(255) parameter on the link.
            if (!string.IsNullOrWhiteSpace(Guid))
            {
                link.AddParameter("@Guid", Guid, SqlDbType.NVarChar, 255);
                query.Append(@"
                AND D.[GUID] = @Guid
            ");
            }

            // The CTE must be closed after all filters, because they extend its WHERE clause.
            query.Append(@")
                SELECT cte.* 
                FROM   cte 
                WHERE  rn = 1
            ");

            return query.ToString();
        }
    }
}
