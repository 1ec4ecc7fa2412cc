/*
 * Reads stage parameters by taking the Commons parameter query for the Stage type, with 0 as its
 * second argument, and passing that text to the base class's string overload of GetExecuteQuery.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageParameterSelect : QueryBase<StageParameterDto>
    {
        public StageParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return this.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.Stage, 0));
        }
    }
}
