/*
 * Inserts one export log entry through a stored procedure in the Omnia database, passing the file
 * names, the user and the timestamps from the DTO.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.TrafficEventManager
{
    public class ExportLogInsert : CommandBase<ExportLogDto>,  IInsertCommand<ExportLogDto>
    {
        public ExportLogInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ExportLogDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("FullPathFileName", dto.FullPathFileName);
            // Each DateTime goes through ToLocalTime, which converts UTC and unspecified values to
            // this process's local time zone and leaves local values unchanged, so the stored
            // times are local.
            link.AddParameter("Date", dto.Date.ToLocalTime());
            link.AddParameter("Sent", dto.Sent.ToLocalTime());
            link.AddParameter("DynamicFileName", dto.DynamicFileName);
            link.AddParameter("UserID", dto.UserId);
            link.AddParameter("StartProcessing", dto.StartProcessing.ToLocalTime());
            link.AddParameter("EndProcessing", dto.EndProcessing.ToLocalTime());
            return "[dbo].[ExportLogInsert]";
        }
    }
}
