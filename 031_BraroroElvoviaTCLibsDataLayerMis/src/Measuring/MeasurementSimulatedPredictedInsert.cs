/*
 * Bulk writer for MeasurementSimulatedPredictedDto rows against the Mistic database.
 * MassiveCommandBase does the work, receiving the link, mapper, timer factory, options, two
 * database object names and the parameter name @Values.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementSimulatedPredictedInsert : MassiveCommandBase<MeasurementSimulatedPredictedDto>, IMeasurementInsert
    {
        public MeasurementSimulatedPredictedInsert(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options) :
            base(link, mapper, timerFactory, options,  "dbo.Measurement_SetNetworkCarriagewaySimulatedPredicted_15", "dbo.Measurement_NetworkCarriagewaySimulatedPredicted_15", "@Values")
        {
            this.link.Database = "Mistic";
        }
    }
}
