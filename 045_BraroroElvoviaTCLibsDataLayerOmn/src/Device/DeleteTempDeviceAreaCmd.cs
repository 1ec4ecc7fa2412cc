/*
 * Deletes temporary device-area grants for a request and for its ancestor requests in the Omnia
 * database. It builds plain SQL text by formatting the request id and two status codes into a
 * fixed recursive query.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Users;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    public class DeleteTempDeviceAreaCmd : CommandBase<DeleteTempDeviceAreaDto>
    {
        public DeleteTempDeviceAreaCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The CTE walks from the given request up through ParentRequestId to the root. Grants are
        /// deleted for each chain member whose status is one of the two given values.
        /// </summary>
        private const string queryString =
            @"WITH ParentRequest AS (
                SELECT RequestId, ParentRequestId, RequestStatusId
                FROM TemporaryDeviceAreasRequest
                WHERE RequestId = {0} 
                UNION ALL
                SELECT r.RequestId, r.ParentRequestId, r.RequestStatusId
                FROM TemporaryDeviceAreasRequest r
                JOIN ParentRequest pr ON r.RequestId = pr.ParentRequestId
            )
            DELETE FROM TemporaryDeviceAreas
            WHERE RequestId IN (
                SELECT DISTINCT RequestId
                FROM ParentRequest
                WHERE RequestStatusId IN ({1}, {2})
            );";

        /// <summary>
        /// Values are formatted into the text, not bound as parameters: {0} takes the integer
        /// request id, and {1} and {2} take the integer values of NotApproved and Imported. For
        /// request 12 whose parent is 9, both rows are walked, and each row's grants are removed
        /// only if that row has one of those statuses.
        /// </summary>
        protected override string GetExecuteQuery(DeleteTempDeviceAreaDto dto)
        {
            link.CommandType = CommandType.Text;
            return string.Format(
                        queryString,
                        dto.RequestId,
                        (int)TempRequestStatus.NotApproved,
                        (int)TempRequestStatus.Imported);
        }
    }
}
