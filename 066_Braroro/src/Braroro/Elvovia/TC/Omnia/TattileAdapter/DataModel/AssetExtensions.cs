using Braroro.Elvovia.Libs.Net.Ftp;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.DataModel
{
    public static class AssetExtensions
    {
        /// <summary>
        /// The camera's FTP server, at its IP_ADDRESS, with the FTP_USERNAME and FTP_PASSWORD
        /// parameters; what the asset lacks stays null.
        /// </summary>
        public static FtpConnection GetFtpConnection(this Asset asset)
        {
            string Value(string key) => asset.Parameters?.FirstOrDefault(p => p.Key == key && p.Value != null)?.Value.ToString();

            var ipAddress = Value("IP_ADDRESS");
            return new FtpConnection
            {
                Url = ipAddress is null ? null : "ftp://" + ipAddress,
                Username = Value("FTP_USERNAME"),
                Password = Value("FTP_PASSWORD")
            };
        }
    }
}
