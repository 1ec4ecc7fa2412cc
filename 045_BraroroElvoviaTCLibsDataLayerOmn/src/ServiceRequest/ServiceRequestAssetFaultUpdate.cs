/*
 * Updates a service request in the Omnia database with one generated T-SQL batch. The batch sets
 * the request's status by incident ID and looks up the request's internal ID. Then, for each DTO
 * property except ServiceRequestGroupID, it appends an update of the stored parameter value whose
 * key equals the property name. Each value is sent as an NVarChar parameter named after its
 * property.
 */
using System.Reflection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public class ServiceRequestAssetFaultUpdate : CommandBase<ServiceRequestAssetFaultDto>, IUpdateCommand<ServiceRequestAssetFaultDto>
    {
        public ServiceRequestAssetFaultUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ServiceRequestAssetFaultDto dto)
        {
            this.link.AddParameter("@IncidentId", dto.IncidentId, System.Data.SqlDbType.NVarChar);
            this.link.AddParameter("@Status", dto.Status, System.Data.SqlDbType.NVarChar);

            // The batch header declares the variables that every per-property block appended below
            // reuses; @SRId holds the request found by incident ID.
            string executeQuery = @"
                UPDATE D_ServiceRequests SET
                    StatusID = @Status
                WHERE IncidentId = @IncidentId;

                DECLARE @SRId int;
                SELECT  @SRId = ServiceRequestId FROM D_ServiceRequests WHERE IncidentId = @IncidentId;

                DECLARE @ParameterId int;
                DECLARE @ParameterName nvarchar(max);
                DECLARE @UIParameterLabel nvarchar(max);
                DECLARE @ParameterType int;
                DECLARE @ParameterValue sql_variant;
            ";

            //Prepare update for additional parameters
            foreach (PropertyInfo prop in typeof(ServiceRequestAssetFaultDto).GetProperties())
            {
                // Every other public property gets a block. Each block resets @ParameterId first,
                // because SELECT @var = ... leaves the variable unchanged when no row matches.
                // Without the reset, a property with no ParameterKey row would overwrite the
                // previous property's value; with NULL, the UPDATE matches nothing.
                if (prop.Name != "ServiceRequestGroupID")
                {
                    //Convert parameter
                    object value = prop.GetValue(dto);
                    string type;
                    // For example, a property named Status becomes @Value_Status, which its
                    // appended block copies into @ParameterValue.
                    string valueParameterName = $"@Value_{prop.Name}";
                    // A null value is sent as an empty string rather than a database null, so the
                    // stored value becomes "".
                    this.link.AddParameter(valueParameterName, value?.ToString() ?? string.Empty, System.Data.SqlDbType.NVarChar);

                    if (value != null)
                    {
                        switch (value.GetType().Name)
                        {
                            case "Int32":
                                type = "int";
                                break;
                            case "DateTime":
                                type = "datetime";
                                break;
                            case "Double":
                                type = "float";
                                break;
                            default:
                                type = "string";
                                break;
                        }
                    }

                    //Set the value
                    executeQuery += $@"
                    SET @ParameterId = NULL;
                    SELECT @ParameterId = ServiceRequestParameterId FROM D_ServiceRequestParameters dsrp WHERE ParameterKey = '{prop.Name}';
                    
                    SET @ParameterValue = {valueParameterName};

                    -- Actual Update
                    UPDATE D_ServiceRequestParameterValues
                    SET Value = @ParameterValue
                    WHERE
                        ServiceRequestParameterID = @ParameterId
                        AND
                        ServiceRequestID = @SRId
                    ";
                }
            }

            return executeQuery;
        }
    }
}
