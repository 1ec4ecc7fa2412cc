/*
 * Reads the module rows of the panels from the Mistic database through a parameterless stored
 * procedure. The rows are mapped by the same ModulePanel map that
 * ModulesByPanelForNonExitLanesSelect uses.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// Modules of every panel.
    /// </summary>
    public class ModulePanelsSelect : QueryBase<ModulePanel>
    {
        public ModulePanelsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            // No parameters are added, so all panels come back in one call.
            link.CommandType = CommandType.StoredProcedure;

            return "dbo.LCSEngine_ModulePanelsSelect";
        }
    }
}
