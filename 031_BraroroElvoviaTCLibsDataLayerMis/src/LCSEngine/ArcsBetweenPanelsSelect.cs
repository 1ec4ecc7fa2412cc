/*
 * Query object that runs the dbo.GetArcsBetweenPanels stored procedure in the Mistic database for
 * a start panel and an end panel. The base class maps the returned rows to ArcsBetweenPanelsDto
 * through the injected mapper.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class ArcsBetweenPanelsSelect : QueryBase<DataLayer.LCSEngine.ArcsBetweenPanelsDto>, IArcsBetweenPanelsSelect
    {
        
        public ArcsBetweenPanelsSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The link comes from the constructor and is pointed at the Mistic database before any
            // query runs.
            this.link.Database = "Mistic";
        }

        public int StartPanelId { get; set; }
        public int EndPanelId { get; set; }

        /// <summary>
        /// Switches the link to stored-procedure mode and binds both panel ids, so StartPanelId and
        /// EndPanelId must be set before execution. The returned string is the procedure name.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@startPanelId", this.StartPanelId);
            link.AddParameter("@endPanelId", this.EndPanelId);
            return "dbo.GetArcsBetweenPanels";
        }
    }
}
