/*
 * Provides the minute-of-year and millisecond-in-minute conversions used for ITS timestamps, plus
 * a hosted test service. When enabled in config, the service periodically builds a one-request
 * SREM from the configured intersection, lane and route name. It runs that SREM through
 * SremProcessor and writes every resulting message 78 payload to the HIPRY LFS file. The SSEM in
 * the result is not used here.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using LfsNet;
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;
using DescriptiveName = braroro.elvovia.its.etsi.ts.DescriptiveName;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Omnia.SremManager.Config;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Counts whole minutes from 1 January 00:00 of the UTC year; 2 January 00:05:40 UTC gives
        /// 1445.
        /// </summary>
        public static int MinuteOfYear(this DateTime t)
        {
            var utc = t.ToUniversalTime();
            var startOfYear = new DateTime(utc.Year, 01, 01, 0, 0, 0);
            return (int) (utc - startOfYear).TotalMinutes;
        }

        /// <summary>
        /// Uses the seconds and milliseconds of t as given, with no UTC conversion. 12.345 seconds
        /// past the minute gives 12345, within the range 0 to 59999.
        /// </summary>
        public static int MsInTheMinute(this DateTime t)
        {
            return t.Second * 1000 + t.Millisecond;
        }
    }
    public class TesterTask : HostedServiceBase
    {

        private readonly SremProcessor processor;
        private readonly ITesterTaskConfig testerTaskConfig;

        public TesterTask(SremProcessor processor, ITesterTaskConfig testerTaskConfig)
        {
            this.processor = processor;
            this.testerTaskConfig = testerTaskConfig;
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // With the tester disabled no timer starts, and the service does nothing further.
            if (testerTaskConfig.Enabled)
                StartTimer(testerTaskConfig.TimerInterval);
            
            return Task.CompletedTask;
        }

        protected override void OnTimerElapsed(object state)
        {
            // The LFS file is opened on each tick, before the message is built.
            var fn = Lfs.LFS_OpenFile('s', "HIPRY");
            var vehicleId = new VehicleID {stationID = new StationID(1L)};
            var inboundAccessPoint = new IntersectionAccessPoint
            {
                lane = new LaneID(testerTaskConfig.InboundLane)
            };
            var intersectionReferenceId = new IntersectionReferenceID(testerTaskConfig.IntersectionReferenceId);
            // The request is timed SecondDelay seconds after now. The SREM header carries only the
            // millisecond of the current minute.
            var requestTime = Clock.Now.AddSeconds(testerTaskConfig.SecondDelay);
            var timestamp = Clock.Now;
            // Request id 1, a priority request, the configured inbound lane and an empty outbound
            // access point. The package's minute and millisecond come from requestTime, and
            // SremProcessor turns them back into the arrival time.
            var requestPackage = new SignalRequestPackage(new SignalRequest(
                    intersectionReferenceId, 1,
                    PriorityRequestType.priorityRequest(), inboundAccessPoint, new IntersectionAccessPoint(), null),
                requestTime.MinuteOfYear(), requestTime.MsInTheMinute(), 10, null);
            var requestMessage = new SignalRequestMessage(timestamp.MsInTheMinute(),
                new RequestorDescription(vehicleId)
                {
                    routeName = new DescriptiveName(testerTaskConfig.RequestorRouteName)
                });
            requestMessage.requests = new SignalRequestList(new[] {requestPackage});
            // Protocol version 1 and message id 9, the SREM id.
            var pduHeader = new ItsPduHeader(1, 9, 0);
            var sremMessage = new SREM(pduHeader, requestMessage);
            
            
            var result = processor.Process(sremMessage);
            // One LFS write per payload. When the line is not enabled or no LINK row matches,
            // nothing is written.
            foreach (var bp in result.Message78BusPriorityRequests)
            {
                Lfs.LFS_WriteToFile(fn, bp.Payload);
            }
        }
    }
}
