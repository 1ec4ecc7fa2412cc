namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// <para>
    /// Used for AlarmProvider
    /// </para>
    /// <para>
    /// For given alarm save the
    /// Parameter and save in the AlarmParameters table
    /// </para>
    /// </summary>
    public class AlarmParameterDto
    {
        /// <summary>
        /// Name of the Parameter
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// Value of the given parameters
        /// </summary>
        public string ParameterValue { get; set; }

        /// <summary>
        /// Internal order of the parameter
        /// </summary>
        public int ParameterProgressID { get; set; }
    }
}
