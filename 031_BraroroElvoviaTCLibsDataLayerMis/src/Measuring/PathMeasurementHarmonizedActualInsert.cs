/*
 * Inserts harmonized actual path measurements into the Mistic database in bulk through the
 * massive-command base class. That class gets the procedure
 * dbo.Measurement_SetPathHarmonizedActual, the name dbo.Measurement_PathHarmonizedActual, the
 * parameter @Values, and a timer factory and options.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class PathMeasurementHarmonizedActualInsert : MassiveCommandBase<PathMeasurementHarmonizedActualDto>,
        IMeasurementInsert
    {
        public PathMeasurementHarmonizedActualInsert(ISqlServerLink link,
            IMapperResolver mapper,
            ITimerFactory timerFactory,
            IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetPathHarmonizedActual", "dbo.Measurement_PathHarmonizedActual", "@Values")
        {
            link.Database = "Mistic";
        }
    }
}
