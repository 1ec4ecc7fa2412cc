/*
 * Hosted service that publishes a synthetic feedback message on a timer, exercising
 * MessageReceiver and the broker without the IPC channel. Each tick builds a message for
 * controller id 1 with one color value of 1 and the current time, maps it and sends the result to
 * a fixed topic instead of the configured queue.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using Braroro.Italia.TC.Libs.OmniaTcp;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
    using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Libs.DataLayer;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
    using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher;

    public class TesterTask : HostedServiceBase
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly ISignalGroupFeedbackExportDtoBroker messageBroker;

        public TesterTask(IDependencyResolver dependencyResolver, ISignalGroupFeedbackExportDtoBroker messageBroker)
        {
            this.dependencyResolver = dependencyResolver;
            this.messageBroker = messageBroker;
        }

        /// <inheritdoc/>
        protected override System.Threading.Tasks.Task ExecuteAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Delay 0 and Interval 60 are fixed here rather than read from ServiceConfig.Timer.
            this.StartTimer(new TimerOptions()
            {
                Delay=0,
                Interval=60,
            });

            return System.Threading.Tasks.Task.CompletedTask;
        }

        protected override void OnTimerElapsed(object state)
        {
            this.OnTimerTask();
        }

        /// <summary>
        /// OnTimerTask.
        /// </summary>
        protected void OnTimerTask()
        {
            var messageReceiver = this.dependencyResolver.Resolve<IMessageReceiver>();

            // Built with the field constructor, so MessagePayload is null; position 1 with color
            // number 1 is emitted only if controller id 1 resolves to a GUID whose signal groups
            // include 1.
            var msg=new SignalGroupFeedbackMsg(1, 1, new List<int>() { 1 }, 1, 1, 1, DateTime.Now);
            var result = messageReceiver.Receive(msg);

            this.messageBroker.Send("topic1", result);
        }
    }
}
