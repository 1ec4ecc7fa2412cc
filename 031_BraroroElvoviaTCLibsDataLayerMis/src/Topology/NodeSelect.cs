/*
 * Supplies the SQL the query base runs to read node rows into NodeDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class NodeSelect : QueryBase<NodeDto>, INodeSelect
    {

        public NodeSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }
        protected override string GetExecuteQuery()
        {
            // Only rows whose DISABLED column is 0 come back, so disabled nodes never reach the
            // network.
            return @"SELECT 
				ID_NODE,
				COORD_X,
				COORD_Y,
                ID_NODE_VENDOR
			FROM S_NODE
			WHERE (DISABLED = 0)";
        }
    }
}
