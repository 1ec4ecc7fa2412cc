/*
 * Settable IEmailConfig bound from the "EmailClient" configuration section, supplying the SMTP
 * defaults EmailClient falls back to.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using System.Net.Mail;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Communication
{
    [ConfigSection("EmailClient")]
    public class EmailConfig : IEmailConfig
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public SmtpDeliveryMethod DeliveryMethod { get; set; }
        public string DefaultSender { get; set; }
        public string DefaultSubject { get; set; }
        public bool EnableSsl { get; set; }
        public int SslPort { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// EmailClient passes this through ICrypter.Decrypt before using it.
        /// </summary>
        public string Password { get; set; }
    }
}
