/*
 * Sends origin-destination flows through MassiveCommandBase, configured with
 * dbo.Measurement_SetJourney, dbo.Measurement_Journey and @Values; all batching happens in the
 * base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementJourneyDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementJourneyInsert : MassiveCommandBase<MeasurementJourneyDto>, IMeasurementInsert
    {
        public MeasurementJourneyInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetJourney", "dbo.Measurement_Journey", "@Values")
        {
            // This is the only thing the subclass adds beyond the names it hands the base.
            link.Database = "Mistic";
        }
    }
}
