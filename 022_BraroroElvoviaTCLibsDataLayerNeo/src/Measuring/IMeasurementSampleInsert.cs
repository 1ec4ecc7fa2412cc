using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring
{
	/// <summary>
	/// The insert command of one measurement sample row, resolved by the MeasurementProvider.
	/// </summary>
	public interface IMeasurementSampleInsert : IInsertCommand<MeasurementSampleDto>
	{
	}
}
