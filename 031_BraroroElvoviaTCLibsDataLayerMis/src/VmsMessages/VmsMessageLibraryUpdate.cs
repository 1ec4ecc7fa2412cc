/*
 * Sets the imageId of one S_VMS_LIBRARY row, chosen by libraryId, from a VmsMessageDto. All other
 * DTO fields are ignored.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageLibraryUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageLibraryUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // An Id that matches no row updates nothing and raises no SQL error.
            link.AddParameter("@Id", dto.Id);
            link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar, 200);

            return @"
                UPDATE dbo.S_VMS_LIBRARY
                SET  imageId = @ImageId
                WHERE libraryId = @Id
            ";
        }
    }
}
