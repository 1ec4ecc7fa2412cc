namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    using AutoMapper;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    /// <summary>
    /// Class <c>MeasuringMappings</c> ...
    /// </summary>
    public partial class MeasuringMappings : MapperConfigBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasuringMappings"/> class.
        /// </summary>
        public MeasuringMappings()
        {
        }

        #endregion Constructors
    }
}
