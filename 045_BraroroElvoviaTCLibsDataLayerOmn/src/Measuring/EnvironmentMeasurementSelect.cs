/*
 * Reads the environment readings for one sensor id with MeasureTime between From and To, inclusive
 * at both ends. The LEFT JOIN keeps a reading even when its EnvironmentMeasurementID has no
 * matching name. In that case Type comes back null. The name is aliased to [Type] so it fills the
 * dto's Type property.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class EnvironmentMeasurementSelect : MeasurementSelectBase<EnvironmentMeasurementDto>
    {
        public EnvironmentMeasurementSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        /// <summary>
        /// Request query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery() => base.GetExecuteQuery(
            @"SELECT 
                M.[EnvironmentSensorID]
                ,M.[MeasureTime]
                ,M.[Measure] 
                ,E.[Name] [Type]
            FROM [dbo].[TM_EnvironmentMeasurements] M
                LEFT JOIN [dbo].[EnvironmentMeasurements] E
                ON M.[EnvironmentMeasurementID] = E.[EnvironmentMeasurementID]
            WHERE
                M.[EnvironmentSensorID] = {0} AND
                M.[MeasureTime] >= {1} AND
                M.[MeasureTime] <= {2}", Id, From, To);
    }
}
