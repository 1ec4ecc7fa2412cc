/*
 * Input for ChangeRequestStatus: which request to update and its new status code.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public class ChangeRequestStatusCmd
    {
        public int RequestId { get; set; }
        public int Status { get; set; }
    }
}
