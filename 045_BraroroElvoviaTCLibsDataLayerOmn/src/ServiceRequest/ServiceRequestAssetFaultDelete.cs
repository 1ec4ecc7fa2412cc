/*
 * Deletes every D_ServiceRequests row in Omnia created strictly before the DTO's StatusDate. No
 * other DTO field is read.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    /// <summary>
    /// Delete service requests
    /// </summary>
    public class ServiceRequestAssetFaultDelete : CommandBase<ServiceRequestAssetFaultDto>, IDeleteCommand<ServiceRequestAssetFaultDto>
    {
        public ServiceRequestAssetFaultDelete(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ServiceRequestAssetFaultDto dto)
        {
            // A row created exactly at StatusDate is kept, because the comparison is strict.
            this.link.AddParameter("@date", dto.StatusDate, SqlDbType.DateTime);
            return @" DELETE FROM D_ServiceRequests WHERE ServiceRequestCreationDate < @date";
        }
    }
}
