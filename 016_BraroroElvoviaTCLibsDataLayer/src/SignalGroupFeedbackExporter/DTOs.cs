namespace Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter
{
    /// <summary>
    /// Data Transfer Object for controller GUID.
    /// </summary>
    public class ControllerGuidDto
    {
        /// <summary>
        /// Gets the GUID of the controller.
        /// </summary>
        public string Guid { get; private set; }
    }

    /// <summary>
    /// Data Transfer Object for signal group color name.
    /// </summary>
    public class SignalGoupColorNameDto
    {
        /// <summary>
        /// Gets the name of the signal group color.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the ID of the signal group color.
        /// </summary>
        public long SignalGroupColorID { get; private set; }
    }
}
