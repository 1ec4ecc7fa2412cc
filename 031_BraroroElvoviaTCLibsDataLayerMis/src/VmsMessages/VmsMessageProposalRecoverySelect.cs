/*
 * Lists the ids of proposals that are neither deleted nor expired and have no image id. It returns
 * VmsMessageDto items with only Id set, taken from proposalId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageProposalRecoverySelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageProposalRecoverySelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // ISNULL turns a NULL imageId into an empty string, so a single comparison catches
            // both NULL and empty values.
            return base.GetExecuteQuery(@"
            SELECT proposalId AS Id 
            from D_VMS_VU_PROPOSAL
            WHERE isDeleted=0
            AND   isExpired=0
            AND   ISNULL(imageId, '') = ''
            ");
        }
    }
}
