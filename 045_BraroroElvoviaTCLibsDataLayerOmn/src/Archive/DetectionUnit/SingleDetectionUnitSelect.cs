/*
 * Fetches one detection unit from the Omnia database by its id, together with its subsystem GUID,
 * device type name, intersection area, map coordinates and UI layout values. The constructor
 * points the shared link at the Omnia database. GetExecuteQuery binds DeviceId as a parameter and
 * returns the SQL text, so DeviceId must be set before that text is built. Callers that hold only
 * ISingleDeviceSelect reach the base query through the explicit Execute, which returns the rows as
 * a non-generic sequence.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Data;

    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    
    /// <summary>
    /// Database single <see cref="DetectionUnitDto"/> data select.
    /// </summary>
    public class SingleDetectionUnitSelect : QueryBase<DetectionUnitDto>, ISingleDeviceSelect
    {
        /// <summary>
        /// Gets or sets device id for the query.
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleDetectionUnitSelect"/> class.
        /// </summary>
        /// <param name="link">Connection to database.</param>
        /// <param name="mapper">Mapper object.</param>
        public SingleDetectionUnitSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Set in the constructor so that every query run through this instance targets the
            // Omnia database on the link passed in.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Execute query and return device data.
        /// </summary>
        /// <returns>Returns device data.</returns>
        IEnumerable ISingleDeviceSelect.Execute()
        {
            // The explicit interface member hands back the base result as a plain IEnumerable, so
            // code written against ISingleDeviceSelect can run this select without knowing
            // DetectionUnitDto.
            return base.Execute();
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // Binds the @deviceID placeholder used in the WHERE clause below to the current
            // DeviceId. The query keeps only rows with Deleted=0. Every join is a LEFT JOIN, so a
            // unit with no subsystem, UI row, intersection or type still comes back, with those
            // columns as NULL. ROW_NUMBER numbers the rows within each ExternalId and subsystem
            // GUID pair. For example, if the joins return two rows for id 7 that share one
            // ExternalId and GUID, they get rn 1 and 2, and only rn = 1 is returned.
            this.link.AddParameter("@deviceID", this.DeviceId, SqlDbType.Int);

            // The same detectionUnit is stored in different subsystems, hence to avoid
            // conflicts on the devices mirror data, only one row per EXTERNALID and
            // GUID is kept
            return @"
                ;WITH cte AS (
                SELECT
                     D.[DetectionUnitID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                
                    ,D.[DetectionUnitTypeID] AS DeviceTypeId
                    ,DT.[Name] AS DeviceType
                    ,D.[ObjectPriorityID] AS ObjectPriorityId
                
                    ,I.[AreaID] AS AreaId
                
                    ,UI.WGS84Latitude
                    ,UI.WGS84Longitude
                
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                                                
                            ,D.[ParameterID] AS ParameterId
                            ,D.[IntersectionID] AS IntersectionId
                            ,D.[ConnectionParams]
                            ,D.[CameraID] AS CameraId
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ,UI.[JunctionX]
                            ,UI.[JunctionY]
                            ,UI.[JunctionSymbolID] AS JunctionSymbolId
                            ,UI.[SymbolWidth]
                            ,UI.[SymbolHeight]
                            ,UI.[JunctionSymbolRotation]
                            ,UI.[LabelX]
                            ,UI.[LabelY]
                            ,UI.[LabelVisible]
                            ,UI.[MapLabelX]
                            ,UI.[MapLabelY]
                            ,UI.[MapLabelVisibility]
                            ,UI.[MapLabelColor]
                            
                FROM  DetectionUnits D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                
                LEFT JOIN
                UI_DetectionUnits UI ON D.DetectionUnitID = UI.DetectionUnitID
                
                LEFT JOIN 
                Intersections I ON D.IntersectionID = I.IntersectionID 
                
                LEFT JOIN 
                DetectionUnitTypes DT ON D.DetectionUnitTypeID = DT.DetectionUnitTypeID 
                
                WHERE D.Deleted=0 AND D.[DetectionUnitID]=@deviceID
                ) 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
            ";
        }
    }
}
