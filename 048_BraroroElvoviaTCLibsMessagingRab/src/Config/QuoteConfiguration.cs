/*
 * Holds declaration settings for one queue, matched by its Queue name, that RabbitMqClient passes
 * to QueueDeclare.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config
{
    public class QuoteConfiguration
    {
        public string Queue { get; set; }
        public bool Durable { get; set; }
        public bool Exclusive { get; set; }
        public bool AutoDelete { get; set; }
        public Dictionary<string, object> Arguments { get; set; }
    }
}
