/*
 * Returns at most one row: the newest reading for the sensor whose GUID is Guid and the
 * measurement whose name is Type. The reading must fall within IntervalMinutes of the server's
 * current time. For example, with IntervalMinutes 15, only readings from the last 15 minutes by
 * GETDATE() count, and the most recent one wins. The name filter in the WHERE clause drops
 * readings that have no name match. Quotes in Guid and Type are doubled.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class EnvironmentMeasurementSelectByGuid : MeasurementSelectBase<EnvironmentMeasurementDto>
    {
        public EnvironmentMeasurementSelectByGuid(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        /// <summary>
        /// Request query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery() => base.GetExecuteQuery(
            @"SELECT TOP (1) 
	            M.[EnvironmentSensorID]
	            ,M.[MeasureTime]
	            ,M.[Measure] 
	            ,E.[Name] [Type]
            FROM [dbo].[TM_EnvironmentMeasurements] M
			JOIN [dbo].[EnvironmentSensors] ES on M.[EnvironmentSensorID] = ES.[EnvironmentSensorID]
            LEFT JOIN [dbo].[EnvironmentMeasurements] E ON M.[EnvironmentMeasurementID] = E.[EnvironmentMeasurementID]
            WHERE ES.[GUID] = '{0}'
	            AND E.[Name] = '{1}'
                AND M.[MeasureTime] >= DATEADD(minute, -{2}, GETDATE())
            ORDER BY M.[MeasureTime] DESC", Guid?.Replace("'", "''"), Type?.Replace("'", "''"), IntervalMinutes);
    }
}
