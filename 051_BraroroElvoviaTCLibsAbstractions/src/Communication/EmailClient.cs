/*
 * Sends HTML email over SMTP on a background task, taking each field from the EmailData value and
 * falling back to IEmailConfig when it is absent. Send builds the message, GetClient and
 * GetCredential resolve the server and login with the same fallback, and the static Send applies
 * the login and delivers. Any failure along this path is logged and reported as false rather than
 * thrown.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Communication
{
    public class EmailClient : IEmailClient
    {
        readonly IBinarySerializer binarySerializer;
        readonly IEmailConfig config;
        readonly ICrypter security;

        public EmailClient(IBinarySerializer binarySerializer, IEmailConfig config, ICrypter security)
        {
            this.binarySerializer = binarySerializer ?? throw new ArgumentNullException(nameof(binarySerializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.security = security ?? throw new ArgumentNullException(nameof(security));
        }

        /// <summary>
        /// The task yields true once SmtpClient.Send returns; any exception, such as a null To list
        /// or a missing attachment file, is caught and yields false.
        /// </summary>
        public Task<bool> Send(EmailData value)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // Sender always comes from config, while From and Subject can be set per
                    // message; the using disposes the message after sending.
                    using (MailMessage mailMessage = new MailMessage
                    {
                        Sender = new MailAddress(config.DefaultSender),
                        From = new MailAddress(value.From ?? config.DefaultSender),
                        Subject = value.Subject ?? config.DefaultSubject,
                        IsBodyHtml = true,
                        Body = value.Body
                    })
                    {
                        // The same body is also added as a UTF-8 text/html alternate view.
                        mailMessage.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(value.Body, Encoding.UTF8, "text/html"));
                        value.To.ToList().ForEach(x => { mailMessage.To.Add(new MailAddress(x)); });
                        value.Cc?.ToList().ForEach(x => { mailMessage.CC.Add(new MailAddress(x)); });
                        value.Bcc?.ToList().ForEach(x => { mailMessage.Bcc.Add(new MailAddress(x)); });
                        // A string payload is treated as a file path to attach, named by Item1.
                        value.Attachments?.Where(x => x.Item2 is string)
                            .Select(x => new Attachment(x.Item2.ToString()) { Name = x.Item1 }).ToList()
                            .ForEach(x => { mailMessage.Attachments.Add(x); });
                        // Byte arrays are wrapped in a memory stream and named by Item1.
                        value.Attachments?.Where(x => x.Item2 is byte[])
                            .Select(x => new Attachment(new MemoryStream(x.Item2 as byte[]), x.Item1)).ToList()
                            .ForEach(x => { mailMessage.Attachments.Add(x); });
                        // Any other payload is serialized with binarySerializer and attached as
                        // those bytes.
                        value.Attachments?.Where(x => !(x.Item2 is string) && !(x.Item2 is byte[]))
                            .Select(x => new Attachment(new MemoryStream(binarySerializer.Serialize(x.Item2)), x.Item1)).ToList()
                            .ForEach(x => { mailMessage.Attachments.Add(x); });

                        return Send(GetClient(value.Host, value.Port, value.UseSsl), GetCredential(value.User, value.Pwd), mailMessage);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    return false;
                }
            });
        }

        SmtpClient GetClient(string host, int? port, bool? useSsl)
        {
            // Each null argument falls back to config. With port null, config.SslPort is used if
            // config.EnableSsl is true, else config.Port; this follows config.EnableSsl even when
            // useSsl is passed.
            var ret = new SmtpClient()
            {
                Host = host ?? config.Host,
                Port = port ?? (config.EnableSsl ? config.SslPort : config.Port),
                EnableSsl = useSsl ?? config.EnableSsl,
                DeliveryMethod = config.DeliveryMethod,
            };

            return ret;
        }

        /// <summary>
        /// Returns null, meaning no login, when neither user nor config.UserName is non-blank.
        /// Example: user null, config.UserName "svc", pwd null gives "svc" with the decrypted
        /// config password.
        /// </summary>
        public NetworkCredential GetCredential(string user, string pwd) => string.IsNullOrWhiteSpace(user ?? config.UserName) ? null : new NetworkCredential(user ?? config.UserName, pwd ?? security.Decrypt(config.Password));

        static bool Send(SmtpClient smtp, NetworkCredential credential, MailMessage message)
        {
            // With a null credential the client's credential settings stay as they are.
            if (credential != null)
            {
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = credential;
            }

            smtp.Send(message);

            return true;
        }
    }
}
