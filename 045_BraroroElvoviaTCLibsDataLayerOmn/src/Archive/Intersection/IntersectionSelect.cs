/*
 * Produces the intersection select. It takes the shared device query for DeviceType.Intersection,
 * filtered by the Id and Guid that the caller sets, and substitutes the intersection columns:
 * device ids from D and display layout values from UI.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection
{
    public class IntersectionSelect : QueryBase<IntersectionDto>, IDeviceSelect<IntersectionDto>
    {
        public IntersectionSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }




        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public string Guid { get; set; }

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // The AS aliases turn ID-suffixed columns into the IntersectionDto property names, so
            // ControllerID becomes ControllerId. UI columns keep their database names. The base
            // text must expose D and UI aliases, and the leading comma joins this list to the
            // columns already selected.
            return QueryExtensions.GetBaseSelectQuery(DeviceType.Intersection, Id, Guid)
                .Replace(@"***Device fields***", @"                            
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
    }
}
