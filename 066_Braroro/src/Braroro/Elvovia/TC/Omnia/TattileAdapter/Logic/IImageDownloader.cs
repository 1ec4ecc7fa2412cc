using Braroro.Elvovia.Libs.Net.Ftp;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic
{
    public interface IImageDownloader
    {
        byte[] Download(FtpConnection connection, string fileName);
    }
}
