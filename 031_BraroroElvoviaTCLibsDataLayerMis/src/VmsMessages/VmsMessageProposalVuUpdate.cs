/*
 * Sets the imageId of one D_VMS_VU_PROPOSAL row, chosen by proposalId, and stamps its modifyDate.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageProposalVuUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageProposalVuUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id);
            link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar, 200);

            // GETDATE() uses the database server's clock, not the caller's. An Id that matches no
            // row updates nothing.
            return @"
                UPDATE dbo.D_VMS_VU_PROPOSAL
                SET  imageId = @ImageId
                ,modifyDate = GETDATE()
                WHERE proposalId = @Id
            ";
        }
    }
}
