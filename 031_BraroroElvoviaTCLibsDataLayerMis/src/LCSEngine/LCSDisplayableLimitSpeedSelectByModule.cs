/*
 * Calls the Mistic stored procedure dbo.LCSEngine_LCSDisplayableLimitSpeedSelectByModule without
 * binding any parameter, and its results are typed as LCSDisplayableLimitSpeed. It is registered
 * under its own interface, apart from LCSDisplayableLimitSpeedSelect, which is registered as
 * IQuery of the same type.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class LCSDisplayableLimitSpeedSelectByModule : QueryBase<LCSDisplayableLimitSpeed>, ILCSDisplayableLimitSpeedSelectByModule
    {
        public LCSDisplayableLimitSpeedSelectByModule(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            return "dbo.LCSEngine_LCSDisplayableLimitSpeedSelectByModule";
        }
    }
}
