using System;
using System.Collections.Concurrent;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using Xunit;

namespace TattileAdapter.Tests
{
    public class TaskDiagnosticTests
    {
        [Fact]
        public void ReachableUnit_ItsDetectorAndLprUnitGetOk_UnreachableUnitGetsError_EachWithItsAlarm()
        {
            // Tick resolves the service through Tattile.Factory, so the first call in a run also
            // builds the fixture and starts the task.
            Tattile.Tick();

            // StatusOf blocks until all four Uids have a status, then returns the last value of
            // parameter "1" for each.
            var statuses = Tattile.StatusOf(Tattile.Reachable, Tattile.Detector, Tattile.LprUnit, Tattile.Unreachable);
            Assert.Equal((int)WellKnownDetectionUnitStatusType.Ok, statuses[Tattile.Reachable.Uid]);
            Assert.Equal((int)WellKnownDetectionUnitStatusType.Ok, statuses[Tattile.Detector.Uid]);
            Assert.Equal((int)WellKnownDetectionUnitStatusType.Ok, statuses[Tattile.LprUnit.Uid]);
            Assert.Equal((int)WellKnownDetectionUnitStatusType.Error, statuses[Tattile.Unreachable.Uid]);

            // Three alarms are expected: one for each detection unit and one for the LPR unit. The
            // detector posts none.
            Tattile.WaitFor(() => Tattile.Alarms.Count >= 3);
            // Error opens "Device not reachable" (a start, no end), Ok ends it; detectors get no alarm.
            Assert.Contains("\"EndTime\":null", Tattile.AlarmsOf("detectionunits", Tattile.Unreachable).Last());
            // The reachable unit's last alarm has no start, so it only closes an alarm.
            Assert.Contains("\"StartTime\":null", Tattile.AlarmsOf("detectionunits", Tattile.Reachable).Last());
            // The LPR unit shares the reachable IP and gets Ok, so its alarm carries the code of
            // the alarm it ends.
            Assert.Contains("\"Code\":\"Device not reachable\"", Tattile.AlarmsOf("lprunits", Tattile.LprUnit).Last());
            Assert.Empty(Tattile.AlarmsOf("detectionunits", Tattile.Detector));
            Assert.All(Tattile.Alarms, a => Assert.Equal("?token=tattile-token", a.Query));
        }

        [Fact]
        public void UnreachableUnit_IsPingedMaxNumberOfTriesTimes_ReachableUnitOnce()
        {
            var failedTries = new ConcurrentQueue<string>();
            // Capture is installed just before the tick, so only this tick's ping messages are
            // kept.
            Logger.Initialize(new Capture(failedTries));
            try
            {
                // Statuses from earlier ticks stay in the queue, so the wait counts only new ones.
                var before = Tattile.Statuses.Count;
                Tattile.Tick();
                // The unit, its detector, its LPR unit and the unreachable unit: four statuses.
                Tattile.WaitFor(() => Tattile.Statuses.Count >= before + 4);

                // The expected number of attempts comes from the task's config.
                var tries = Tattile.Factory.Resolve<ITaskDiagnosticConfig>().MaxNumberOfTries;
                Assert.Equal(Enumerable.Range(1, tries).Select(i => $"Ping {i}/{tries} to 127.255.255.255 failed"),
                    failedTries.Where(m => m.Contains("127.255.255.255")).Select(m => m.Substring(m.IndexOf("Ping ")).Split(':')[0]));
                // Parameters[0] is the IP_ADDRESS parameter that Tattile.Unit adds. No failure is
                // logged for it, so its first ping succeeded.
                Assert.DoesNotContain(failedTries, m => m.Contains(Tattile.Reachable.Parameters[0].Value.ToString()));
            }
            finally
            {
                // The default logger is restored even when an assertion fails, so later tests do
                // not log into this capture.
                Logger.Initialize(new DefaultInnerLogger());
            }
        }

        [Fact]
        public void FailedAlarmPostOfTheUnit_StillSendsItsDetectorAndLprUnitStatus()
        {
            _ = Tattile.Factory;
            var before = Tattile.Statuses.Count;
            Tattile.FailingAlarmPath = $"/detectionunits/{Tattile.Reachable.Uid}/alarms";
            try
            {
                Tattile.Tick();
                Tattile.WaitFor(() => Tattile.Statuses.Count >= before + 4);

                // Skip(before) keeps only the collections sent after this tick began.
                var sent = Tattile.Statuses.Skip(before).SelectMany(c => c.Items).Select(s => s.AssociatedAsset).ToList();
                Assert.Contains(Tattile.Detector.Uid, sent);
                Assert.Contains(Tattile.LprUnit.Uid, sent);
            }
            finally
            {
                // The path is cleared, so later tests get 200 for every alarm.
                Tattile.FailingAlarmPath = null;
            }
        }

        /// <summary>
        /// Keeps every message containing "Ping " at any level. IsEnabled always returns true, so
        /// no message is filtered out before Log.
        /// </summary>
        private class Capture : IInnerLogger
        {
            private readonly ConcurrentQueue<string> failedTries;

            public Capture(ConcurrentQueue<string> failedTries) => this.failedTries = failedTries;

            public void Initialize(params object[] parameters) { }

            public bool IsEnabled(LogLevel level) => true;

            public void Log(LogLevel level, string message) { if (message.Contains("Ping ")) failedTries.Enqueue(message); }

            /// <summary>
            /// Messages logged with an exception go to the same filter, so failures reported that
            /// way are captured too.
            /// </summary>
            public void Log(LogLevel level, string message, Exception ex) => Log(level, message);
        }
    }
}
