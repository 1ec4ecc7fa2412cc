using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Tasks;
using Xunit;

namespace MVDSAdapter.Tests
{
    public class TaskDiagnosticTests
    {
        private static string Code(WellKnownDetectionUnitStatusType status) => ((int)status).ToString();

        [Fact]
        public void UnprocessedMeasures_GiveTheUnitsStatus_SentWhenItChanges_StoredAndMarkedProcessed()
        {
            var (unit, detectors) = Mvds.NewUnit<TaskDiagnostic>();
            var (other, otherDetectors) = Mvds.NewUnit<TaskDiagnostic>(alone: false);
            var t = DateTime.UtcNow;
            // One detector with a detection, one with a recovery: a tie gives Detection. The other
            // unit, idle in this tick, is passed over and keeps no status.
            Mvds.Measure(detectors[0], (t, 7));
            Mvds.Measure(detectors[1], (t, 0));
            Mvds.Tick<TaskDiagnostic>();

            var sent = Assert.Single(Mvds.Received<DetectionUnitStatusType>(s => s.StartTime == t.Ticks));
            Assert.Equal((Code(WellKnownDetectionUnitStatusType.Detection), 1, 1, 0, 2), (sent.Code, sent.FOMSum, sent.RecoverySum, sent.DetectorFailures, sent.NumberOfDetectors));
            Assert.Null(Mvds.Factory.Resolve<IStatusMap>().DetectionUnitStatusType.Get(other.Id, "MVDS"));
            Assert.Empty(Mvds.Measures.SelectLatestUnprocessed(detectors.Select(d => d.Id).ToList()));
            using (var context = new DbContextFactory().GetDbContext())
            {
                Assert.Equal((1, 1), context.DetectionUnitAndDetectorStatus.Where(r => r.DetectionUnitId == unit.Id).Select(r => new { r.FomMeasures, r.RecoveryMeasures }).AsEnumerable().Select(r => (r.FomMeasures, r.RecoveryMeasures)).Single());
            }

            // The same status again is not sent; recoveries on both detectors give Empty, which is.
            Mvds.Measure(detectors[0], (t.AddSeconds(1), 3));
            Mvds.Measure(detectors[1], (t.AddSeconds(1), 0));
            Mvds.Tick<TaskDiagnostic>();
            // In that tick the other unit's second detector has five nonzero FOM within the 5 minutes,
            // two of its measures showing it in failure: it counts once, for its own unit only.
            Mvds.Measure(detectors[0], (t.AddSeconds(2), 0));
            Mvds.Measure(detectors[1], (t.AddSeconds(2), 0));
            Mvds.Measure(otherDetectors[1], (t.AddMinutes(-4), 1), (t.AddMinutes(-3), 1), (t.AddMinutes(-2), 1), (t.AddMinutes(-1), 1), (t.AddSeconds(3), 1));
            Mvds.Tick<TaskDiagnostic>();

            var empty = Assert.Single(Mvds.Received<DetectionUnitStatusType>(s => s.StartTime == t.AddSeconds(2).Ticks));
            Assert.Equal((Code(WellKnownDetectionUnitStatusType.Empty), 0), (empty.Code, empty.DetectorFailures));
            var failed = Assert.Single(Mvds.Received<DetectionUnitStatusType>(s => s.StartTime == t.AddSeconds(3).Ticks));
            Assert.Equal((Code(WellKnownDetectionUnitStatusType.Detection), 1), (failed.Code, failed.DetectorFailures));
            Assert.Empty(Mvds.Received<DetectionUnitStatusType>(s => s.StartTime == t.AddSeconds(1).Ticks, wait: 1000));
        }

        [Fact]
        public void DetectorWithMoreNonzeroFomThanSensitivityWithinDetectorFailureTime_IsInFailure_AndLeftOutOfTheCounts()
        {
            var (_, detectors) = Mvds.NewUnit<TaskDiagnostic>();
            var t = DateTime.UtcNow;
            // Sensitivity 3, DetectorFailureTime 5 minutes: four nonzero FOM within the 5 minutes
            // up to the measure put detector 0 in failure; detector 1 has three within them and one
            // 6 minutes before, which is outside.
            Mvds.Measure(detectors[0], (t.AddMinutes(-4), 1), (t.AddMinutes(-3), 1), (t.AddMinutes(-2), 1), (t, 1));
            Mvds.Measure(detectors[1], (t.AddMinutes(-6), 1), (t.AddMinutes(-3), 1), (t.AddMinutes(-2), 1), (t, 1));
            Mvds.Tick<TaskDiagnostic>();

            var sent = Mvds.Received<DetectionUnitStatusType>(s => s.StartTime == t.Ticks).Last();
            Assert.Equal((1, 1, 0), (sent.DetectorFailures, sent.FOMSum, sent.RecoverySum));
        }
    }

    public class TaskAlarmTests
    {
        private static Alarm Single(string code) => Mvds.Received<AlarmCollection>(c => c.Items.Any(a => a.Alarms.Any(x => x.Code == code))).Last()
            .Items.SelectMany(a => a.Alarms).Single(x => x.Code == code);

        [Fact]
        public void AlteredDetectors_RaiseTheirLevelOfDetectorFailure_WhichClosesWhenTheyAreBack()
        {
            var (unit, detectors) = Mvds.NewUnit<TaskAlarm>();
            Mvds.OpenAlarms.Clear();

            Mvds.Status(detectors[0], altered: true);
            Mvds.Tick<TaskAlarm>();
            var raised = Single("Detector Failure");
            Assert.Equal((unit.Uid, null, detectors[0].Code), (raised.AssociatedAsset, raised.EndTime, raised.Parameters.Single().Value));

            // With the alarm open in the store, a second altered detector raises the severe level
            // and closes the single one in the same message.
            Mvds.OpenAlarms.Add((unit.Uid, raised.Uid, "Detector Failure"));
            Mvds.Status(detectors[1], altered: true);
            Mvds.Tick<TaskAlarm>();
            var severe = Single("Severe Detector Failure");
            var closed = Mvds.Received<AlarmCollection>(c => c.Items.SelectMany(a => a.Alarms).Contains(severe)).Single().Items.SelectMany(a => a.Alarms).Single(a => a.Uid == raised.Uid);
            Assert.NotNull(closed.EndTime);
            Assert.Null(severe.EndTime);

            Mvds.OpenAlarms.Clear();
            Mvds.OpenAlarms.Add((unit.Uid, severe.Uid, "Severe Detector Failure"));
            Mvds.Status(detectors[0], altered: false);
            Mvds.Status(detectors[1], altered: false);
            Mvds.Tick<TaskAlarm>();
            Assert.NotNull(Mvds.Received<AlarmCollection>(c => c.Items.SelectMany(a => a.Alarms).Any(a => a.Uid == severe.Uid && a.EndTime != null)).Single()
                .Items.SelectMany(a => a.Alarms).Single().EndTime);
        }

        [Fact]
        public void AnAlarmStillOpenOnTheNextTick_KeepsTheStartTimeOfWhenTheFaultBegan()
        {
            var (unit, _) = Mvds.NewUnit<TaskAlarm>();
            Mvds.OpenAlarms.Clear();

            Mvds.Status(unit, altered: true);
            Mvds.Tick<TaskAlarm>();
            var raised = Single("Access Point not reachable");

            // The store holds it open (raised a minute ago); a second tick with the fault resends it.
            Mvds.OpenAlarms.Add((unit.Uid, raised.Uid, "Access Point not reachable"));
            Mvds.Tick<TaskAlarm>();
            var resent = Mvds.Received<AlarmCollection>(c => c.Items.SelectMany(a => a.Alarms).Any(a => a.Uid == raised.Uid), count: 2).Last()
                .Items.SelectMany(a => a.Alarms).Single();
            Assert.True(resent.StartTime <= raised.StartTime, $"{resent.StartTime:O} > {raised.StartTime:O}");
        }
    }

    public class TaskMeasurementTests
    {
        [Fact]
        public void MeasuresSinceTheLastTick_GiveEachDetectorItsNumberOfDetections()
        {
            var (_, detectors) = Mvds.NewUnit<TaskMeasurement>();
            var t = DateTime.UtcNow;
            Mvds.Measure(detectors[0], (t, 4), (t.AddMilliseconds(1), 0), (t.AddMilliseconds(2), 2));
            Mvds.Measure(detectors[1], (t.AddMinutes(-10), 1));
            Mvds.Tick<TaskMeasurement>();

            var sent = Mvds.Received<MeasurementCollection>(c => c.Items.Any(m => m.AssociatedAsset == detectors[0].Uid)).Single();
            var sample = Assert.Single(Assert.Single(sent.Items).Samples);
            Assert.Equal((SampleType.Volume, 2), (sample.Type.Type, Convert.ToInt32(sample.Value)));
        }
    }
}
