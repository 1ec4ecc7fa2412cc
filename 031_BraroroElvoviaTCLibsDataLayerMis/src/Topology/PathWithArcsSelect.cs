/*
 * Runs a stored procedure through the query base and returns its rows as PathWithArcsDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PathWithArcsSelect : QueryBase<PathWithArcsDto>, IPathWithArcSelect, IQuery<PathWithArcsDto>
    {
        public PathWithArcsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
            // With this command type, the text from GetExecuteQuery is a procedure name, not SQL.
            this.link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery()
        {
            return "dbo.PathWithArcsSelect";
        }
    }
}
