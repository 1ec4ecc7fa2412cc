using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    /// Semaphore parent color select
    /// </summary>
    public class OmniaSemaphoreParentColorSelect : QueryBase<ParentColorDto>, ISemaphoreParentColorSelect
    {
        /// <summary>
        /// Constructs an instance of <see cref="OmniaSemaphoreParentColorSelect"/>.
        /// </summary>
        /// <param name="link">The SQL server link</param>
        public OmniaSemaphoreParentColorSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The query runs against the Omnia database.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Get Query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // Returns every parent mapping row without a filter; column names must match
            // ParentColorDto properties for row mapping.
            return "SELECT SignalGroupsParentColorID, SignalGroupColorID FROM SignalGroupParentMappings";
        }
    }
}
