/*
 * Carries one row of UI_Downloads between the download queries and commands and the UIDownloads
 * data model.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class UIDownloadsDTO
    {
        [MapToParameterAttribute]
        public int DownloadID { get; set; }

        [MapToParameterAttribute]
        public string Filename { get; set; }

        [MapToParameterAttribute]
        public string Description { get; set; }

        [MapToParameterAttribute]
        public DateTime CreationTime { get; set; }

        [MapToParameterAttribute]
        public int Progress { get; set; }

        [MapToParameterAttribute]
        public int StatusID { get; set; }

        [MapToParameterAttribute]
        public int UserID { get; set; }

        [MapToParameterAttribute]
        public string MimeType { get; set; }

        [MapToParameterAttribute]
        public string DownloadUrl { get; set; }

        [MapToParameterAttribute]
        public string DownloadDetails { get; set; }

        /// <summary>
        /// Has no MapToParameterAttribute. UIDownloadsInsert passes it as its own parameter, and
        /// UIDownloadsSelect does not read it, so it stays null after a select.
        /// </summary>
        public string FtpUrl { get; set; }


    }

}
