/*
 * Produces the environment sensor select. It takes the shared device select for
 * DeviceType.EnvironmentSensor, narrowed by the Id and Guid that the caller sets, and inserts the
 * sensor-specific columns.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    /// <summary>
    /// Specification for Environment Sensor select operation.
    /// </summary> 
    /// <seealso cref="QueryBase{EnvironmentSensorDto}" />
    /// <seealso cref="IDeviceSelect{EnvironmentSensorDto}" />
    public class EnvironmentSensorSelect : QueryBase<EnvironmentSensorDto>, IDeviceSelect<EnvironmentSensorDto>
{
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentSensorSelect"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="mapper">The mapper.</param>
        public EnvironmentSensorSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Each query and command in this area points its link at the Omnia database in the
            // constructor, before any query text is built.
            this.link.Database = "Omnia";
        }
        


        
        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public string Guid { get; set; }

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // The inserted columns read from the D, UI and TM aliases, so the base query text must
            // join those tables under those names. TimeResolution comes from TM, while the timeout
            // and diagnostic flag come from D. The leading comma attaches this list to the columns
            // already selected.
            return QueryExtensions.GetBaseSelectQuery(DeviceType.EnvironmentSensor, Id, Guid)
                .Replace(@"***Device fields***", @" 
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ,UI.[MapLabelX]
                            ,UI.[MapLabelY]
                            ,UI.[MapLabelVisibility]
                            ,UI.[MapLabelColor]
                            ,TM.[TimeResolution]
                            ");
        }
    }
}
