/*
 * Builds a RabbitMQ connection factory from the configuration and formats a factory as a one-line
 * log text.
 */
using RabbitMQ.Client;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config
{
    public static class RabbitMqConfigurationExtensions
    {
        public static ConnectionFactory GetConnection(this IRabbitMqConfiguration source)
        {
            var factory = new ConnectionFactory();
            factory.CopyPropertyValues(source, true);

            return factory;
        }

        /// <summary>
        /// Shows the SSL protocol version only when Ssl is enabled, e.g. Ssl=Tls12; otherwise it
        /// prints Ssl=False.
        /// </summary>
        public static string ToLog(this ConnectionFactory factory) 
           => $"{factory.Endpoint} usr={factory.UserName}. Ssl={ (factory.Ssl?.Enabled == true ? factory.Ssl.Version.ToString() : $"{false}") }";
    }
}
