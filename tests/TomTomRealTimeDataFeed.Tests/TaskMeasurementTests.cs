/*
 * Covers the TomTom real-time feed. Tests check that a tick of the measurement task sends stored
 * readings per arc in broker messages of a configured size and flags them sent. They also check
 * that the task clears stored readings by age, that message batching continues past a failing arc
 * lookup, and that the arc manager maps a signed street id to an arc by direction prefix. Tests
 * that change the shared config restore the values that the other tests expect in finally.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using Xunit;

namespace TomTomRealTimeDataFeed.Tests
{
    public class TaskMeasurementTests
    {
        /// <summary>
        /// Ids fall in [1, long.MaxValue), so they are positive and readings from separate tests do
        /// not share one in practice.
        /// </summary>
        private static long NewStrt() => Random.Shared.NextInt64(1, long.MaxValue);

        [Fact]
        public void Tick_SendsTheSpeedOfEachReadingOnItsArc_InBatchesOfTheConfiguredSize()
        {
            var streets = Enumerable.Range(0, 5).Select(_ => Feed.NewStreet()).ToArray();
            var arcs = streets.Select(Feed.Arc).ToArray();
            var strt = streets.Select(_ => NewStrt()).ToArray();
            var cdat = Feed.NewTime();
            // Reading i goes on street i with speed 40 + i, so arcs[1] should receive 41.
            Feed.Readings(cdat, Enumerable.Range(0, 5).Select(i => (strt[i], streets[i], 40d + i)).ToArray());
            // With a batch size of 2, the five measurements split into 2, 2 and 1, which is why
            // the sorted counts below are 1, 2, 2.
            Feed.Config.MaxNumOfMeasureToBeSentOnBrokerMessage = 2;
            try
            {
                Feed.Tick();
            }
            finally
            {
                Feed.Config.MaxNumOfMeasureToBeSentOnBrokerMessage = 100;
            }

            // Waits for three messages addressed to these arcs.
            var sent = Feed.Received(arcs, 3);
            Assert.Equal(new[] { 1, 2, 2 }, sent.Select(c => c.Items.Count).OrderBy(n => n));
            // Exactly one sample must arrive for arcs[1]. Its time must equal the reading's time.
            var sample = Assert.Single(sent.SelectMany(c => c.Items).Single(m => m.AssociatedAsset == arcs[1].Uid).Samples);
            Assert.Equal(new SampleTypeInfo(SampleType.Speed, SampleUnitType.KilometerPerHour), sample.Type);
            Assert.Equal(41d, Convert.ToDouble(sample.Value));
            Assert.Equal(cdat, sample.SampleTime);
            Assert.Equal(DataSourceType.Computed, sample.Origin.Type);
            // After the tick, every stored reading of this test is flagged sent.
            Assert.All(Feed.Stored(strt), m => Assert.True(m.IsSent));
        }

        [Fact]
        public void ReadingWithoutArc_IsKeptAsNotSent_AndSentFromTheStoreOnceItsArcExists()
        {
            var street = Feed.NewStreet();
            var strt = NewStrt();
            // No arc exists yet for this street.
            Feed.Readings(Feed.NewTime(), (strt, street, 55));

            Feed.Tick();
            // With no arc, the reading stays in the store and is not flagged sent.
            Assert.False(Assert.Single(Feed.Stored(strt)).IsSent);

            // The arc is created only after the first tick.
            var arc = Feed.Arc(street);
            // The view holds nothing newer, so this tick only sends what the store holds.
            Feed.Tick();
            // The stored 55 arrives in a single message holding a single item.
            Assert.Equal(55d, Convert.ToDouble(Assert.Single(Assert.Single(Feed.Received(new[] { arc }, 1)).Items).Samples[0].Value));
            Assert.True(Assert.Single(Feed.Stored(strt)).IsSent);
        }

        [Fact]
        public void StoredReadings_AreClearedPastTheMinutesKeptForSentAndForNotSent()
        {
            var mapped = NewStrt();
            var notMapped = NewStrt();
            var street = Feed.NewStreet();
            Feed.Arc(street);
            Feed.Readings(Feed.NewTime(), (mapped, street, 30), (notMapped, Feed.NewStreet(), 30));
            // A window of 0 minutes for sent readings removes the mapped one on the next tick. The
            // unmapped one was never sent, so it falls under the other window, still 120.
            Feed.Config.MaxMinutesToKeepMeasurementsSent = 0;
            try
            {
                Feed.Tick();
                Assert.Empty(Feed.Stored(mapped));
                Assert.Single(Feed.Stored(notMapped));

                // Setting the not-sent window to 0 as well removes the remaining reading.
                Feed.Config.MaxMinutesToKeepMeasurementsNotSent = 0;
                Feed.Tick();
                Assert.Empty(Feed.Stored(notMapped));
            }
            finally
            {
                Feed.Config.MaxMinutesToKeepMeasurementsSent = 60;
                Feed.Config.MaxMinutesToKeepMeasurementsNotSent = 120;
            }
        }
    }

    public class MessageManagerTests
    {
        private sealed class ArcLookup : IArcManager
        {
            /// <summary>
            /// This stub throws for "bad" and otherwise returns an arc whose Uid is the street
            /// itself.
            /// </summary>
            public Asset GetArc(TomTomMeasure measure) => measure.StreetTomTom == "bad" ? throw new InvalidOperationException() : new Asset { Uid = measure.StreetTomTom };
        }

        [Fact]
        public void GetMessageMappings_SkipsTheBatchWhoseArcLookupFails_AndReturns()
        {
            // A batch size of 1 puts each reading in its own batch, so only the "bad" batch fails.
            var manager = new MessageManager(Feed.Factory.Resolve<IMessageBroker>(), new TomTomConfig { MaxNumOfMeasureToBeSentOnBrokerMessage = 1 }, new ArcLookup());
            var readings = new[] { "a", "bad", "b" }.Select(s => new TomTomMeasure { StreetTomTom = s }).ToList();

            // The call runs on its own task so that the 10 s wait below fails the test if
            // GetMessageMappings hangs.
            var call = Task.Run(() => manager.GetMessageMappings(readings));

            Assert.True(call.Wait(TimeSpan.FromSeconds(10)));
            // The surviving batches come back in input order: a, then b.
            Assert.Equal(new[] { "a", "b" }, call.Result.Select(m => Assert.Single(m.MeasurementCollection.Items).AssociatedAsset));
        }
    }

    public class ArcManagerTests
    {
        [Fact]
        public void ArcId_IsTheUnsignedStreetBehindThePrefixOfItsDirection()
        {
            var street = Feed.NewStreet();
            var arcs = Feed.Factory.Resolve<IArcManager>();
            Feed.Config.ArcPositivePrefix = "P";
            Feed.Config.ArcNegativePrefix = "N";
            try
            {
                // A plain street id maps to "P" + street, and "-" + street maps to "N" + street. A
                // street with no arc gives null.
                Assert.Equal(Feed.Arc("P" + street).Uid, arcs.GetArc(new TomTomMeasure { StreetTomTom = street }).Uid);
                Assert.Equal(Feed.Arc("N" + street).Uid, arcs.GetArc(new TomTomMeasure { StreetTomTom = "-" + street }).Uid);
                Assert.Null(arcs.GetArc(new TomTomMeasure { StreetTomTom = Feed.NewStreet() }));
            }
            finally
            {
                // Restores the prefixes that the other tests expect.
                Feed.Config.ArcPositivePrefix = "";
                Feed.Config.ArcNegativePrefix = "-";
            }
        }
    }
}
