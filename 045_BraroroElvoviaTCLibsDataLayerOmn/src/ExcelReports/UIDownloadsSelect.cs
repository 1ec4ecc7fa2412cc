/*
 * Text query on the Omnia database that fetches the UI_Downloads row with a given DownloadID.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class UIDownloadsSelect : QueryBase<UIDownloadsDTO>
    {
        public int DownloadID { get; set; }

        public UIDownloadsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.Text;
        }
        protected override string GetExecuteQuery()
        {
            // DownloadID must be assigned before execution, because the parameter is read from it
            // here. An unset value of 0 is used as it is.
            this.link.AddParameter("@DownloadID", DownloadID, SqlDbType.Int);

            // The selected column names equal the UIDownloadsDTO property names, so the DataRow
            // map fills them. FtpUrl is not among them.
            var querystring = @"
                SELECT 
                    [DownloadID]
                    ,[Filename]
                    ,[Description]
                    ,[CreationTime]
                    ,[Progress]
                    ,[StatusID]
                    ,[UserID]
                    ,[MimeType]
                    ,[DownloadUrl]
                    ,[DownloadDetails]
                FROM UI_Downloads
                WHERE [DownloadID] = @DownloadID
            ";
            return querystring;
        }

    }
}
