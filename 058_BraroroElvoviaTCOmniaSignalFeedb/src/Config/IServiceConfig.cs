namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Config
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher;

    /// <summary>PubSubService config.</summary>
    public interface IServiceConfig
    {
        /// <summary>Gets export queue.</summary>
        string ExportQueue { get; }

        /// <summary>Gets timer options.</summary>
        TimerOptions Timer { get; }
    }
}
