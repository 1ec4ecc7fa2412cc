/*
 * Reads the newest environment measurement for one sensor and one measurement name, writing both
 * into SQL text.
 */
using System;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring;

public class EnvironmentMeasurementSelectById : MeasurementSelectBase<EnvironmentMeasurementDto>
{
    public EnvironmentMeasurementSelectById(ISqlServerLink link, IMapperResolver mapper)
        : base(link, mapper) { }

    protected override string GetExecuteQuery()
    {
        // Type is converted to text with its quotes doubled, so a name containing an apostrophe
        // stays one literal.
        var type = Convert.ToString(this.Type)?.Replace("'", "''");

        // TOP (1) with MeasureTime DESC returns only the latest row. The WHERE filter on E.[Name]
        // drops rows with no matching name, so the LEFT JOIN behaves like an inner join.
        return base.GetExecuteQuery(@$"SELECT top (1) 
	            M.[EnvironmentSensorID]
	            ,M.[MeasureTime]
	            ,M.[Measure] 
	            ,E.[Name] [Type]
            FROM [dbo].[TM_EnvironmentMeasurements] M
            LEFT JOIN [dbo].[EnvironmentMeasurements] E ON M.[EnvironmentMeasurementID] = E.[EnvironmentMeasurementID]
            WHERE M.[EnvironmentSensorID] = {this.Id}
	            AND E.[Name] = '{type}'
            ORDER BY M.[MeasureTime] DESC");
    }
}
