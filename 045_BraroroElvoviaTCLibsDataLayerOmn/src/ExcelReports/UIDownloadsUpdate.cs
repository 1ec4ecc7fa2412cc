/*
 * Rewrites every column of one UI_Downloads row, found by DownloadID, from a UIDownloadsDTO in the
 * Omnia database, using a parameterized UPDATE sent as plain SQL text.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class UIDownloadsUpdate : DataAccess.CommandBase<UIDownloadsDTO>, DataAccess.IUpdateCommand<UIDownloadsDTO>
    {
        public UIDownloadsUpdate(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
            // The command type is Text because GetExecuteQuery returns an UPDATE statement, not a
            // procedure name.
            link.CommandType = CommandType.Text;
        }

        protected override string GetExecuteQuery(UIDownloadsDTO dto)
        {
            link.AddParameter("@DownloadID", dto.DownloadID, SqlDbType.Int);
            // Filename is bound as VarChar, while the other text fields use NVarChar; each of
            // these string parameters is given a size of 1000.
            link.AddParameter("@Filename", dto.Filename, SqlDbType.VarChar, 1000);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 1000);
            link.AddParameter("@CreationTime", dto.CreationTime, SqlDbType.DateTime);
            link.AddParameter("@Progress", dto.Progress, SqlDbType.Int);
            link.AddParameter("@StatusID", dto.StatusID, SqlDbType.Int);
            link.AddParameter("@UserID", dto.UserID, SqlDbType.Int);
            link.AddParameter("@MimeType", dto.MimeType, SqlDbType.NVarChar, 1000);
            link.AddParameter("@DownloadUrl", dto.DownloadUrl, SqlDbType.NVarChar, 1000);
            link.AddParameter("@DownloadDetails", dto.DownloadDetails, SqlDbType.NVarChar, 1000);
            link.AddParameter("@FtpUrl", dto.FtpUrl, SqlDbType.NVarChar, 1000);

            // DownloadID only selects the row and is never changed. Every other column is
            // overwritten, so the DTO must carry the current values for fields that are not meant
            // to change, such as UserID and CreationTime.
            return @"
                UPDATE UI_Downloads
                SET 
                     [Filename] = @Filename
                    ,[Description] = @Description
                    ,[CreationTime] = @CreationTime
                    ,[Progress] = @Progress
                    ,[StatusID] = @StatusID
                    ,[UserID] = @UserID
                    ,[MimeType] = @MimeType
                    ,[DownloadUrl] = @DownloadUrl
                    ,[DownloadDetails] = @DownloadDetails
                    ,FtpUrl = @FtpUrl
                WHERE [DownloadID] = @DownloadID
            ";
        }
    }
}
