/*
 * Loads every row of the event configuration table from the Mistic database with a plain-text
 * SELECT. Each row gives type, subtype, severity and impact for one config id.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.EventPathSolver
{
    public class EventConfigurationSelect : QueryBase<EventConfigurationEntryDataModel>
    {
        #region Public methods
        public EventConfigurationSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) => base.link.Database = "Mistic";
        #endregion
        #region Protected methods
        protected override string GetExecuteQuery()
        {
            // Text rather than stored procedure: the returned string is sent as SQL, and with no
            // WHERE clause all rows come back.
            link.CommandType = CommandType.Text;

            return "SELECT [EventConfigId],[EVTTYPE],[EVT_SUBTYPE],[SEVERITY],[IMPACT] FROM [dbo].[S_EVT_CONFIG]";
        }
        #endregion
    }
}
