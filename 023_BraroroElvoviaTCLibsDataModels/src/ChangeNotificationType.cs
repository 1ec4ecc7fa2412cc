namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Defines the type of change happened which causes a <see cref="ChangeNotification"/>.
    /// </summary>
    public enum ChangeNotificationType
    {
        /// <summary>
        /// A new diagnostic status has been received from the device.
        /// </summary>
        DiagnosticStatus = 0,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Asset
    }
}
