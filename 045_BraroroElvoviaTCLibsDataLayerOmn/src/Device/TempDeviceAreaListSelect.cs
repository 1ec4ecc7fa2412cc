/*
 * Lists the latest temporary device-area request of each request chain in the Omnia database as
 * DeviceAreaRequest results. Rows whose status is NeedsDeletion are left out.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Device;
using Braroro.Elvovia.TC.Libs.DataModels.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    public class TempDeviceAreaListSelect : QueryBase<DeviceAreaRequest>, ITempDeviceAreaListSelect
    {            
        public TempDeviceAreaListSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia"; 
        }

        /// <summary>
        /// A request counts as latest when no row in the table names it as ParentRequestId. For
        /// requests 5 and 8 where 8's parent is 5, only 8 is returned. The child lookup reads the
        /// whole table, so a child in NeedsDeletion status still hides its parent.
        /// </summary>
        private const string queryString = 
            @"WITH RecursiveRequests AS (
				SELECT RequestId,
					RequestingUserId,
					RequestTimestamp,
					TargetObjectTypeId,
					TargetDeviceId,
					TargetAreaId,
					RequestStatusId,
					ExpirationTime
				FROM [dbo].[TemporaryDeviceAreasRequest]
				WHERE [RequestStatusId] != {0}
			),
			RequestsWithNextStates AS (
				SELECT 
					r1.*,
					r2.RequestStatusId AS NextState
				FROM RecursiveRequests r1
				LEFT JOIN [dbo].[TemporaryDeviceAreasRequest] r2 
					ON r1.RequestId = r2.ParentRequestId
			)
			SELECT RequestId,
				RequestingUserId,
				RequestTimestamp,
				TargetObjectTypeId,
				TargetDeviceId,
				TargetAreaId,
				RequestStatusId,
				ExpirationTime
			FROM RequestsWithNextStates
			WHERE NextState IS NULL 
			ORDER BY RequestId;";

        protected override string GetExecuteQuery()
        {
            // Only placeholder {0} is used, and it takes the integer value of NeedsDeletion.
            return string.Format(queryString, (int)TempRequestStatus.NeedsDeletion);
        }
    }
}
