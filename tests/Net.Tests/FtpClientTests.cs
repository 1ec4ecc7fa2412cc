/*
 * Downloads image.txt from a local FTP server through the container's IFtpClient and compares it
 * byte for byte with the copy under servers/ftp. It does this once as a byte array and once as a
 * stream.
 */
using System.IO;
using Braroro.Elvovia.Libs.Net;
using Braroro.Elvovia.Libs.Net.Ftp;
using Xunit;

namespace Net.Tests
{
    /// <summary>
    /// Needs vsftpd on 127.0.0.1:21 serving servers/ftp/ anonymously (servers/vsftpd.conf).
    /// </summary>
    public class FtpClientTests
    {
        [Fact]
        public void DownloadsAFileFromTheLocalFtpServer()
        {
            var client = TestFactory.Create().UseNet().Resolve<IFtpClient>();

            client.Connect(new FtpConnection { Url = "ftp://127.0.0.1/", Username = "anonymous", Password = "tests@localhost" });
            // The type argument picks the result's form: byte[] returns the whole file in memory.
            var bytes = client.Download<byte[]>("image.txt");

            Assert.Equal(File.ReadAllBytes(Path.Combine("servers", "ftp", "image.txt")), bytes);
        }

        [Fact]
        public void DownloadsAFileAsAReadableStream()
        {
            var client = TestFactory.Create().UseNet().Resolve<IFtpClient>();

            client.Connect(new FtpConnection { Url = "ftp://127.0.0.1/", Username = "anonymous", Password = "tests@localhost" });
            // The Stream result is copied into a MemoryStream, so its bytes are compared the same
            // way as the byte[] download.
            using var stream = client.Download<Stream>("image.txt");
            using var copy = new MemoryStream();
            stream.CopyTo(copy);

            Assert.Equal(File.ReadAllBytes(Path.Combine("servers", "ftp", "image.txt")), copy.ToArray());
        }
    }
}
