/*
 * Finds the D_ServiceRequests rows in Omnia whose IncidentId matches the IncidentId property. The
 * results are exposed both as typed DTOs and through the non-generic IServiceRequestSelect.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public class ServiceRequestAssetFaultSelect : QueryBase<ServiceRequestAssetFaultDto>, IServiceRequestSelect
    {
        public ServiceRequestAssetFaultSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string IncidentId { get; set; }

        /// <summary>
        /// This explicit implementation returns the typed result of the base Execute as a plain
        /// IEnumerable.
        /// </summary>
        IEnumerable IServiceRequestSelect.Execute()
        {
            return this.Execute();
        }

        protected override string GetExecuteQuery()
        {
            // A null IncidentId is sent as an empty string, so it matches only rows whose
            // IncidentId is empty.
            this.link.AddParameter("@IncidentId", this.IncidentId ?? string.Empty, SqlDbType.NVarChar);

            var script = @"
                SELECT *
                FROM D_ServiceRequests
                WHERE IncidentId = @IncidentId
            ";

            return script;
        }
    }
}
