/*
 * Reads corridor panels from the Mistic database through the stored procedure
 * dbo.LCSEngine_LCSCorridorPanelsSelect, which is called without parameters. The rows are typed as
 * LCSCorridorPanel, and the class is registered as IQuery of that type.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class LCSCorridorPanelsSelect : QueryBase<LCSCorridorPanel>
    {
        public LCSCorridorPanelsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            return "dbo.LCSEngine_LCSCorridorPanelsSelect";
        }
    }
}
