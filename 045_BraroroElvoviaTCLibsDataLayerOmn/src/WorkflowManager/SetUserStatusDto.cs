/*
 * Input for the user-status command; each property feeds one procedure parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class SetUserStatusDto
    {
        public int UserId { get; set; }

        public int UserStatusId { get; set; }

        public int ExpiredTime { get; set; }

        public bool AddExpirationMinutes { get; set; }

        public bool TerminateUnavailability { get; set; }
    }
}
