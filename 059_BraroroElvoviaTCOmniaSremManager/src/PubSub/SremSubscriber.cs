/*
 * Runs as a hosted service. ExecuteAsync subscribes the SREM broker to the configured topics,
 * attaches the handler and returns at once. The real work happens in the handler, once per
 * received SREM. It opens the HIPRY file through LfsNet under application id 's' and passes the
 * SREM to the processor. It writes each bus priority request payload from the result to that file.
 * If the result has an SSEM, it is published to every configured SSEM topic. The file is closed at
 * the end.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Omnia.SremManager.Config;
using Braroro.Elvovia.TC.Omnia.SremManager.PubSub;
using Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.SremManager.PubSub
{
    public class SremSubscriber : HostedServiceBase
    {
        private readonly ISremManagerConfig config;
        private readonly ISremProcessor sremProcessor;
        private readonly ISsemMessageBroker ssemMessageBroker;
        private readonly ISremMessageBroker sremMessageBroker;

        public SremSubscriber(
            ISremManagerConfig config,
            ISremProcessor sremProcessor,
            ISsemMessageBroker ssemMessageBroker,
            ISremMessageBroker sremMessageBroker)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.sremProcessor = sremProcessor;
            this.ssemMessageBroker = ssemMessageBroker;
            this.sremMessageBroker = sremMessageBroker ?? throw new ArgumentNullException(nameof(sremMessageBroker));
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            sremMessageBroker.Subscribe(config.SremTopics);
            sremMessageBroker.MessageReceived += MessageReceived;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes the priority requests before publishing the SSEM. The file handle opened here is
        /// only used within this call.
        /// </summary>
        private void MessageReceived(object sender, SremEventArgs e)
        {
            const char utopiaApplicationId = 's';
            int hiprySock = LfsNet.Lfs.LFS_OpenFile(utopiaApplicationId, "HIPRY");


            SremProcessingResult sremProcessingResult = sremProcessor.Process(e.Message);

            // send messages to Utopia Application
            foreach (Message78BusPriorityRequest message in sremProcessingResult.Message78BusPriorityRequests)
            {
                LfsNet.Lfs.LFS_WriteToFile(hiprySock, message.Payload);
            }

            // send SSEM
            if (sremProcessingResult.SSEM != null)
            {
                // The same SSEM object goes to each topic in turn. An empty SsemTopics list
                // publishes nothing.
                foreach (string ssemTopic in config.SsemTopics)
                {
                    ssemMessageBroker.Send(ssemTopic, sremProcessingResult.SSEM);
                }
            }

            // Closes by application id rather than by the hiprySock handle used for the writes.
            LfsNet.Lfs.LFS_CloseFile(utopiaApplicationId);

        }
    }
}
