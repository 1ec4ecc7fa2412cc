/*
 * Looks up the arcs and lane bitmasks of one traffic event by its event code. Each row is mapped
 * to LM_EvtArcs_Dto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementEvtArcsSelect : QueryBase<DataLayer.LCSEngine.LaneManagement.LM_EvtArcs_Dto>, ILaneManagementEvtArcsSelect
    {
        public LaneManagementEvtArcsSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public string EventCode { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.Text;
            // A null EventCode is sent as an empty string. If no event has the code, the subquery
            // yields NULL and no rows come back; if several events share it, SQL Server rejects
            // the subquery. NOLOCK reads without shared locks, so uncommitted rows can appear.
            link.AddParameter("@eventCode", EventCode ?? string.Empty, SqlDbType.NVarChar);
            return @"select arcId, lanesBitmask from D_EVT_ARCS WITH (NOLOCK)where eventInstanceId = (select eventInstanceId from d_evt_event WITH (NOLOCK) where eventCode = @eventCode)";
        }
    }
}
