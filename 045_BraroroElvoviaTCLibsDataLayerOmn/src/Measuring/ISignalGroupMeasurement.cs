namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Signal group measurement keyed by controller and plan progress.
    /// </summary>
    public interface ISignalGroupMeasurement: IMeasurementDto
    {
        /// <summary>
        ///     Controller ID.
        /// </summary>
        int ControllerId { get; set; }

        /// <summary>
        ///     Plan progress ID.
        /// </summary>
        int ProgressId { get; set; }
    }
}
