/*
 * Saves an image id on a VMS status in the Mistic database, stamping lastUpdate with the server
 * time and setting imageBuilt.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageStatusUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
	{
		public VmsMessageStatusUpdate(ISqlServerLink link)
		  : base(link)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery(VmsMessageDto dto)
		{
			link.AddParameter("@Id", dto.Id, SqlDbType.Int);
			link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar, 200);
			// 1 unless ImageId is exactly the empty string; a null ImageId is not equal to "", so
			// it also yields 1.
			link.AddParameter("@imageBuilt", dto.ImageId != "" ? 1 : 0, SqlDbType.Bit);
			return @"
                UPDATE dbo.D_VMS_STATUS 
                SET  imageId = @ImageId
                    ,lastUpdate = GETDATE()
                    ,imageBuilt = @imageBuilt
                WHERE statusId = @Id
            ";
		}
	}
}
