/*
 * Builds the SQL that reads environment sensors from the Omnia database. It starts from the shared
 * base select query for this device type and fills in the sensor-specific column list.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class EnvironmentSensorSelect : QueryBase<EnvironmentSensorDto>
    {
		public int EnvironmentSensorId { get; set; }
		/// <summary>
		/// Sets Database on the injected link object itself, so anything else holding the same link
		/// also targets Omnia from now on.
		/// </summary>
		public EnvironmentSensorSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods
        protected override string GetExecuteQuery()
        {
                // The inserted columns use the aliases D, UI and TM, so the base query must define
                // those aliases for the SQL to be valid. Each column starts with a comma because
                // it follows the base column list.
                return Commons.GetBaseSelectQuery(this.EnvironmentSensorId, OmniaDeviceType.EnvironmentSensor).
                    Replace("***Device fields***",
                       @" 
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ,UI.[MapLabelX]
                            ,UI.[MapLabelY]
                            ,UI.[MapLabelVisibility]
                            ,UI.[MapLabelColor]
                            ,TM.[TimeResolution]
                            ");
        }
        #endregion Protected Methods
    }
}
