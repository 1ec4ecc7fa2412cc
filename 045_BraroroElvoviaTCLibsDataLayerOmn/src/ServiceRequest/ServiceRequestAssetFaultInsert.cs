namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    /// <summary>
    /// Inserts one service request and then one parameter value per DTO property. A parameter
    /// definition and its UI rows are created the first time a property name is seen.
    /// </summary>
    public class ServiceRequestAssetFaultInsert : CommandBase<ServiceRequestAssetFaultDto>, IServiceRequestAssetFaultInsert<ServiceRequestAssetFaultDto>
    {
        public ServiceRequestAssetFaultInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        private Dictionary<string, string> parametersConfig { get; set; }

        /// <summary>
        /// The config must be passed through this overload. base.Execute alone would leave
        /// parametersConfig null and fail when the query is built.
        /// </summary>
        public bool Execute(ServiceRequestAssetFaultDto dto, Dictionary<string, string> config)
        {
            this.parametersConfig = config;

            return base.Execute(dto);
        }

        protected override string GetExecuteQuery(ServiceRequestAssetFaultDto dto)
        {
            this.link.AddParameter("@IncidentId", dto.IncidentId, SqlDbType.NVarChar);
            this.link.AddParameter("@StatusID", dto.Status, SqlDbType.NVarChar);
            // ServiceRequestGroupID must be a valid GUID string. A null or malformed value throws
            // before any SQL runs.
            this.link.AddParameter("@ServiceRequestGroupID", new System.Guid(dto.ServiceRequestGroupID), SqlDbType.UniqueIdentifier);
            this.link.AddParameter("@ExternalDefectCategory", dto.ExternalDefectCategory, SqlDbType.NVarChar);
            this.link.AddParameter("@ObjectID", dto.ObjectID, SqlDbType.Int);
            this.link.AddParameter("@ObjectTypeID", dto.ObjectTypeID, SqlDbType.Int);
            this.link.AddParameter("@ObjectAlarmInstanceID", dto.ObjectAlarmInstanceID, SqlDbType.Int);
            // Business unit 1 marks rows from this path. The CRMS insert uses 2.
            this.link.AddParameter("@ServiceRequestBusinessUnitID", 1, SqlDbType.Int);
            // The config must contain all nine keys, or the indexer throws KeyNotFoundException.
            // ShowInReports, ShowInPopup, ShowInTab and ParentID are bound as parameters but are
            // not used in the script.
            this.link.AddParameter("@UIMultiValues", this.parametersConfig["MultiValues"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIVisible", this.parametersConfig["Visible"], SqlDbType.NVarChar);
            this.link.AddParameter("@UISystem", this.parametersConfig["System"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIUserEditable", this.parametersConfig["UserEditable"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIShowInReports", this.parametersConfig["ShowInReports"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIShowInPopup", this.parametersConfig["ShowInPopup"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIShowInTab", this.parametersConfig["ShowInTab"], SqlDbType.NVarChar);
            this.link.AddParameter("@UISystemEditable", this.parametersConfig["SystemEditable"], SqlDbType.NVarChar);
            this.link.AddParameter("@UIParentID", this.parametersConfig["ParentID"], SqlDbType.NVarChar);

            // IDENT_CURRENT returns the last identity value for the table from any session. A
            // concurrent insert into D_ServiceRequests can therefore change which request @SRId
            // points to.
            var script = @"
                INSERT INTO D_ServiceRequests (
                    [ServiceRequestGroupID],
                    [IncidentID],
                    [ServiceRequestBusinessUnitID],
                    [StatusID],
                    [ObjectTypeID],
                    [ObjectID],
                    [ExternalDefectCategory],
                    [ServiceRequestCreationDate],
                    [ObjectAlarmInstanceID]
                    )
                VALUES (
                    @ServiceRequestGroupID,
                    @IncidentID,
                    @ServiceRequestBusinessUnitID,
                    @StatusID,
                    @ObjectTypeID,
                    @ObjectID,
                    @ExternalDefectCategory,
                    GETDATE(),
                    @ObjectAlarmInstanceID
                );

                DECLARE @SRId int;
                SET @SRId = IDENT_CURRENT('D_ServiceRequests');

                DECLARE @ParameterId int;
                DECLARE @ParameterName nvarchar(max);
                DECLARE @UIParameterLabel nvarchar(max);
                DECLARE @ParameterType int;
                DECLARE @ParameterValue sql_variant;
            ";

            var index = 0;

            // ServiceRequestGroupID is skipped because it is already stored in its own column.
            foreach (PropertyInfo property in typeof(ServiceRequestAssetFaultDto).GetProperties())
            {
                if (property.Name != "ServiceRequestGroupID")
                {
                    object value = property.GetValue(dto);

                    // The type name is taken from the runtime value. A null gives "string" even
                    // for a DateTime? or int? property, so the type recorded depends on the first
                    // value seen for that key.
                    var type = value != null ? value.GetType().Name switch
                    {
                        "Int32" => "int",
                        "DateTime" => "datetime",
                        "Double" => "float",
                        _ => "string"
                    }
                    : "string";

                    // Each property gets its own numbered parameter, for example @ParameterValue0
                    // and @ParameterValue1. This keeps the values apart inside a single batch.
                    var valueParameter = "@ParameterValue" + index++;
                    // Values go in as text with the current culture's ToString, and null is stored
                    // as an empty string rather than NULL.
                    this.link.AddParameter(valueParameter, value == null ? string.Empty : value.ToString(), SqlDbType.NVarChar);

                    // The property name is placed into the SQL as a literal. That is safe only
                    // because it comes from the DTO's compile-time property names. One UI
                    // parameter row is added for each row in D_ServiceRequestUIPresentations.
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
                    
                    SET @ParameterId = IDENT_CURRENT('D_ServiceRequestParameters');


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

            return script;
        }
    }
}
