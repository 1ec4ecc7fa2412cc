/*
 * Read-only web host settings: the listening port and an optional HTTPS certificate file with its
 * password.
 */
namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore.Config
{
    public interface IWebHostConfig
    {
        int Port { get; }

        bool UseHttps { get; }

        string HttpsCertificatePath { get; }

        string HttpsCertificatePassword { get; }
    }
}
