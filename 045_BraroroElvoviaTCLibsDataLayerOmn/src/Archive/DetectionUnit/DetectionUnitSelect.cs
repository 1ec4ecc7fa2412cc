/*
 * Builds the SQL text that reads detection units from the Omnia database, joined to their
 * subsystem, UI layout, intersection and type rows, for QueryBase to run and map onto
 * DetectionUnitDto. Setting Id, Guid, both or neither before execution narrows the rows. Each
 * condition is appended inside a CTE that numbers rows per ExternalId and subsystem GUID, and only
 * the first row of each group is returned.
 */
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class DetectionUnitSelect : QueryBase<DetectionUnitDto>, IDeviceSelect<DetectionUnitDto>
    {
        /// <summary>
        /// Zero means no Id filter; any other value is written into the query as an integer
        /// literal.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Null, empty or whitespace means no GUID filter.
        /// </summary>
        public string Guid { get; set; }

        public DetectionUnitSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // All joins are LEFT, so a unit with no UI, subsystem, intersection or type row is
            // still returned with those columns null, and AreaId comes from the linked
            // intersection. ROW_NUMBER groups rows by ExternalId and subsystem GUID and orders by
            // those same columns, so the query does not fix which row of a group is kept. For
            // example, two undeleted units with ExternalId A in one subsystem get rn 1 and 2, and
            // only one comes back. Units with a NULL ExternalId in one subsystem also form a
            // single group.
            var query = new StringBuilder(@"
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
                    ,D.[Disabled]
                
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
                
                WHERE D.Deleted=0");

            // Filters sit inside the CTE, so numbering runs only over matching rows, and a unit
            // found by Id keeps rn 1 even if another row shares its ExternalId.
            if (Id != 0)
            {
                query.Append($@"
                AND D.[DetectionUnitID] = {Id}
            ");
            }

            if (!string.IsNullOrWhiteSpace(Guid))
            {
                // Single quotes are doubled so the GUID stays inside the SQL string literal; for
                // example a'b becomes 'a''b'.
                query.Append(@"
                AND D.[GUID] = '" + Guid.Replace("'", "''") + @"'
            ");
            }

            // Closing the CTE and keeping only rn = 1 drops every duplicate numbered 2 or higher.
            query.Append(@"
                ) 

                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1
                ");

            return query.ToString();
        }
    }
}
