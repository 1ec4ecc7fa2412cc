/*
 * Follows the other Mistic bulk inserts. The base gets dbo.Measurement_SetArcHarmonized_5,
 * dbo.Measurement_ArcHarmonized_5 and @Values and owns the batching; only the database choice
 * happens here.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementHarmonizedDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementHarmonizedInsert : MassiveCommandBase<MeasurementHarmonizedDto>, IMeasurementInsert
    {
        public MeasurementHarmonizedInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetArcHarmonized_5", "dbo.Measurement_ArcHarmonized_5", "@Values")
        {
            // Set on the link after the base call, so it applies to whatever the base later runs
            // on this link.
            link.Database = "Mistic";
        }
    }
}
