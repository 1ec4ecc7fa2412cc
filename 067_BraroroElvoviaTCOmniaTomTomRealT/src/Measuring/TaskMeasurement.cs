using System;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Measuring
{
    /// <summary>
    /// On each tick: reads the new TomTom readings and stores them, sends the readings to send
    /// (with UseRecovery, every reading not sent yet, else only the new ones) in batches mapped to
    /// their arcs, marks the sent ones, and clears the stored readings older than the settings keep.
    /// Readings without an arc stay stored as not sent.
    /// </summary>
    public class TaskMeasurement : HostedServiceBase
    {
        private readonly ITomTomConfig config;
        private readonly IMeasureManager measureManager;
        private readonly IMessageManager messageManager;

        public TaskMeasurement(ITomTomConfig config, IMeasureManager measureManager, IMessageManager messageManager)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.measureManager = measureManager ?? throw new ArgumentNullException(nameof(measureManager));
            this.messageManager = messageManager ?? throw new ArgumentNullException(nameof(messageManager));
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            StartTimer(config.Timer);
            return Task.CompletedTask;
        }

        protected override void OnTimerElapsed(object state)
        {
            try
            {
                var measurements = measureManager.GetTomTomMeasurements();
                measureManager.SaveMeasurement(measurements, false).Wait();

                var toSend = config.UseRecovery ? measureManager.GetMeasurementsToRecovery() : measurements;
                foreach (var mapping in messageManager.GetMessageMappings(toSend))
                {
                    Logger.Info($"Measurements not mapped to an arc: {mapping.MeasurementsNotMapped.Count}");
                    if (messageManager.SendMesurements(mapping.MeasurementCollection))
                    {
                        mapping.MeasurementsMapped.ForEach(m => m.IsSent = true);
                        measureManager.SaveMeasurement(mapping.MeasurementsMapped, true).Wait();
                    }
                }

                measureManager.DeleteMeasurements(Clock.Now.AddMinutes(-config.MaxMinutesToKeepMeasurementsSent), true).Wait();
                measureManager.DeleteMeasurements(Clock.Now.AddMinutes(-config.MaxMinutesToKeepMeasurementsNotSent), false).Wait();
            }
            catch (Exception ex)
            {
                Logger.Error("Error while accomplishing the task: " + ex.Message);
            }
        }
    }
}
