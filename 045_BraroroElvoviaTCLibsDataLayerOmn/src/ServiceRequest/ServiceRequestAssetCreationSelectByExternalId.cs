using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    /// <summary>
    /// Select service request asset creation by external id
    /// </summary>
    public class ServiceRequestAssetCreationSelectByExternalId : QueryBase<ServiceRequestAssetCreationDto>, IServiceRequestAssetCreationSelect
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceRequestAssetCreationSelectByExternalId"/> class.
        /// </summary>
        /// <param name="link">the database link</param>
        /// <param name="mapper">the mapper resolver</param>
        public ServiceRequestAssetCreationSelectByExternalId(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// This must be set before Execute, because the query reads it when it builds its
        /// parameter.
        /// </summary>
        public string ExternalId { get; set; }

        protected override string GetExecuteQuery()
        {
            // Passed as a parameter, so the value is never spliced into the SQL text. A null
            // ExternalId matches no row, because = NULL is never true.
            this.link.AddParameter("@ExternalId", this.ExternalId, SqlDbType.NVarChar);

            // Unlike the active select, this one does not filter on status, so cancelled or closed
            // requests are also found.
            return $@"
            SELECT *
            FROM [dbo].[D_ServiceRequestAssetCreation]
            WHERE [ObjectExternalID] = @ExternalId
            ";
        }
    }
}
