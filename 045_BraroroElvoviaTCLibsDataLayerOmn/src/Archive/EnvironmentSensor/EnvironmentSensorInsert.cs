/*
 * Builds the insert batch for an environment sensor. The shared device insert text from
 * QueryExtensions gains the sensor's two extra columns, and a second INSERT adds a
 * TM_EnvironmentSensorParameters row. The parameters are added to the same link that
 * GetBaseInsertQuery receives.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    /// <summary>
    /// Definition of Environment Sensor Insert operation.
    /// </summary>
    /// <seealso cref="EnvironmentSensorDto" />
    /// <seealso cref="CommandBase{EnvironmentSensorDto}" />
    /// <seealso cref="IInsertCommand{EnvironmentSensorDto}" />
    public class EnvironmentSensorInsert : CommandBase<EnvironmentSensorDto>, IInsertCommand<EnvironmentSensorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentSensorInsert"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public EnvironmentSensorInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(EnvironmentSensorDto dto)
        {
            string query = QueryExtensions
                .GetBaseInsertQuery(link, dto);
            // A null CommunicationsTimeout or DisabledDiagnosticStatusValidation is passed through
            // as the parameter value. The @ names here must match those spliced into the values
            // list below.
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The column list and the value list are spliced in the same order, so each value
            // lands in its column. The appended INSERT uses @deviceID, which this method does not
            // declare. It also fixes TimeResolution at 300 for every new sensor.
            return query.Replace(@"***Device fields***", @"
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ")
                .Replace(
                    @"***Device values***",
                    @"
                            ,@CommunicationsTimeout
                            ,@DisabledDiagnosticStatusValidation
                            ") +
                @"
                INSERT INTO TM_EnvironmentSensorParameters
                           ([EnvironmentSensorID]
                           ,[TimeResolution]
                            )
                     VALUES
                           (@deviceID
                           ,300
                    )
            ";
        }
    }
}
