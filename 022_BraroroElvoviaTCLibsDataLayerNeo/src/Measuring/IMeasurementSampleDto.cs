namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring
{
	/// <summary>
	/// Marks the row types written to the Neo measurement sample tables.
	/// </summary>
	public interface IMeasurementSampleDto
	{
	}
}
