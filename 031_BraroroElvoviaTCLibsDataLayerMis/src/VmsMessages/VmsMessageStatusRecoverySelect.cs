/*
 * Lists the ids of VMS statuses of statusType 2 whose imageId is null or empty.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageStatusRecoverySelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
	{
		public VmsMessageStatusRecoverySelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// The inner join keeps only statuses that have at least one detail row, and DISTINCT
			// returns such a status once however many details it has.
			return base.GetExecuteQuery(@"
            SELECT DISTINCT S.statusId as Id
            FROM D_VMS_STATUS S
            INNER JOIN
            D_VMS_STATUS_DETAILS SD ON S.statusId = SD.statusId
            WHERE S.statusType = 2
            AND (S.imageId IS NULL OR S.imageId = '')
        ");
		}
	}
}
