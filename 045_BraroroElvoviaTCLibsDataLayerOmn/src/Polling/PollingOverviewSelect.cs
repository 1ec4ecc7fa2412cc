/*
 * Reads the polling overview from the Omnia database through a parameterless stored procedure.
 * PollingProvider resolves this query and maps its DTO rows to PollingRequest models.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling
{
    public class PollingOverviewSelect : QueryBase<PollingRequestDto>
    {
        public PollingOverviewSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = System.Data.CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery()
        {
            return "POL_GetPollingOverview";
        }
    }
}
