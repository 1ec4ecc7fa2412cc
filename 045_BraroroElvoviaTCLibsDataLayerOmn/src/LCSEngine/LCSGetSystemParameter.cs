/*
 * Reads one system parameter from the SystemParameters table of the Omnia database. The parameter
 * name is passed as a SQL parameter, not written into the query text.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.LCSEngine
{
    public class LCSGetSystemParameter : QueryBase<LCSSystemParameter>, IGetSystemParameter
    {
        public LCSGetSystemParameter(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        public string ParamName { get; set; }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("paramName", ParamName);

            return @"

SELECT ParamName Name, ParamValue Value FROM [dbo].[SystemParameters] WHERE ParamName = @paramName

            ";
        }
    }
}
