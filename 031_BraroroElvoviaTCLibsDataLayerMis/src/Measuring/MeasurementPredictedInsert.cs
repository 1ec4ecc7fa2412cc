/*
 * Bulk-inserts predicted arc measurements by giving MassiveCommandBase two procedure names and the
 * parameter name @Values. The link, mapper, timer factory and options it needs are passed on
 * unchanged.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPredictedInsert : MassiveCommandBase<MeasurementPredictedDto>, IMeasurementInsert
    {
        public MeasurementPredictedInsert(ISqlServerLink link, IMapperResolver mapper,
            ITimerFactory timerFactory, IMassiveCommandOptions options) :
            base(link, mapper, timerFactory, options, "dbo.Measurement_SetNetworkCarriagewayPredicted_15",
                "dbo.Measurement_NetworkCarriagewayPredicted_15", "@Values")
        {
            // The database is set after the base constructor has run, so anything the base
            // constructor does runs before this assignment.
            link.Database = "Mistic";
        }
    }
}
