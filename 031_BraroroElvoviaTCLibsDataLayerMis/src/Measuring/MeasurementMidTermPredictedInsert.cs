/*
 * Writes mid-term predicted rows through MassiveCommandBase. It is given
 * dbo.Measurement_SetNetworkCarriagewayMidTermPredicted_60,
 * dbo.Measurement_NetworkCarriagewayMidTermPredicted_60 and @Values; all batching lives in the
 * base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementMidTermPredictedDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementMidTermPredictedInsert : MassiveCommandBase<MeasurementMidTermPredictedDto>, IMeasurementInsert
    {
        public MeasurementMidTermPredictedInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetNetworkCarriagewayMidTermPredicted_60", "dbo.Measurement_NetworkCarriagewayMidTermPredicted_60", "@Values")
        {
            // The database is the only setting this subclass makes beyond the names it hands the
            // base.
            link.Database = "Mistic";
        }
    }
}
