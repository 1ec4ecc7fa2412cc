/*
 * Looks up a corridor id for a panel in the Mistic database. It joins corridor toggles to toggle
 * panel sequences and then to panel sequences. Callers set PanelId before executing, and
 * GetExecuteQuery rebuilds the text from it on each call. TOP(1) without ORDER BY returns
 * whichever matching corridor the server yields first when several match.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class CorridorSelect : QueryBase<CorridorSelectDto>, ICorridorSelect
    {
        private const string Database = "Mistic";

        public CorridorSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = Database;
        }

        /// <summary>
        /// If left unset this stays 0, and the query then filters on PS.PanelId=0.
        /// </summary>
        public int PanelId { get; set; }

        protected override string GetExecuteQuery()
        {
            var query = new StringBuilder(
                "SELECT TOP(1) CT.CorridorId FROM S_LM_CORRIDOR_TOGGLES CT INNER JOIN S_LM_TOGGLE_PANELSEQUENCES TPS ON CT.ToggleId = TPS.ToggleId INNER JOIN S_LM_PANELSEQUENCES PS ON TPS.PanelSequenceId = PS.PanelSequenceId WHERE PS.PanelId=" +
                PanelId);

            return query.ToString();
        }
    }
}
