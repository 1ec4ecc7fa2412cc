/*
 * Carries one e-mail's sender, recipients, subject, body and attachments, together with the mail
 * server host, port, SSL flag and credentials to send it with.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Communication
{
    /// <summary>
    /// One e-mail to send; null fields fall back to the EmailClient configuration.
    /// </summary>
    public class EmailData
    {
        public string From { get; set; }
        public IEnumerable<string> To { get; set; }
        public IEnumerable<string> Cc { get; set; }
        public IEnumerable<string> Bcc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public IEnumerable<Tuple<string, object>> Attachments { get; set; }
        public string Host { get; set; }
        /// <summary>
        /// Nullable, so an unset port can be told apart from port 0.
        /// </summary>
        public int? Port { get; set; }
        public bool? UseSsl { get; set; }
        public string User { get; set; }
        public string Pwd { get; set; }
    }
}
