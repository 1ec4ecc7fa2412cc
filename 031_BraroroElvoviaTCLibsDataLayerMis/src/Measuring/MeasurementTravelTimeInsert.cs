/*
 * Bulk insert command for MeasurementTravelTimeDto rows. The base class receives the link, mapper,
 * timer factory and options, plus the names dbo.Measurement_SetTravelTime and
 * dbo.Measurement_TravelTime and the parameter name @Values.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementTravelTimeInsert : MassiveCommandBase<MeasurementTravelTimeDto>, IMeasurementInsert
    {
        public MeasurementTravelTimeInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetTravelTime", "dbo.Measurement_TravelTime", "@Values")
        {

            // Points the link at the Mistic database, like the other commands here.
            link.Database = "Mistic";
        }
    }
}
