namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher
{
    using Braroro.Elvovia.TC.Libs.PubSub;

    /// <summary>Publisher of <see cref="SignalGroupFeedbackExportDto"/> messages.</summary>
    public interface ISignalGroupFeedbackExportDtoBroker : IPubSubBroker<SignalGroupFeedbackExportDto, MessageEventArgs>
    {
    }
}
