namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia
{
    /// <summary>
    ///     Constants of the data layer.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        ///     Database name
        /// </summary>
        public const string Database = "Omnia";
    }
}
