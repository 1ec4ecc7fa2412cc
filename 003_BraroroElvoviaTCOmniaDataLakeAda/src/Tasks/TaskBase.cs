using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Tasks
{
    /// <summary>
    /// Class TaskBase.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting.HostedServiceBase" />
    internal abstract class TaskBase<TData> : HostedServiceBase where TData : IData
    {
        /// <summary> The message broker.</summary>
        protected readonly IEvdavelBroker messageBroker;

        /// <summary> The json serializer.</summary>
        protected readonly IJsonSerializer jsonSerializer;

        private readonly ITaskBaseConfig config;

        /// <summary> The timer Send.</summary>
        protected ITimerOptions timerSend;

        /// <summary> The task execution time.</summary>
        protected DateTime taskExecutionTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskBase{TData}" /> class.
        /// </summary>       
        /// <param name="messageBroker">The message broker.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <param name="config">The configuration task.</param>
        /// <exception cref="ArgumentNullException">messageBroker
        /// or
        /// jsonSerializer
        /// or
        /// config</exception>

        public TaskBase(IEvdavelBroker messageBroker, IJsonSerializer jsonSerializer, ITaskBaseConfig config)
        {
            // All three dependencies are required; the timer and send loop use them without
            // further null checks.
            this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));

        }

        /// <summary>
        /// Executes the service.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The asynchronous task.</returns>
        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // Start the service...
            StartTimer(config.TimerInterval);

            // Work happens only on timer ticks, so ExecuteAsync completes immediately after
            // starting the timer.
            return Task.CompletedTask;
        }

        #region Overrides of HostedServiceBase

        /// <summary>
        /// Called when the timer is elapsed.
        /// </summary>
        protected override void OnTimerElapsed
            (object state)
        {
            Logger.Info("Work has been started. Getting data...");
            taskExecutionTime = DateTime.Now;
            var dataList = new List<TData>();

            // Types are collected in this order, so records reach the queue as controllers, then
            // plans, then detectors.
            foreach (var assetType in new[] { AssetType.Controller, AssetType.Plan, AssetType.Detector })
            {
                try
                {
                    // Each type is isolated: a failure for one type is logged and the others are
                    // still sent, so a tick may publish a partial set.
                    var datasOfType = GetDataByType(assetType).ToList();
                    Logger.Info($"Total elaborated {datasOfType.Count} record of type {assetType}");
                    dataList.AddRange(datasOfType);
                }
                catch (Exception e)
                {
                    // Eat exceptions...
                    Logger.Error($"Error on processing asset datas type {assetType}", e);
                }
            }

            // SendData runs even when every type failed, with an empty list; TaskAlignment then
            // compares it against the last sent data.
            SendData(dataList);
            Logger.Info($"Work has been done. Got data.Tot: <{dataList.Count}> ");
        }

        #endregion

        protected abstract IEnumerable<TData> GetDataByType(AssetType assetType);

        /// <summary>
        /// Sends the data.
        /// </summary>
        /// <param name="dataList">The data list.</param>
        protected virtual void SendData(List<TData> dataList)
        {
            foreach (var data in dataList)
            {
                // A failed send is only logged and not retried; the record goes out again only on
                // a later tick that sends the full list.
                if (messageBroker.Send(config.OutcomingQueue, data))
                {
                    Logger.Debug($"Sended data: type=<{data.Type}> GUID=<{data.GUID}>");
                }
                else
                {
                    Logger.Warn($"Data not sended: type=<{data.Type}> GUID=<{data.GUID}> JSON=\n\n" + $"{jsonSerializer.Serialize(data)}\n");
                }
            }
        }
    } 
}
