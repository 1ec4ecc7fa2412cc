/*
 * Creates one service request in Omnia from a ServiceRequestAssetFaultCRMSDto as a single SQL
 * batch. The batch inserts the D_ServiceRequests row, then stores each DTO property as a parameter
 * value tied to that request. Parameter definitions are keyed by property name and are created on
 * first use, together with one UI parameter row per UI presentation. Callers go through
 * Execute(dto, config), which stores the UI settings that GetExecuteQuery reads when the base
 * command builds its SQL.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class ServiceRequestAssetFaultCRMSInsert : CommandBase<ServiceRequestAssetFaultCRMSDto>, IServiceRequestAssetFaultCRMSInsert<ServiceRequestAssetFaultCRMSDto>
    {
        public ServiceRequestAssetFaultCRMSInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Holds the config passed to Execute. GetExecuteQuery indexes it directly, so it must
        /// contain MultiValues, Visible, System, UserEditable, ShowInReports, ShowInPopup,
        /// ShowInTab, SystemEditable and ParentID, or a KeyNotFoundException is thrown.
        /// </summary>
        private Dictionary<string, string> parametersConfig { get; set; }

        public bool Execute(ServiceRequestAssetFaultCRMSDto dto, Dictionary<string, string> config)
        {
            // Stored before base.Execute, since GetExecuteQuery has no other way to reach it.
            this.parametersConfig = config;

            return base.Execute(dto);
        }

        protected override string GetExecuteQuery(ServiceRequestAssetFaultCRMSDto dto)
        {
            // The creation time is the local clock at the moment the SQL is built.
            this.link.AddParameter("@ServiceRequestCreationDate", System.DateTime.Now, SqlDbType.DateTime);
            // ServiceRequestGroupID must be a GUID string, or the Guid constructor throws before
            // any SQL runs. It goes onto the request row here, which is why the loop skips it.
            this.link.AddParameter("@ServiceRequestGroupID", new System.Guid(dto.ServiceRequestGroupID), SqlDbType.UniqueIdentifier);
            this.link.AddParameter("@ServiceRequestBusinessUnitID", 2, SqlDbType.Int);
            this.link.AddParameter("@Status", "N/A", SqlDbType.NVarChar);
            this.link.AddParameter("@UIMultiValues", this.parametersConfig["MultiValues"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIVisible", this.parametersConfig["Visible"], SqlDbType.NVarChar);
            this.link.AddParameter("@UISystem", this.parametersConfig["System"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIUserEditable", this.parametersConfig["UserEditable"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIShowInReports", this.parametersConfig["ShowInReports"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIShowInPopup", this.parametersConfig["ShowInPopup"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIShowInTab", this.parametersConfig["ShowInTab"], SqlDbType.NVarChar);
            this.link.AddParameter("@UISystemEditable", this.parametersConfig["SystemEditable"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIParentID", this.parametersConfig["ParentID"], SqlDbType.NVarChar);

            // Only four columns are filled, so IncidentID and the object ids stay at their column
            // defaults. @SRId uses SCOPE_IDENTITY, which is not affected by concurrent inserts
            // from other sessions.
            var script = @"
                INSERT INTO D_ServiceRequests (
                    ServiceRequestCreationDate,
                    StatusID,
                    ServiceRequestBusinessUnitID,
                    ServiceRequestGroupID
                    )
                VALUES (
                    @ServiceRequestCreationDate,
                    @Status,
                    @ServiceRequestBusinessUnitID,
                    @ServiceRequestGroupID
                );

                DECLARE @SRId int;
                SET @SRId = SCOPE_IDENTITY();

                DECLARE @ParameterId int;
                DECLARE @ParameterName nvarchar(max);
                DECLARE @UIParameterLabel nvarchar(max);
                DECLARE @ParameterType int;
                DECLARE @ParameterValue sql_variant;
            ";

            // Numbers the value parameters. The DTO has 22 properties, and skipping
            // ServiceRequestGroupID leaves 21, so the batch gets @ParameterValue0 to
            // @ParameterValue20.
            var index = 0;

            // Reflection turns each property name into a parameter key. Adding or renaming a
            // property therefore creates a new parameter definition on the next insert instead of
            // reusing an old one.
            foreach (PropertyInfo property in typeof(ServiceRequestAssetFaultCRMSDto).GetProperties())
            {
                if (property.Name != "ServiceRequestGroupID")
                {
                    object value = property.GetValue(dto);

                    // The runtime type picks the ParameterTypes name to look up, and null falls
                    // back to string. Every property of this DTO is a string, so each one resolves
                    // to string here.
                    var type = value != null ? value.GetType().Name switch
                    {
                        "Int32" => "int",
                        "DateTime" => "datetime",
                        "Double" => "float",
                        _ => "string"
                    }
                    : "string";

                    var valueParameter = "@ParameterValue" + index++;
                    // Values always travel as nvarchar, with null sent as an empty string, and are
                    // then assigned to the sql_variant variable. The numbered name keeps each
                    // property's value separate within the one batch.
                    this.link.AddParameter(valueParameter, value == null ? string.Empty : value.ToString(), SqlDbType.NVarChar);

                    // The reset to NULL is needed because a SELECT that matches no row leaves the
                    // variable unchanged. Without it, the previous property's id would carry over
                    // and the new definition would never be created. The variables are declared
                    // once above, since repeating DECLARE in one batch fails.
                    script += $@"
                SET @ParameterId = NULL;
                SELECT @ParameterId = ServiceRequestParameterId FROM D_ServiceRequestParameters dsrp WHERE ParameterKey = '{property.Name}';
                IF @ParameterId IS NULL
                BEGIN            
                    SET @ParameterName = '{property.Name}';
                    SET @UIParameterLabel = '{property.Name}_label';
                    SELECT @ParameterType = ParameterTypeID FROM ParameterTypes WHERE TypeName = '{type}';

                    INSERT INTO D_ServiceRequestParameters (
                        ParameterKey,
                        ParameterTypeID,
                        ServiceRequestBusinessUnitID,
                        GUID
                    )
                    VALUES(
                        @ParameterName,
                        @ParameterType,
                        @ServiceRequestBusinessUnitID,
                        NEWID()
                        );
                    
                    SET @ParameterId = SCOPE_IDENTITY();

                    -- Also insert UI parameters (...see above)
                    INSERT INTO D_ServiceRequestUIParameters 
                    (
                    ServiceRequestUIPresentationID,
                    ServiceRequestParameterID,
                    ServiceRequestBusinessUnitID,
                    ParameterLabel,
                    MultiValues,
                    Visible,
                    System,
                    UserEditable,
                    SystemEditable
                    )

                    SELECT 
                    ServiceRequestUIPresentationID,
                    @ParameterID,
                    @ServiceRequestBusinessUnitID,
                    @UIParameterLabel,
                    @UIMultiValues,
                    @UIVisible,
                    @UISystem,
                    @UIUserEditable,
                    @UISystemEditable

                    FROM D_ServiceRequestUIPresentations 

                END
                
                SET @ParameterValue = {valueParameter};

                INSERT INTO D_ServiceRequestParameterValues(ServiceRequestID , ServiceRequestParameterID , Value )
                	VALUES (@SRId, @ParameterId, @ParameterValue);
                ";
                }
            }

            // Only the SQL text is returned; the values it refers to were added to the link above.
            return script;
        }
    }
}
