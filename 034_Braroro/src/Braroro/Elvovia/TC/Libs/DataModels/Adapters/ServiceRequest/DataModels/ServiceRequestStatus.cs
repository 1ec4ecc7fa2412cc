/*
 * Service request states with explicit values 0 to 5, where New is the default.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels
{
    public enum ServiceRequestStatus
    {
        New = 0,
        QUEUED = 1,
        PENDING = 2,
        INPROG = 3,
        RESOLVED = 4,
        Closed = 5,
    }
}
