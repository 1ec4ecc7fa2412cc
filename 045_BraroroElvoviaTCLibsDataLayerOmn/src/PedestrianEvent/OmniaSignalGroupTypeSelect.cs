using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    /// Pedestrian SignalGroupType Select
    /// </summary>
    public class OmniaSignalGroupTypeSelect : QueryBase<SignalGroupTypeDto>, ISignalGroupTypeSelect
    {
        /// <summary>
        /// Constructs an instance of <see cref="OmniaSignalGroupTypeSelect"/>.
        /// </summary>
        /// <param name="link">The SQL server link</param>
        public OmniaSignalGroupTypeSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        public long ControllerId { get; set; }
        /// <inheritdoc />
        public long ProgressId { get; set; }

        /// <summary>
        /// Get Query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            return "SELECT SignalGroupTypeID, ControllerID, ProgressID  FROM SignalGroups";
        }
    }
}
