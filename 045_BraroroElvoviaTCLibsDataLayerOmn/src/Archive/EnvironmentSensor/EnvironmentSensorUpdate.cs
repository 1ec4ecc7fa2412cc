/*
 * Builds the environment sensor update from the shared device update text, adding SET clauses for
 * the sensor's two device columns. Unlike the insert, it does not touch
 * TM_EnvironmentSensorParameters, so TimeResolution keeps its stored value.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    /// <summary>
    /// Specification for Environment Sensor update operation.
    /// </summary>
    /// <seealso cref="CommandBase{EnvironmentSensorDto}" />
    /// <seealso cref="IUpdateCommand{EnvironmentSensorDto}" />
    public class EnvironmentSensorUpdate : CommandBase<EnvironmentSensorDto>, IUpdateCommand<EnvironmentSensorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentSensorUpdate"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public EnvironmentSensorUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(EnvironmentSensorDto dto)
        {
            string query = QueryExtensions.GetBaseUpdateQuery(link, dto);
            // The @ names added here must match those used in the SET clauses below. Null nullable
            // values are passed through as the parameter value.
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            
            // Each clause starts with a comma because it is appended after the base SET list at
            // the placeholder.
            return query.Replace(@"***Device fields***", @"
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }

      
    }
}
