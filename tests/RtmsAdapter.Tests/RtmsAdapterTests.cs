/*
 * Tests run the measurement and diagnostic tasks one tick at a time through the Rtms helpers. Each
 * test creates a unit with its detectors and seeds detector rows or a live state. It then calls
 * Tick and checks what was sent, which alarms the unit or its detectors carry, and which periods
 * sit in the MeasureNotFoundDb repository. Measurement tests also call Recover to replay queued
 * periods, and one writes the ConfigDB LastRun entry so the tick sees a gap. Every test calls
 * Forget on its unit in a finally block, so the cleanup runs even when an assertion fails.
 */
using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Data.Models;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Tasks;
using Xunit;

namespace RtmsAdapter.Tests
{
    public class TaskMeasurementTests
    {
        /// <summary>
        /// Single throws when the sample type is absent or appears twice, so every call also
        /// asserts that the sample is there exactly once.
        /// </summary>
        private static double Value(Measurement m, SampleType type) => Convert.ToDouble(m.Samples.Single(s => s.Type.Type == type).Value);

        [Fact]
        public void CompletePeriod_SendsVolumeAndWeightedAveragesPerLane_AndItsClassifiedVolumes()
        {
            // NewUnit(2) gives two detectors, and the assertions below find lane 1's measurement
            // under Detectors[0] and lane 2's under Detectors[1].
            var unit = Rtms.NewUnit(2);
            try
            {
                // end is the time stamped on every sample of this period, as checked on lane1
                // below.
                var end = Rtms.At(Rtms.Period(1));
                // Speed and occupancy are weighted by volume over the rows where they are positive:
                // (80*10 + 100*30) / 40 = 95 and (10*10 + 20*30) / 40 = 17.5, rounded up to 18.
                Rtms.Rows(unit.Unit, end, 1, (10, 80, 10), (30, 100, 20), (5, 0, 0), (0, 90, 15), (0, 90, 15));
                // Lane 2 has five equal rows of volume 4, so its volume is 4 * 5 = 20 and its
                // weighted speed and occupancy stay at 50 and 5.
                Rtms.Rows(unit.Unit, end, 2, (4, 50, 5), (4, 50, 5), (4, 50, 5), (4, 50, 5), (4, 50, 5));

                Rtms.Tick<TaskMeasurement>();

                // Two messages are expected for these detectors, one of unclassified lane
                // measurements and one of classified ones, told apart by the IsClassified flag of
                // their first item.
                var sent = Rtms.Measurements(unit.Detectors, 2);
                var lanes = sent.Single(c => !c.Items[0].IsClassified).Items;
                var lane1 = lanes.Single(m => m.AssociatedAsset == unit.Detectors[0].Uid);
                // Lane 1's volume counts every row, 10 + 30 + 5 = 45, including the row whose
                // speed is 0 and which the averages skip.
                Assert.Equal(45, Value(lane1, SampleType.Volume));
                Assert.Equal(95, Value(lane1, SampleType.AverageSpeed));
                Assert.Equal(18, Value(lane1, SampleType.Occupancy));
                Assert.Equal(end, lane1.Samples[0].SampleTime);
                var lane2 = lanes.Single(m => m.AssociatedAsset == unit.Detectors[1].Uid);
                // The samples come in the order volume, speed, occupancy, matching the three Value
                // checks on lane 1.
                Assert.Equal(new[] { 20d, 50, 5 }, lane2.Samples.Select(s => Convert.ToDouble(s.Value)));

                var classified = sent.Single(c => c.Items[0].IsClassified).Items.Single(m => m.AssociatedAsset == unit.Detectors[0].Uid);
                // The classified measurement lists the unit's own MeasurementClassifications in
                // the same order, with one single-sample classification each.
                Assert.Equal(unit.Unit.MeasurementClassifications, classified.Classifications.Select(c => c.UId));
                // 40 + 5 adds up to lane 1's volume of 45, and the other four classifications
                // carry 0.
                Assert.Equal(new[] { 40d, 5, 0, 0, 0, 0 }, classified.Classifications.Select(c => Convert.ToDouble(c.Samples.Single().Value)));
                // A period in which every lane has five rows raises no alarm.
                Assert.Empty(Rtms.AlarmsOf(unit.Unit));
            }
            finally
            {
                Rtms.Forget(unit);
            }
        }

        [Fact]
        public void LaneWithoutExactlyFiveRows_SendsNothing_RaisesTheAlarm_AndQueuesThePeriod()
        {
            // Four rows is one short of the five that a complete lane needs.
            const int rows = 4;
            var unit = Rtms.NewUnit(1);
            try
            {
                var end = Rtms.At(Rtms.Period(2 + rows));
                Rtms.Rows(unit.Unit, end, 1, Enumerable.Repeat((10, 80, 10d), rows).ToArray());

                Rtms.Tick<TaskMeasurement>();

                // Exactly one alarm is raised, and its serialized text names
                // LastMeasurementNotFound.
                Assert.Contains("LastMeasurementNotFound", Assert.Single(Rtms.AlarmsOf(unit.Unit)));
                // The incomplete period is queued under the key unit id plus period end, the same
                // key that the next test sees removed once the period is recovered.
                Assert.NotNull(Rtms.Factory.Resolve<IRepository<MeasureNotFoundDb>>().Get(new object[] { unit.Unit.Id, end }));
                // The tick sends before it returns, so a message would be here within the 2 s.
                Assert.Empty(Rtms.Measurements(unit.Detectors, 1, 2000));
            }
            finally
            {
                Rtms.Forget(unit);
            }
        }

        [Fact]
        public void MissingPeriod_IsRecoveredOnceItsRowsArrive_AndTheAlarmEndsWithTheNextCompletePeriod()
        {
            var unit = Rtms.NewUnit(1);
            try
            {
                var end = Rtms.At(Rtms.Period(3));
                // No rows exist yet for this period, so the tick raises an open alarm whose
                // EndTime is null.
                Rtms.Tick<TaskMeasurement>();
                Assert.Contains("\"EndTime\":null", Assert.Single(Rtms.AlarmsOf(unit.Unit)));

                // The rows arrive only after the tick, so it is Recover, not a new tick, that
                // sends them.
                Rtms.Rows(unit.Unit, end, 1, Enumerable.Repeat((10, 80, 10d), 5).ToArray());
                Rtms.Recover();
                // Exactly one unclassified message is sent, and it is stamped with the recovered
                // period's end rather than with the time of recovery.
                var recovered = Assert.Single(Rtms.Measurements(unit.Detectors, 2).Where(c => !c.Items[0].IsClassified));
                Assert.Equal(end, recovered.Items[0].Samples[0].SampleTime);
                Assert.Null(Rtms.Factory.Resolve<IRepository<MeasureNotFoundDb>>().Get(new object[] { unit.Unit.Id, end }));

                var next = Rtms.At(end.AddMinutes(5));
                Rtms.Rows(unit.Unit, next, 1, Enumerable.Repeat((10, 80, 10d), 5).ToArray());
                Rtms.Tick<TaskMeasurement>();
                // A second alarm entry now carries an EndTime, so the complete next period closed
                // the alarm that the first tick opened.
                Assert.Equal(2, Rtms.AlarmsOf(unit.Unit).Length);
                Assert.DoesNotContain("\"EndTime\":null", Rtms.AlarmsOf(unit.Unit)[1]);
            }
            finally
            {
                Rtms.Forget(unit);
            }
        }

        [Fact]
        public void GapSinceLastRun_QueuesEachMissedPeriod_AndRecoveryDropsThoseOutsideItsWindow()
        {
            var unit = Rtms.NewUnit(1);
            try
            {
                var end = Rtms.At(Rtms.Period(12));
                var repository = Rtms.Factory.Resolve<IRepository<MeasureNotFoundDb>>();
                var config = Rtms.Factory.Resolve<IRepository<ConfigDB>>();
                // The last run was 20 minutes before, at 11:40, which it handled: 11:45, 11:50 and 11:55 are queued.
                config.Update(new ConfigDB { Key = "LastRun", Value = end.AddMinutes(-20).ToString("yyyyMMdd-HHmm") });
                // Its TimeStamp is also the lower bound of the filter below, which keeps this
                // seeded entry out of the periods that the tick queued.
                var old = new MeasureNotFoundDb { DetectionUnitId = unit.Unit.Id, TimeStamp = end.AddHours(-7), ExternalId = unit.Unit.ExternalId };
                repository.Add(old);
                // Rows exist only for 11:50 and for the current period, while 11:45 and 11:55 stay
                // empty.
                Rtms.Rows(unit.Unit, end.AddMinutes(-10), 1, Enumerable.Repeat((10, 80, 10d), 5).ToArray());
                Rtms.Rows(unit.Unit, end, 1, Enumerable.Repeat((10, 80, 10d), 5).ToArray());

                Rtms.Tick<TaskMeasurement>();
                // The tick queues all three gap periods, end minus 15, 10 and 5 minutes, even
                // 11:50 although its rows are already seeded. end itself has rows and is not
                // queued.
                Assert.Equal(new[] { -15, -10, -5 }.Select(m => end.AddMinutes(m)),
                    repository.GetAll().Where(m => m.DetectionUnitId == unit.Unit.Id && m.TimeStamp > old.TimeStamp).Select(m => m.TimeStamp).OrderBy(t => t));

                // Within the last 6 hours only 11:50 has its rows; the 7-hour-old period is dropped.
                Rtms.Recover();
                // After Recover, the old entry and 11:50 are gone, while 11:45 and 11:55, still
                // without rows, stay queued.
                Assert.Equal(new[] { -15, -5 }.Select(m => end.AddMinutes(m)),
                    repository.GetAll().Where(m => m.DetectionUnitId == unit.Unit.Id).Select(m => m.TimeStamp).OrderBy(t => t));
                // Some items may have null Samples, hence the null-conditional; one of the four
                // messages must be stamped 11:50.
                Assert.Contains(Rtms.Measurements(unit.Detectors, 4), c => c.Items[0].Samples?[0].SampleTime == end.AddMinutes(-10));
            }
            finally
            {
                Rtms.Forget(unit);
            }
        }
    }

    public class TaskDiagnosticTests
    {
        [Fact]
        public void LiveState_0_1_2_GivesNoInfoErrorOk_ToTheUnitAndItsDetectors_WithTheirAlarms()
        {
            // Three single-detector units, so that live states 0, 1 and 2 each get their own unit.
            var units = new[] { Rtms.NewUnit(1), Rtms.NewUnit(1), Rtms.NewUnit(1) };
            try
            {
                for (var state = 0; state < 3; state++) Rtms.LiveState(units[state].Unit, state);

                Rtms.Tick<TaskDiagnostic>();

                // Each unit is followed by its one detector, giving six assets in the same order
                // as the expected statuses.
                var assets = units.SelectMany(u => u.Detectors.Prepend(u.Unit)).ToArray();
                // ToDictionary throws if an asset reports twice, so each of the six assets must
                // have exactly one status.
                var statuses = Rtms.Statuses(assets, 6).SelectMany(c => c.Items).ToDictionary(s => s.AssociatedAsset, s => s.Status);
                Assert.Equal(new[]
                {
                    (int)WellKnownDetectionUnitStatusType.NoInfo, (int)WellKnownTrafficDetectorStatusType.NoInfo,
                    (int)WellKnownDetectionUnitStatusType.Error, (int)WellKnownTrafficDetectorStatusType.CommunicationError,
                    (int)WellKnownDetectionUnitStatusType.Ok, (int)WellKnownTrafficDetectorStatusType.Ok
                }, assets.Select(a => statuses[a.Uid]));

                // State 0 puts DetectionUnitOff on the unit, state 1 puts
                // DetectionUnitDisconnetted on the detector rather than on the unit, and state 2
                // raises nothing.
                Assert.Contains("DetectionUnitOff", Assert.Single(Rtms.AlarmsOf(units[0].Unit)));
                Assert.Contains("DetectionUnitDisconnetted", Assert.Single(Rtms.AlarmsOf(units[1].Detectors[0])));
                Assert.Empty(Rtms.AlarmsOf(units[2].Unit));
            }
            finally
            {
                foreach (var unit in units) Rtms.Forget(unit);
            }
        }
    }
}
