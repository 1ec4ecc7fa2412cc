/*
 * Runs the stored procedure dbo.NM_CleanNotifications on the Omnia database. It passes the
 * retention hours, the iteration cap and the batch size taken from a CleanNotificationCommandDto.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    /// <summary>
    /// Command to clean notifications
    /// </summary>
    public class CleanNotificationCommand : CommandBase<CleanNotificationCommandDto>
    {
        /// <summary>
        /// Constructs an instance of <see cref="CleanNotificationCommand"/>.
        /// </summary>
        /// <param name="link">The SQL server link</param>
        public CleanNotificationCommand(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(CleanNotificationCommandDto dto)
        {
            // StoredProcedure makes the returned string be read as a procedure name rather than as
            // SQL text, and the three parameters are bound on the link before that name is
            // returned.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@HoursToRetain", dto.HoursToRetain);
            link.AddParameter("@NMaxIterations", dto.NMaxIterations);
            link.AddParameter("@BatchSize", dto.BatchSize); 
            return "dbo.NM_CleanNotifications";
        }
    }
}
