/*
 * Runs the stored procedure Measurement_GetVehicleTag and returns MeasurementVehicleTagDto rows.
 * The command type is set once in the constructor. Only From and To are sent to the procedure,
 * both as datetime parameters.
 */
using System;
using System.Collections;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementVehicleTagSelect : QueryBase<MeasurementVehicleTagDto>, IMeasurementSelect
    {
        public MeasurementVehicleTagSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
            link.CommandType = CommandType.StoredProcedure;
        }

        public int? Id { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Non-generic explicit implementation, so code holding an IMeasurementSelect gets a plain
        /// IEnumerable, which the providers Cast to object before mapping.
        /// </summary>
        IEnumerable IMeasurementSelect.Execute()
        {
            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("@DateFrom", From, SqlDbType.DateTime);
            link.AddParameter("@DateTo", To, SqlDbType.DateTime);

            return "[dbo].[Measurement_GetVehicleTag]";
        }
    }
}
