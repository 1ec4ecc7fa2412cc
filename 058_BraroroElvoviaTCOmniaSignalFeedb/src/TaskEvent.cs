/*
 * Hosted service that polls a local IPC channel on a timer, turns each valid controller buffer
 * into an export payload and publishes it to the configured export queue. ExecuteAsync starts the
 * timer and initializes the channel, StopAsync runs the base stop before closing the channel, and
 * each tick drains every pending buffer.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using System;
    using System.Text.Json;
    using Braroro.Italia.TC.Libs.OmniaTcp;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
    using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
    using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Config;
    using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher;

    public class TaskEvent : HostedServiceBase
    {
        private readonly IServiceConfig serviceConfig;
        private readonly IDependencyResolver dependencyResolver;
        private readonly ISignalGroupFeedbackExportDtoBroker messageBroker;

        private readonly IPC ipc = new IPC(2048);

        /// <summary>Initializes a new instance of the <see cref="TaskEvent"/> class.</summary>
        /// <param name="serviceConfig">PubSubService config.</param>
        /// <param name="dependencyResolver">Dependency resolver.</param>
        public TaskEvent(
            IServiceConfig serviceConfig,
            IDependencyResolver dependencyResolver,
            ISignalGroupFeedbackExportDtoBroker messageBroker)
        {
            this.serviceConfig = serviceConfig;
            this.dependencyResolver = dependencyResolver;
            this.messageBroker = messageBroker;
        }

        /// <inheritdoc/>
        protected override System.Threading.Tasks.Task ExecuteAsync(System.Threading.CancellationToken cancellationToken)
        {
            this.StartTimer(this.serviceConfig.Timer);
            // A non-zero result means initialization failed; the error text is logged and startup
            // continues with the timer already running.
            if (this.ipc.Init_SPX("SignalFeedbackExporter") != 0)
            {
                Logger.Info(this.ipc.GetError_SPX());    
            }
            
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <inheritdoc/>
        public override async System.Threading.Tasks.Task StopAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Closing follows the base stop, so the channel stays open while the host shuts down.
            await base.StopAsync(cancellationToken);
            this.ipc.Close_SPX();
        }

        /// <inheritdoc/>
        protected override void OnTimerElapsed(object state)        
        {
            byte[] BB = null;
            // Loops while ReceiveData reports a positive count, so one tick drains every buffered
            // packet, not just one.
            while (this.ipc.ReceiveData(out BB, "anysender") > 0)
            {
                // Invalid packets are logged and dropped.
                if (SignalGroupFeedbackMsg.IsPayloadValid(BB))
                {
                    // Resolved per packet from the container; MessageReceiver's cache lives in
                    // whatever instance this returns.
                    var jsonserializer = this.dependencyResolver.Resolve<IMessageReceiver>();
                    var msg = new SignalGroupFeedbackMsg(BB);
                    var exportDto = jsonserializer.Receive(msg);

                    // Logs the raw buffer as hex without dashes alongside the parsed message and
                    // the resulting payload, which is null for an unknown controller.
                    Logger.Debug($"Received buffer {BitConverter.ToString(BB).Replace("-", string.Empty)}, mapped to {JsonSerializer.Serialize(msg)}, processing result {JsonSerializer.Serialize(exportDto)}");

                    // A null payload is passed as-is; the broker's IsValid rejects null.
                    this.messageBroker.Send(this.serviceConfig.ExportQueue, exportDto);

                }
                else
                {
                    Logger.Warn($"Dropped malformed buffer {BitConverter.ToString(BB).Replace("-", string.Empty)}");
                }
            }
        }
    }
}
