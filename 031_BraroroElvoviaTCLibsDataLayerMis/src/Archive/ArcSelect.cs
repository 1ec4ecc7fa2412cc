/*
 * Supplies the SQL that loads arcs as ArcDto rows. The constructor points the link inherited from
 * QueryBase at the database named by Constants.Database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class ArcSelect : QueryBase<ArcDto>
    {
        public ArcSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = Constants.Database;
        }

        protected override string GetExecuteQuery()
        {
            // S_NODE is joined twice under two aliases, once for each arc end. Both joins are LEFT
            // JOINs, so an arc whose NA or NB matches no node still appears, with NodeVendorFrom
            // or NodeVendorTo null. Only rows with DISABLED equal to 0 are kept.
            return @"SELECT 
                [ID_ARC] Id,
                [id_arc_vendor] AS ExternalCode, 
                [GUID],
                [length],
	            [S_NODE_A].[ID_NODE_VENDOR] AS NodeVendorFrom,
	            [S_NODE_B].[ID_NODE_VENDOR] AS NodeVendorTo
            FROM [S_ARC] 
                LEFT JOIN [S_NODE] [S_NODE_A] ON [S_ARC].[NA] = [S_NODE_A].[ID_NODE]
                LEFT JOIN [S_NODE] [S_NODE_B] ON [S_ARC].[NB] = [S_NODE_B].[ID_NODE]
            WHERE [S_ARC].[DISABLED] = 0";
        }
    }
}
