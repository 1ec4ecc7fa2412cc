/*
 * Fetches the pending requests for one command name from the Omnia database through a stored
 * procedure. The current time from Clock is converted to local time and passed as @now, and the
 * rows map to RequestDto.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public class GetPendingRequests : QueryBase<RequestDto>, IGetPendingRequests
    {
        public GetPendingRequests(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string CommandName { get; set; }

        protected override string GetExecuteQuery()
        {
            this.link.CommandType = CommandType.StoredProcedure;
            this.link.AddParameter("@commandName", this.CommandName);
            this.link.AddParameter("@now", Clock.Now.ToLocalTime());

            return "dbo.Requests_GetPendingRequests";
        }
    }
}
