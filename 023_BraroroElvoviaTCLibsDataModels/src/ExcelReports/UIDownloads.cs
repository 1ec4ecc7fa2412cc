/*
 * One downloadable file for a user: its name, description, MIME type, creation time, integer
 * progress and status, plus the download and FTP URLs and extra details.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.ExcelReports
{
    public class UIDownloads
    {
        public int DownloadID { get; set; }
        public string Filename { get; set; }
        public string Description { get; set; }
        public DateTime CreationTime { get; set; }
        public int Progress { get; set; }
        public int StatusID { get; set; }
        public int UserID { get; set; }
        public string MimeType { get; set; }
        public string DownloadUrl { get; set; }
        public string DownloadDetails { get; set; }
        public string FtpUrl { get; set; }
    }
}
