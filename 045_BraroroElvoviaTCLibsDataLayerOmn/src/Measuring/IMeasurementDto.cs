namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Common base for measurement results, so one select can return mixed types.
    /// </summary>
    public interface IMeasurementDto
    {
        /// <summary>
        /// Measurement id
        /// </summary>
        int Id { get; set; }
    }
}
