/*
 * Queues signal-group status rows in the batching base class, passing it the procedure name, a
 * second object name and the parameter name to use.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class SignalGroupStatusMeasurementInsert :
        MassiveCommandBase<SignalGroupStatusMeasurementDto>,
        IMeasurementInsert
    {
        public SignalGroupStatusMeasurementInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Measurement_SetSignalGroupStatus", "dbo.Measurement_SignalGroupStatus", "@Values")
        {
            ((IDatabaseLink)link).Database = "Omnia";
        }

        /// <summary>
        /// Hands the row to Add and returns true at once, so the result does not show whether the
        /// row has reached the database.
        /// </summary>
        public bool Execute(object dto)
        {
            this.Add(dto);

            return true;
        }
    }
}
