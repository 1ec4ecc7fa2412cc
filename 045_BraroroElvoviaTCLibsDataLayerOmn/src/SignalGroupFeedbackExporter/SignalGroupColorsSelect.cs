namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Implements query for select signal group colors.
    /// </summary>
    public class SignalGroupColorsSelect : QueryBase<SignalGoupColorNameDto>, ISignalGroupColorsSelect
    {
        #region constructor
        /// <summary>
        /// Initializes a new instance of <see cref="SignalGroupColorsSelect"/> class.
        /// </summary>
        /// <param name="link">Reference to database link.</param>  
        /// <param name="mapper">Reference to mapper.</param>  
        public SignalGroupColorsSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Reads from the Omnia database.
            this.link.Database = "Omnia";
        }
        #endregion

        #region properties

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // Returns the whole colour list with no filter. Column names must match the DTO,
            // because the mapping is strict.
            return $"select SignalGroupColorID, Name from SignalGroupColorList";
        }
        #endregion
    }
}
