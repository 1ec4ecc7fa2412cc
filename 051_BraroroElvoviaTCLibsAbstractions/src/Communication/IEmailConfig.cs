/*
 * Read-only SMTP defaults used by EmailClient for any field a message leaves unset.
 */
using System.Net.Mail;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Communication
{
    public interface IEmailConfig
    {
        string Host { get; }
        int Port { get; }
        bool EnableSsl { get; }
        /// <summary>
        /// Port used when EnableSsl is true and no port is given.
        /// </summary>
        int SslPort { get; }
        SmtpDeliveryMethod DeliveryMethod { get; }
        string DefaultSender { get; }
        string DefaultSubject { get; }
        string UserName { get; }
        string Password { get; }
    }
}
