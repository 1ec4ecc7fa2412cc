/*
 * Builds the SELECT for live tunnels with their subsystem GUID, type name, priority, area, map
 * coordinates and label settings, optionally narrowed by Id and Guid. The filters are appended
 * inside a CTE whose ROW_NUMBER numbers rows per external id and subsystem GUID. Only rows
 * numbered 1 are returned.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Tunnel
{
    public class TunnelSelect : QueryBase<TunnelDto>, IDeviceSelect<TunnelDto>
    {
        public TunnelSelect(ISqlServerLink link, IMapperResolver mapper)
                    : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Id 0 and a null or whitespace Guid each turn off their filter.
        /// </summary>
        public int Id { get; set; }
        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            // Joining TunnelParameterValues can repeat a tunnel once per parameter value; the rn =
            // 1 filter reduces that to one row per external id and subsystem GUID. The left joins
            // keep tunnels that lack a subsystem, UI or type row, with those columns null.
            StringBuilder where = new StringBuilder($@"

                 ;WITH cte AS (
SELECT
     D.[TunnelID] AS Id
    ,D.[SubSystemID] AS SubSystemId
    ,SS.[GUID] AS AssetSystemUid
    ,D.[Description]
    ,D.[ExternalId]
    ,D.[ExternalCode]
    ,D.[Deleted]
    ,D.[LastUpdate]
    ,D.[GUID]
    ,D.[TunnelTypeID] AS DeviceTypeId
    ,DT.[Name] AS DeviceType
    ,D.[ObjectPriorityID] AS ObjectPriorityId
    ,D.[AreaID] AS AreaId
    ,UI.WGS84Latitude
    ,UI.WGS84Longitude
    ,UI.[MapLabelX] as LabelX
    ,UI.[MapLabelY] as LabelY
    ,UI.[MapLabelVisibility] as LabelVisible
    ,ROW_NUMBER() OVER( 
                PARTITION BY D.[externalid], SS.[guid] 
                ORDER BY D.[externalid], SS.[guid]) AS rn
                                
    ,D.[CommunicationsTimeout]
    ,D.[DisabledDiagnosticStatusValidation]

FROM  Tunnels D 
LEFT JOIN 
SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]

LEFT JOIN
UI_Tunnels UI ON D.TunnelID = UI.TunnelID

LEFT JOIN 
TunnelParameterValues TM ON D.TunnelID = TM.TunnelID 

LEFT JOIN 
TunnelTypes DT ON D.TunnelTypeID = DT.TunnelTypeID


WHERE D.Deleted=0");

            // This clause and the Guid clause land before the closing parenthesis appended below,
            // so they filter inside the CTE before rows are numbered.
            if (Id != 0)
            {
                where.Append($" AND D.[TunnelID] = {Id} ");
            }

            if (!string.IsNullOrWhiteSpace(Guid))
            {
                link.AddParameter("@Guid", Guid, SqlDbType.NVarChar, 255);
                where.Append(@" AND D.[GUID] = @Guid ");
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
