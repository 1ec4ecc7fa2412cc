/*
 * Supplies the SQL that loads paths as PathDto rows. The constructor points the inherited link at
 * the Constants.Database database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class PathSelect : QueryBase<PathDto>
    {
        public PathSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = Constants.Database;
        }

        protected override string GetExecuteQuery()
        {
            // The LEFT OUTER JOIN keeps a path that has no D_PATH_DETAILS row, giving ExternalId
            // null, and repeats a path once for each matching detail row. isDeleted is
            // unqualified, so it has to name a single column across both tables.
            return @"SELECT 
	            P.[ID_PATH],
	            [NAME],
	            [GUID],
                PE.[Id_Path_Vendor]as ExternalId
            FROM D_PATH P
            LEFT OUTER JOIN D_PATH_DETAILS AS PE ON P.[ID_PATH] = PE.[Id_path]
            where isDeleted = 0";
        }

    }
}
