/*
 * Loads the pairs of path Guid and event config id from the path configuration table in Mistic
 * with a plain-text SELECT. Its rows link to EventConfigurationSelect's rows through
 * EventConfigId.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.EventPathSolver
{
    public class EventPathConfigurationSelect : QueryBase<EventPathConfigurationEntryDataModel>
    {
        #region Public methods
        public EventPathConfigurationSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) => base.link.Database = "Mistic";
        #endregion
        #region Protected methods
        protected override string GetExecuteQuery()
        {
            // The constructor sets only the database, so the command type is set here each time
            // the query is built.
            link.CommandType = CommandType.Text;

            return "SELECT [Guid] ,[EventConfigId] FROM [dbo].[S_EVT_CONFIG_PATH]";
        }
        #endregion
    }
}
