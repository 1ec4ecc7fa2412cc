/*
 * Reads detector traffic measurements through a stored procedure, passing the detector id and the
 * measurement type as typed parameters.
 */
using System;
using System.Data;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring;

public class DetectorTrafficMeasurementSelect
    : MeasurementSelectBase<DetectorTrafficMeasurementDto>
{
    /// <summary>
    /// Stored-procedure mode makes the returned string a procedure name rather than SQL text.
    /// </summary>
    public DetectorTrafficMeasurementSelect(ISqlServerLink link, IMapperResolver mapper)
        : base(link, mapper) => link.CommandType = CommandType.StoredProcedure;

    protected override string GetExecuteQuery()
    {
        // The parameters are added to the shared link each time this method runs.
        this.link.AddParameter("@detectorId", this.Id, SqlDbType.Int, null);
        this.link.AddParameter(
            "@measurementType",
            this.Type,
            SqlDbType.NVarChar,
            50
        );

        return "[dbo].[GetDetectorTrafficMeasurement]";
    }
}
