/*
 * Removes all D_ServiceRequestAssetFault rows in Omnia whose IncidentId equals the DTO's
 * IncidentId. No other field is read.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    /// <summary>
    /// Deletes service request asset by IncidentId
    /// </summary>
    public class ServiceRequestAssetFaultDeleteByIncidentId : CommandBase<ServiceRequestAssetFaultDto>, IDeleteCommand<ServiceRequestAssetFaultDto>
    {
        public ServiceRequestAssetFaultDeleteByIncidentId(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ServiceRequestAssetFaultDto dto)
        {
            // Bound as an nvarchar parameter. Every row with that incident id is deleted, not just
            // the first.
            link.AddParameter("@incidentId", dto.IncidentId, SqlDbType.NVarChar);
            return @"DELETE FROM D_ServiceRequestAssetFault WHERE IncidentId = @incidentId";
        }
    }
}
