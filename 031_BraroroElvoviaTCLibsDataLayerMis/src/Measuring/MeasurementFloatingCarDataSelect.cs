/*
 * The caller sets From, To and VehicleType. QueryBase then calls GetExecuteQuery, which passes all
 * three as parameters and returns the name of the Mistic procedure to run.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Floating car positions between two optional times, optionally of one vehicle type.
    /// </summary>
    public class MeasurementFloatingCarDataSelect : QueryBase<MeasurementFloatingCarDataDto>, IMeasurementFloatingCarDataSelect<MeasurementFloatingCarDataDto>
    {
        public MeasurementFloatingCarDataSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
            // The command type is fixed once here, so GetExecuteQuery only has to add parameters.
            link.CommandType = CommandType.StoredProcedure;
        }

        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        public string VehicleType { get; set; }

        protected override string GetExecuteQuery()
        {
            // Unlike Functions.AddDateRangeParameters, an unset bound is still passed to
            // AddParameter. Each of the three parameters is added whether or not its property is
            // set.
            link.AddParameter("@DateFrom", From, SqlDbType.DateTime);
            link.AddParameter("@DateTo", To, SqlDbType.DateTime);
            link.AddParameter("@VehicleType", VehicleType, SqlDbType.VarChar);

            return "[dbo].[Measurement_GetFloatingCarData]";
        }
    }
}
