/*
 * Queues MeasurementArcDto rows and writes them to the Mistic database in batches. It hands the
 * base class the write procedure, the dbo.Measurement_Arc name and the parameter to fill, along
 * with the timer factory and the batching options.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementArcDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementArcInsert : MassiveCommandBase<MeasurementArcDto>, IMeasurementInsert
    {
        public MeasurementArcInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetArc", "dbo.Measurement_Arc", "@Values")
        {
            // Points the link at Mistic before any batch is written.
            link.Database = "Mistic";
        }
    }
}
