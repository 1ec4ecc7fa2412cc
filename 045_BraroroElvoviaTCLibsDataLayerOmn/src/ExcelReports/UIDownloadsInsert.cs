/*
 * Inserts a new download row into UI_Downloads and returns the ID it was given. The caller sets
 * Dto and then runs Execute. GetExecuteQuery turns Dto into parameters and builds a batch that
 * picks the next ID, inserts the row, and selects that ID back as a one-row result shaped like
 * UIDownloadsDTO.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    /// <summary>
    /// Built on QueryBase rather than on a command base because the batch returns a row that has to
    /// be mapped back.
    /// </summary>
    public class UIDownloadsInsert : QueryBase<UIDownloadsDTO>, IUIDownloadsInsert
    {
        public UIDownloadsInsert(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.Text;
        }

        /// <summary>
        /// Must be set before Execute, because GetExecuteQuery dereferences it for every parameter.
        /// </summary>
        public UIDownloadsDTO Dto { get; set; }


        protected override string GetExecuteQuery()
        {
            this.link.AddParameter("@DownloadID", Dto.DownloadID, SqlDbType.Int);
            this.link.AddParameter("@Filename", Dto.Filename, SqlDbType.VarChar, 1000);
            this.link.AddParameter("@Description", Dto.Description, SqlDbType.NVarChar, 1000);
            this.link.AddParameter("@CreationTime", Dto.CreationTime, SqlDbType.DateTime);
            this.link.AddParameter("@Progress", Dto.Progress, SqlDbType.Int);
            this.link.AddParameter("@StatusID", Dto.StatusID, SqlDbType.Int);
            this.link.AddParameter("@UserID", Dto.UserID, SqlDbType.Int);
            this.link.AddParameter("@MimeType", Dto.MimeType, SqlDbType.NVarChar, 1000);
            this.link.AddParameter("@DownloadUrl", Dto.DownloadUrl, SqlDbType.NVarChar, 1000);
            this.link.AddParameter("@DownloadDetails", Dto.DownloadDetails, SqlDbType.NVarChar, 1000);
            this.link.AddParameter("@FtpUrl", Dto.FtpUrl, SqlDbType.NVarChar, 1000);


            // The new ID is the current maximum DownloadID plus one, or 1 on an empty table
            // through COALESCE; with a maximum of 41, the row gets 42. UPDLOCK and HOLDLOCK hold
            // the lock on the read range until commit, so two concurrent inserts cannot read the
            // same maximum. The OUTPUT clause captures the stored ID, which is then selected back
            // as DownloadID. On any error the transaction is rolled back, and the message is
            // raised again with the failing line appended and the original severity and state.
            const string query = @"


            BEGIN TRY  
	            BEGIN TRANSACTION;  

                declare @InsertedIdTable table (id int)

                INSERT INTO [dbo].[UI_Downloads]
                        ([DownloadID]
                        ,[Filename]
                        ,[Description]
                        ,[CreationTime]
                        ,[Progress]
                        ,[StatusID]
                        ,[UserID]
                        ,[MimeType]
                        ,[DownloadUrl]
                        ,[DownloadDetails], FtpUrl) output inserted.DownloadID into @InsertedIdTable
                    VALUES
                        ((select coalesce(max(DownloadID),0) + 1 from ui_downloads with (updlock, holdlock))
                        ,@Filename
                        ,@Description
                        ,@CreationTime
                        ,@Progress
                        ,@StatusID
                        ,@UserID
                        ,@MimeType
                        ,@DownloadUrl
                        ,@DownloadDetails
                        ,@FtpUrl)

                  declare @insertedId int = (select top 1 id FROM @InsertedIdTable);
                  select @insertedId as DownloadID;
	
	            COMMIT;
            END TRY  
            BEGIN CATCH  
                DECLARE @ErrorMessage NVARCHAR(MAX), @ErrorSeverity INT, @ErrorState INT;

                SELECT @ErrorMessage = ERROR_MESSAGE() + ' Line ' + CAST(ERROR_LINE() AS NVARCHAR(5)), @ErrorSeverity = ERROR_SEVERITY(), @ErrorState = ERROR_STATE();
  
                IF @@TRANCOUNT > 0  
                    ROLLBACK;  

	            RAISERROR(@ErrorMessage, @ErrorSeverity, @ErrorState);
            END CATCH;  
            ";
            return query;
        }
    }
}
