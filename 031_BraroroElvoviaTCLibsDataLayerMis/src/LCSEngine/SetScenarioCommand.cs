using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.Json;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// Creates (no ScenarioId) or changes a scenario from its panels and the image of each module;
    /// returns the scenario id and the procedure's message.
    /// </summary>
    public class SetScenarioCommand : QueryBase<SetScenarioResultDto>, ISetScenarioCommand
    {
        public SetScenarioCommand(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int? ScenarioId { get; set; }
        public IEnumerable<int> PanelList { get; set; }
        public IEnumerable<ModulePanelList> ModulePanelList { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioId", ScenarioId, SqlDbType.Int);
            // Panel ids as a comma separated list, modules as JSON [{PanelId, ModuleId, ImgTag}].
            link.AddParameter("@panelList", string.Join(",", PanelList ?? Enumerable.Empty<int>()), SqlDbType.NVarChar, -1);
            link.AddParameter("@modulePanelList", JsonSerializer.Serialize(ModulePanelList ?? Enumerable.Empty<ModulePanelList>()), SqlDbType.NVarChar, -1);

            return "dbo.LM_SetScenario";
        }
    }
}
