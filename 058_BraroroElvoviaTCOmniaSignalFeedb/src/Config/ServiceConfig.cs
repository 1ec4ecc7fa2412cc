namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Config
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Config;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;

    /// <summary>PubSubService config.</summary>
    [ConfigSection("ServiceConfig")]
    public class ServiceConfig : IServiceConfig
    {
        /// <inheritdoc/>
        public string ExportQueue { get; set; }

        /// <inheritdoc/>
        public TimerOptions Timer { get; set; }
    }
}
