/*
 * Reads the D_ServiceRequestAssetCreation rows in the Omnia database whose status id is neither 4
 * nor 5, and returns them as ServiceRequestAssetCreationDto through the base query.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;

    public class ServiceRequestAssetCreationSelect : QueryBase<ServiceRequestAssetCreationDto>, IServiceRequestAssetCreationSelect
    {
        public ServiceRequestAssetCreationSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Set after the base constructor has stored the link, so every query this instance
            // runs targets Omnia.
            this.link.Database = "Omnia";
        }

        public string ExternalId { get; set; }

        protected override string GetExecuteQuery()
        {
            // The seven columns are named one by one, so each row carries exactly these fields.
            // The filter has no parameters, so nothing is added to the link.
            return @"SELECT [ServiceRequestAssetCreationID]
            ,[IncidentID]
            ,[ServiceRequestStatusID]
            ,[GisID]
            ,[ObjectTypeID]
            ,[ObjectExternalID]
            ,[ServiceRequestDescription]
            FROM [dbo].[D_ServiceRequestAssetCreation] WHERE [ServiceRequestStatusID] NOT IN (4,5)";
        }
    }
}
