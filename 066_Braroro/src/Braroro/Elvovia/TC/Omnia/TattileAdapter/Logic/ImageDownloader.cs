/*
 * Fetches a remote file over FTP as raw bytes. Missing connection details or any failure while
 * connecting or transferring are logged and returned as null instead of thrown.
 */
using Braroro.Elvovia.Libs.Net.Ftp;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic
{
    internal class ImageDownloader : IImageDownloader
    {
        private readonly IFtpClient ftpClient;

        public ImageDownloader(IFtpClient ftpClient)
        {
            this.ftpClient = ftpClient ?? throw new ArgumentNullException(nameof(ftpClient));
        }

        public byte[] Download(FtpConnection connection, string fileName)
        {
            // The URL, username and password must all be non-null before any connection is
            // attempted.
            if (connection.Url is null || connection.Username is null || connection.Password is null)
            {
                Logger.Warn("Invalid FTP parameters");
                return null;
            }

            try
            {
                ftpClient.Connect(connection, 20000); //20 seconds is the tattile timeout
                return ftpClient.Download<byte[]>(fileName);
            }
            catch (Exception)
            {
                // Any exception from Connect or Download lands here, so callers get null for every
                // kind of FTP failure.
                Logger.Warn("Invalid FTP parameters");
                return null;
            }
        }
    }
}
