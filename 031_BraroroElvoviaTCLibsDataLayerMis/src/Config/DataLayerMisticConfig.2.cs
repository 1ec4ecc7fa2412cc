/*
 * Binds the DataLayerMistic config section, which holds one integer setting,
 * MeasurementMinutesPredicted.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config
{
	[ConfigSection("DataLayerMistic")]
	public class DataLayerMisticConfig : IDataLayerMisticConfig
	{
		public int MeasurementMinutesPredicted { get; set; }
	}
}
