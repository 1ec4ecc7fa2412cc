/*
 * Builds the SQL that reads intersections from the Omnia database. It starts from the shared base
 * select query for the intersection device type, filtered by IntersectionId. It then replaces the
 * device-field placeholder with the intersection's device columns (alias D) and display columns
 * (alias UI). Both aliases must be defined by the base query.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class IntersectionSelect : QueryBase<IntersectionDto>
    {
        #region Public Properties

        /// <summary>
        /// Passed to the base select query builder as the identifier to select by.
        /// </summary>
        public int IntersectionId { get; set; }

        #endregion Public Properties

        public IntersectionSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods

        protected override string GetExecuteQuery()
        {
            // The three ID columns are aliased so that the result names match the DTO properties
            // ControllerId, MaintenanceAreaId and ProgressId. The UI columns have no alias and
            // keep their table column names. Each entry begins with a comma because it continues
            // the base column list.
            return Commons.GetBaseSelectQuery(this.IntersectionId, OmniaDeviceType.Intersection).
                    Replace("***Device fields***",
                        @"                            
                            ,D.[ControllerID] AS ControllerId
                            ,D.[MaintenanceAreaID] AS MaintenanceAreaId
                            ,D.[ProgressID] AS ProgressId
                            ,UI.[MapViewX]
                            ,UI.[MapViewY]
                            ,UI.[MapViewSymbolID]
                            ,UI.[IntersectionBackground]
                            ,UI.[IntersectionBackTop]
                            ,UI.[IntersectionBackLeft]
                            ,UI.[IntersectionBackWidth]
                            ,UI.[IntersectionBackHeight]
                            ,UI.[ControllerSymbolWidth]
                            ,UI.[ControllerSymbolHeight]
                            ,UI.[DetectorSymbolWidth]
                            ,UI.[DetectorSymbolHeight]
                            ,UI.[LampSymbolWidth]
                            ,UI.[LampSymbolHeight]
                            ,UI.[RoadsideUnitSymbolWidth]
                            ,UI.[RoadsideUnitSymbolHeight]
                            ,UI.[MapViewSymbolMeters]
                            ,UI.[BackgroundColor]
                            ,UI.[TileLastUpdate]
                            ,UI.[MapLabelX]
                            ,UI.[MapLabelY]
                            ,UI.[MapLabelVisibility]
                            ,UI.[MapLabelColor]
                            ");
        }

        #endregion Protected Methods
    }
}
