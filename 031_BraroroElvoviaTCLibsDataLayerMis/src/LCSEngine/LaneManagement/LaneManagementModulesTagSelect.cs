/*
 * Query object that calls dbo.LM_GetModulesTagByStreet on the Mistic database and maps each
 * returned row to LM_ModuleTag.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementModulesTagSelect : QueryBase<DataModels.LaneManagement.LM_ModuleTag>, ILaneManagementModulesTagSelect
    {
        public int StreetId { get; set; }

        public LaneManagementModulesTagSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // StreetId is bound as the int parameter @streetId; the provider assigns it before
            // every execution.
            link.AddParameter("@streetId", StreetId, SqlDbType.Int);
            return "dbo.LM_GetModulesTagByStreet";
        }
    }
}
