/*
 * Writes a ServiceRequestAssetCreationDto back over its existing D_ServiceRequestAssetCreation row
 * in Omnia. It matches on ServiceRequestAssetCreationID and replaces every other column.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using System;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;

    public class ServiceRequestAssetCreationUpdate : CommandBase<ServiceRequestAssetCreationDto>, IUpdateCommand<ServiceRequestAssetCreationDto>
    {
        public ServiceRequestAssetCreationUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ServiceRequestAssetCreationDto dto)
        {
            // Text columns go through link parameters. A null string becomes DBNull, so the column
            // is set to SQL NULL.
            this.link.AddParameter("@IncidentID", (object)dto.IncidentID ?? DBNull.Value, SqlDbType.NVarChar);
            this.link.AddParameter("@ObjectExternalID", (object)dto.ObjectExternalID ?? DBNull.Value, SqlDbType.NVarChar);
            this.link.AddParameter("@ServiceRequestDescription", (object)dto.ServiceRequestDescription ?? DBNull.Value, SqlDbType.NVarChar);

            // The base GetExecuteQuery fills {0} to {3} with the arguments that follow the text,
            // in order. A missing GisID or ObjectTypeID becomes the literal NULL, so a null GisID
            // with an ObjectTypeID of 7 gives [GisID] = NULL, [ObjectTypeID] = 7.
            return base.GetExecuteQuery(
                    @" 
            UPDATE [dbo].[D_ServiceRequestAssetCreation]
            SET
            [IncidentID] = @IncidentID,
            [ServiceRequestStatusID] = {1},
            [GisID] = {2},
            [ObjectTypeID] = {3},
            [ObjectExternalID] = @ObjectExternalID,
            [ServiceRequestDescription] = @ServiceRequestDescription
            WHERE [ServiceRequestAssetCreationID] = {0}",
                    dto.ServiceRequestAssetCreationID,
                    dto.ServiceRequestStatusID,
                    dto.GisID.HasValue ? dto.GisID.Value.ToString() : "NULL",
                    dto.ObjectTypeID.HasValue ? dto.ObjectTypeID.Value.ToString() : "NULL");
        }
    }
}
