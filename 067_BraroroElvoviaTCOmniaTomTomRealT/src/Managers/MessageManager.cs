/*
 * Turns stored TomTom measures into broker measurement messages and publishes them.
 * GetMessageMappings splits the input into batches of the configured size, GetMessageMapping
 * resolves each measure to an arc asset and builds a Measurement only for resolved ones, and
 * SendMesurements posts one collection to the output queue.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers
{
    public class MessageManager : IMessageManager
    {
        private readonly IMessageBroker messageBroker;
        private readonly ITomTomConfig config;
        private readonly IArcManager arcManager;

        public MessageManager(IMessageBroker messageBroker,
                              ITomTomConfig config,
                              IArcManager arcManager)
        {
            this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this.arcManager = arcManager ?? throw new ArgumentNullException(nameof(arcManager));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Returns false without sending when there is nothing to send or no output queue is
        /// configured; otherwise it returns the broker's result.
        /// </summary>
        public bool SendMesurements(MeasurementCollection measurements)
        {
            if (measurements == null || measurements.Items == null || measurements.Items.Count == 0)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(config.OutputQueue))
            {
                Logger.Warn($"OutputQueue config is null or empty. No actions performed");
                return false;
            }

            Logger.Info($"Measurements to send: {measurements.Items.Count}");
            return messageBroker.Send(config.OutputQueue, measurements);
        }

        /// <summary>
        /// Measures without an arc go to MeasurementsNotMapped so the caller can tell them apart
        /// from sent ones; a null list returns null, and any exception, including one from the arc
        /// lookup, discards the whole batch and also returns null.
        /// </summary>
        public MessageMapping GetMessageMapping(List<TomTomMeasure> tomTomMeasurement, DateTime measurementTime)
        {
            try
            {
                if (tomTomMeasurement == null)
                {
                    return null;
                }

                var messageMapping = new MessageMapping();

                foreach (TomTomMeasure measure in tomTomMeasurement)
                {
                    Asset asset = arcManager.GetArc(measure);
                    if (asset != null)
                    {
                        messageMapping.MeasurementsMapped.Add(measure);
                        messageMapping.MeasurementCollection.Items.Add(GetMeasurement(measure, measurementTime, asset));
                    }
                    else
                    {
                        messageMapping.MeasurementsNotMapped.Add(measure);
                    }
                }

                return messageMapping;
            }
            catch (Exception ex)
            {
                Logger.Warn("Error on get message mappings", ex);
            }

            return null;
        }

        /// <summary>
        /// All batches share one measurement time taken once at the start, and the caller's list is
        /// copied, not modified. Example: 250 measures with a limit of 100 give batches of 100, 100
        /// and 50; a limit of 0 gives one measure per batch.
        /// </summary>
        public List<MessageMapping> GetMessageMappings(List<TomTomMeasure> tomTomMeasurement)
        {
            var tmp = new List<TomTomMeasure>(tomTomMeasurement);
            DateTime measurementTime = Clock.Now;
            List<MessageMapping> result = new List<MessageMapping>();
            while (tmp.Any())
            {
                var subset = tmp.Take(Math.Max(1, config.MaxNumOfMeasureToBeSentOnBrokerMessage)).ToList();
                var mapping = GetMessageMapping(subset, measurementTime);
                // A batch whose mapping fails (null, already logged) is dropped from the result,
                // but still leaves the working list, so the loop always ends.
                if (mapping != null)
                {
                    result.Add(mapping);
                }

                subset.ForEach(y => tmp.Remove(y));
            }

            return result;
        }

        #region Private Methods

        /// <summary>
        /// The measurement time is the batch time while the sample time is the measure's own
        /// MeasureTime; reliability is cast to int for Accuracy and the period comes from
        /// configuration.
        /// </summary>
        private Measurement GetMeasurement(TomTomMeasure measure, DateTime measurementTime, Asset asset)
        {
            return new Measurement()
            {
                MeasurementTime = measurementTime,
                AssociatedAsset = asset.Uid,
                Type = MeasurementType.Traffic,
                Samples = new List<Sample>
                {
                    new Sample
                    {
                        Origin = new DataSource
                        {
                            Owner = "TomTomRealTimeDataFeed",
                            Type = DataSourceType.Computed
                        },
                        SampleTime = measure.MeasureTime,
                        Type = new SampleTypeInfo()
                        {
                            Type = SampleType.Speed,
                            Unit = SampleUnitType.KilometerPerHour
                        },
                        Accuracy = (int)measure.Reliability,
                        Period = config.MeasurementPeriodSeconds,
                        Value = measure.Speed
                    }
                }
            };
        }

        #endregion
    }
}
