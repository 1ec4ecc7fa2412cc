/*
 * Supplies the SQL the query base runs to read paths with their attributes and details into
 * PathDto rows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PathSelect : QueryBase<PathDto>, IPathSelect
    {
        public PathSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            // Left outer joins keep every D_PATH row even when it has no attribute or detail row;
            // those columns are then null. A path with several attribute or detail rows appears
            // once per matching combination.
            return @"SELECT 
	            P.[ID_PATH]
	            ,P.[name]
	            ,P.[length]
	            ,P.[GUID]
	            ,PA.[Id_logicalnode_orig]
                ,PA.[Id_logicalnode_dest]
	            ,PA.[SpeedMax]
                ,PA.[SpeedMin]
                ,PE.[id_path_vendor]
            FROM D_PATH AS P
            LEFT OUTER JOIN S_PATH_ATTRIBUTES AS PA
	            ON P.[ID_PATH] = PA.[Id_path]
            LEFT OUTER JOIN D_PATH_DETAILS AS PE
	            ON P.[ID_PATH] = PE.[Id_path]";
        }
    }
}
