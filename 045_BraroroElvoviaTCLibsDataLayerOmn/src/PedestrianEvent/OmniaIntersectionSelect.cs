using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    /// Pedestrian intersection Select
    /// </summary>
    public class OmniaIntersectionSelect : QueryBase<IntersectionDto>, IIntersectionSelect
    {
        /// <summary>
        /// Constructs an instance of <see cref="OmniaIntersectionSelect"/>.
        /// </summary>
        /// <param name="link">The SQL server link</param>
        public OmniaIntersectionSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The query runs against the Omnia database.
            this.link.Database = "Omnia";
        }
        /// <inheritdoc />
        public long ControllerId { get; set; }

        /// <summary>
        /// Get Query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // The inner join returns only controllers that also have a UI_Intersections row.
            return "SELECT Controllers.ControllerID, WGS84Longitude, WGS84Latitude FROM Controllers inner join UI_Intersections on Controllers.ControllerID = UI_Intersections.IntersectionID";
        }
    }
}
