/*
 * Configures MassiveCommandBase for assigned arc values. Two dbo names and @Values go to the base,
 * which does all batching and writing. This class only selects the Mistic database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Batches MeasurementAssignedDto rows and writes them through the table-valued parameter @Values.
    /// </summary>
    public class MeasurementAssignedInsert : MassiveCommandBase<MeasurementAssignedDto>, IMeasurementInsert
    {
        public MeasurementAssignedInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetArcAssigned_15", "dbo.Measurement_ArcAssigned_15", "@Values")
        {
            // This runs after the base constructor, so that constructor gets the link before
            // Mistic is chosen on it.
            link.Database = "Mistic";
        }
    }
}
