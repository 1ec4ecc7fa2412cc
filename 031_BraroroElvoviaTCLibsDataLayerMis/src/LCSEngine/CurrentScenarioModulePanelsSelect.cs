/*
 * Query object that calls dbo.LM_CurrentScenarioModulePanelsSelect on the Mistic database for one
 * corridor. The base class maps the result into a ModulePanelList.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class CurrentScenarioModulePanelsSelect : QueryBase<DataLayer.LCSEngine.ModulePanelList>, ICurrentScenarioModulePanelsSelect
    {
        public CurrentScenarioModulePanelsSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int CorridorId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@corridorId", this.CorridorId);
            return "dbo.LM_CurrentScenarioModulePanelsSelect";
        }
    }
}
