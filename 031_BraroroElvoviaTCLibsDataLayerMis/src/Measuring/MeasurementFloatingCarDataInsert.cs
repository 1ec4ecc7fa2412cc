/*
 * Configures MassiveCommandBase for floating car positions with
 * dbo.Measurement_SetFloatingCarData, dbo.Measurement_FloatingCarData and @Values. Batching and
 * writing stay in the base; the constructor only selects Mistic.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementFloatingCarDataDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementFloatingCarDataInsert : MassiveCommandBase<MeasurementFloatingCarDataDto>, IMeasurementInsert
    {
        /// <summary>
        /// Each dependency goes straight to the base; this class keeps no state of its own.
        /// </summary>
        public MeasurementFloatingCarDataInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetFloatingCarData", "dbo.Measurement_FloatingCarData", "@Values")
        {
            link.Database = "Mistic";
        }
    }
}
