/*
 * Reads proposal header rows into VmsMessageDto items, covering status, priority, validity and
 * flags. It does not read their details or image id.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageProposalVuSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageProposalVuSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // proposalId is aliased to Id. A Parameters.Id of 0 returns all proposals, including
            // deleted and expired ones, because no flag filter is applied; a value of 7 returns
            // only proposal 7. Parameters must be set before execution.
            return base.GetExecuteQuery(@"
            SELECT 
                proposalId AS Id
                ,panelId
                ,statusType
                ,priority
                ,insertType
                ,insertBy
                ,validFrom
                ,validTo
                ,authStatus
                ,isExpired
                ,isDeleted
                ,isSent
            FROM D_VMS_VU_PROPOSAL
            WHERE (proposalId = {0} OR 0 = {0})
            ", Parameters.Id);
        }
    }
}
