/*
 * Reads rows of the S_LM_MODULE_DIVCONV table in the Mistic database as plain SQL text, either
 * every row or only those of one module. Each row is mapped to LM_MODULE_DIVCONV.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementConvDivSelect : QueryBase<DataModels.LaneManagement.LM_MODULE_DIVCONV>, ILaneManagementConvDivSelect
    {
        public LaneManagementConvDivSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int? ModuleId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.Text;
            // A null ModuleId drops the filter and returns the whole table. ModuleId 7 gives text
            // ending in "WHERE ModuleId = 7", because the number is written into the SQL rather
            // than bound as a parameter.
            if (ModuleId == null)
            {
                return "SELECT * FROM [dbo].[S_LM_MODULE_DIVCONV]";
            }
            else
            {
                return $"SELECT * FROM [dbo].[S_LM_MODULE_DIVCONV] WHERE ModuleId = {ModuleId}";
            }
        }
    }
}
