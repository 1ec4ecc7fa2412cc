/*
 * Reads the ModulePanel rows of one panel from the Mistic database, with the panel id passed to
 * the stored procedure. LCSEngineProvider resolves this query by its interface, sets PanelId and
 * then executes it.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// Modules of one panel that are not on exit lanes.
    /// </summary>
    public class ModulesByPanelForNonExitLanesSelect : QueryBase<ModulePanel>, IModulesByPanelForNonExitLanesSelect
    {
        public ModulesByPanelForNonExitLanesSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Read while the call is built, so it must be set before Execute; if left unset it is 0.
        /// </summary>
        public int PanelId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // Sent as int under @panelId, the single input the procedure receives.
            link.AddParameter("@panelId", this.PanelId, SqlDbType.Int);

            return "dbo.LCSEngine_ModulesByPanelForNonExitLanesSelect";
        }
    }
}
