namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Implements query for select controller guid.
    /// </summary>
    public class ControllerGuidSelect : QueryBase<ControllerGuidDto>, IControllerGuidSelect
    {
        #region constructor
        /// <summary>
        /// Initializes a new instance of <see cref="ControllerGuidSelect"/> class.
        /// </summary>
        /// <param name="link">Reference to database link.</param>  
        /// <param name="mapper">Reference to mapper.</param>  
        public ControllerGuidSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Reads from the Omnia Controllers table.
            this.link.Database = "Omnia";
        }
        #endregion

        #region properties

        /// <inheritdoc />
        public long ControllerId { get; set; }

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // ControllerId is a long, so the interpolated text is always numeric. Aliasing GUID as
            // Guid matches the strict mapping.
            return $"select GUID as Guid from Controllers where ControllerID = {ControllerId}";
        }
        #endregion
    }
}
