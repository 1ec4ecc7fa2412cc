namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using System.Data;

    /// <summary>
    /// Implements query for select plan infos
    /// </summary>
    public class SelectPlanInfos : QueryBase<PlanInfo>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="SelectPlanInfos"/> class.
        /// </summary>
        /// <param name="link">Reference to database link.</param>  
        /// <param name="mapper">Reference to mapper.</param>  
        public SelectPlanInfos(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Every query in this layer targets the Omnia database, set on the link before any
            // execution.
            this.link.Database = "Omnia";
        }
        #endregion

        #region methods

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // The returned string is run as a stored procedure name, not as SQL text, so the
            // command type has to be set first.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.UTCInterface_SelectPlanInfos";
        }
        #endregion
    }
}
