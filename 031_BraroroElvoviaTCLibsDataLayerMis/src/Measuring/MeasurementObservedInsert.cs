/*
 * Sends observed arc rows through MassiveCommandBase with dbo.Measurement_SetArcObserved_5,
 * dbo.Measurement_ArcObserved_5 and @Values; batching and writing are the base's work.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementObservedDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementObservedInsert : MassiveCommandBase<MeasurementObservedDto>, IMeasurementInsert
    {
        public MeasurementObservedInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetArcObserved_5", "dbo.Measurement_ArcObserved_5", "@Values")
        {
            // Set after the base constructor, so the base's later commands on this link use
            // Mistic.
            link.Database = "Mistic";
        }
    }
}
