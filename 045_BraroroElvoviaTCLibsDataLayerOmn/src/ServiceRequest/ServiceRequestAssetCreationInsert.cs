/*
 * Inserts one asset creation record into the Omnia database by binding each DTO field as a
 * parameter, while the statement itself assigns the next identifier.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using System;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    public class ServiceRequestAssetCreationInsert : CommandBase<ServiceRequestAssetCreationDto>, IInsertCommand<ServiceRequestAssetCreationDto>
    {
        public ServiceRequestAssetCreationInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ServiceRequestAssetCreationDto dto)
        {
            // Null strings and empty nullables are bound as DBNull.Value so their columns get SQL
            // NULL; the status ID is a plain int and is always bound.
            link.AddParameter("@incidentID", (object)dto.IncidentID ?? DBNull.Value);
            link.AddParameter("@serviceRequestStatusID", dto.ServiceRequestStatusID);
            link.AddParameter("@gisID", dto.GisID.HasValue ? (object)dto.GisID.Value : DBNull.Value);
            link.AddParameter("@objectTypeID", dto.ObjectTypeID.HasValue ? (object)dto.ObjectTypeID.Value : DBNull.Value);
            link.AddParameter("@objectExternalID", (object)dto.ObjectExternalID ?? DBNull.Value);
            link.AddParameter("@serviceRequestDescription", (object)dto.ServiceRequestDescription ?? DBNull.Value);

            // The new ID is the current maximum plus one, and on an empty table ISNULL gives
            // -2147483648, so the first row gets -2147483647. UPDLOCK, HOLDLOCK keep the read
            // range locked for the transaction, so a concurrent insert waits instead of reading
            // the same maximum.
            return @"INSERT INTO [D_ServiceRequestAssetCreation]
            ([ServiceRequestAssetCreationID],[IncidentID],[ServiceRequestStatusID],[GisID],[ObjectTypeID],[ObjectExternalID],[ServiceRequestDescription])
            SELECT ISNULL(MAX(ServiceRequestAssetCreationid),-2147483648)+1, @incidentID,@serviceRequestStatusID,@gisID,@objectTypeID,@objectExternalID,@serviceRequestDescription FROM [D_ServiceRequestAssetCreation] WITH (UPDLOCK, HOLDLOCK)
            ";
        }
    }
}
