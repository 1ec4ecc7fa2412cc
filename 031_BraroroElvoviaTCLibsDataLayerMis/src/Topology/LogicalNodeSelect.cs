/*
 * Supplies the SQL that the query base runs to read every logical node into LogicalNodeDto rows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class LogicalNodeSelect : QueryBase<LogicalNodeDto>, ILogicalNodeSelect
    {

        public LogicalNodeSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Set after the base constructor so the query runs against this database on the link
            // it was given.
            this.link.Database = "Mistic";
        }
        protected override string GetExecuteQuery()
        {
            // No filter, so every row in the table is returned.
            return @"SELECT 
			    [Id_logicalnode]
                ,[Description]
                ,Latitude
                ,Longitude
                ,[GUID]
                ,[ID_ZONE]
			FROM S_LOGICALNODES";
        }
    }
}
