namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Implements query for select signal group infos
    /// </summary>
    public class SelectSignalGroupInfos : QueryBase<SignalGroupInfo>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="SelectSignalGroupInfos"/> class.
        /// </summary>
        /// <param name="link">Reference to database link.</param>  
        /// <param name="mapper">Reference to mapper.</param>  
        public SelectSignalGroupInfos(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }
        #endregion

        #region methods

        /// <inheritdoc />
        protected override string GetExecuteQuery()
        {
            // Each row gets the literal Type 'SIGNALGROUP'. The inner join drops signal groups
            // whose ControllerID has no matching controller.
            return base.GetExecuteQuery(@"
                select 'SIGNALGROUP' as Type, s.GUID, s.ProgressID, s.Description, c.GUID as ControllerGUID
                from signalgroups s
                join Controllers c on c.ControllerID = s.ControllerID
            ");
        }
        #endregion
    }
}
