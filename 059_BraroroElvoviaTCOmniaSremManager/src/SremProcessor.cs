/*
 * Turns one SREM into Utopia message 78 priority requests plus an answering SSEM. The requestor's
 * route name selects an enabled LINEERIF row, whose Peso becomes each message's weight. Each
 * request's intersection and inbound lane are resolved through the cached MAPEMs to signal groups,
 * and each group is resolved through LINK to a transmission code. Requests that produced at least
 * one message are reported as processing in the SSEM, the rest as rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Garlabex.Asn1.Runtime;
using Dapper;
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Omnia.SremManager.Config;
using Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class SremProcessor : ISremProcessor
    {
        private readonly IMapemRepository mapemRepository;
        private readonly ILineRepository priorityRepository;
        private readonly ISremManagerConfig sremManagerConfig;
        private readonly ILinkRepository linkRepository;

        public SremProcessor(IMapemRepository mapemRepository,
            ILineRepository priorityRepository,
            ISremManagerConfig sremManagerConfig,
            ILinkRepository linkRepository)
        {
            this.mapemRepository = mapemRepository;
            this.priorityRepository = priorityRepository;
            this.sremManagerConfig = sremManagerConfig;
            this.linkRepository = linkRepository;
        }

        /// <summary>
        /// For a requestor whose line (its route name) is enabled in LINEERIF, each request gives one
        /// message 78 per signal group that the intersection's MAPEM connects its inbound lane to and
        /// that has a LINK record. The SSEM answers each request: processing when it gave a message 78,
        /// rejected otherwise.
        /// </summary>
        public SremProcessingResult Process(SREM srem)
        {
            var messages = new List<Message78BusPriorityRequest>();
            // A missing requestor or route name leaves lineCode null, which skips the database
            // lookup and rejects every request.
            var lineCode = srem.srm.requestor?.routeName?.mValue;
            // The station id as decimal text, or an empty string when it is absent; it becomes the
            // vehicle text of each message.
            var vehicle = srem.srm.requestor?.id?.stationID?.mValue.ToString() ?? string.Empty;
            Logger.Info($"Processing SREM of vehicle {vehicle}, line {lineCode}");

            var line = lineCode == null ? null : priorityRepository.GetByCode(lineCode);
            if (line == null)
            {
                Logger.Info($"Line {lineCode} is not enabled for priority");
                return new SremProcessingResult(messages, Ssem(srem, p => false));
            }

            var processed = new List<SignalRequestPackage>();

            // A missing request list is treated as an empty one, giving no messages and an SSEM
            // with no statuses.
            foreach (var package in srem.srm.requests?.elements ?? new SignalRequestPackage[0])
            {
                var intersectionId = package.request.id.id.mValue;
                var lane = package.request.inBoundLane?.lane?.mValue;
                // A MAPEM can hold several intersections, so the chain filters by id again, keeps
                // lanes equal to the inbound lane, follows their connections and collects signal
                // groups. A request without an inbound lane matches no lane, and a missing MAPEM
                // yields an empty list. Distinct stops a group reached by two connections from
                // giving two messages: lane 3 connecting to groups 5, 5 and 7 gives [5, 7].
                var signalGroups = (mapemRepository.GetByIntersectionId(intersectionId)?.map.intersections.elements
                        .Where(i => i.id.id.mValue == intersectionId && i.laneSet != null)
                        .SelectMany(i => i.laneSet.elements)
                        .Where(l => l.laneID.mValue == lane && l.connectsTo != null)
                        .SelectMany(l => l.connectsTo.elements)
                        .Where(c => c.signalGroup != null)
                        .Select(c => c.signalGroup.mValue) ?? Enumerable.Empty<long>())
                    .Distinct().ToList();
                if (!signalGroups.Any())
                    Logger.Info($"No signal group for lane {lane} of intersection {intersectionId}");

                // The request's minute of the UTC year and its millisecond in that minute, as
                // TesterTask sets them.
                var arrival = new DateTimeOffset(Clock.Now.Year, 1, 1, 0, 0, 0, TimeSpan.Zero)
                    .AddMinutes(package.minute?.mValue ?? 0).AddMilliseconds(package.second?.mValue ?? 0);
                // written records the message count before this request, so the check after the
                // loop tells whether this request added any. For the arrival above, minute 1445
                // and second 30500 give 2 January 00:05:30.5 UTC of the current year.
                var written = messages.Count;
                foreach (var signalGroup in signalGroups)
                {
                    // LINK is keyed on signal group and intersection, both passed as double. A
                    // group without a row is logged and skipped instead of failing the whole
                    // request.
                    var link = linkRepository.Get(signalGroup, intersectionId);
                    if (link == null)
                    {
                        Logger.Info($"No LINK for signal group {signalGroup} of intersection {intersectionId}");
                        continue;
                    }

                    // Uncertainty, elapsed time, trip delay, waiting time, next spot, travel time
                    // and trip are left zero or empty. The LINK columns are narrowed to int, and
                    // the message keeps only their low bytes.
                    messages.Add(new Message78BusPriorityRequest(0, 0,
                        new UtopiaTransmissionCode((int) link.Miori8, (int) link.Senso8, (int) link.Linkk8),
                        arrival, line.Peso, 0, 0, 0, 0, lineCode, string.Empty, vehicle, intersectionId));
                }
                if (messages.Count > written)
                    processed.Add(package);
            }

            // processed.Contains checks the package objects collected above, so requests that
            // produced messages are answered as processing.
            return new SremProcessingResult(messages, Ssem(srem, processed.Contains));
        }

        /// <summary>
        /// The SSEM answering the SREM, stamped now: per intersection that its requests name, one
        /// signal status with one package per request, processing or rejected.
        /// </summary>
        private static SSEM Ssem(SREM srem, Func<SignalRequestPackage, bool> processing)
        {
            // A missing sequence number becomes 0. It serves both as each status's sequence number
            // and as the requester's message count.
            var sequenceNumber = srem.srm.sequenceNumber?.mValue ?? 0;
            // Requests are grouped by their intersection reference id, with one SignalStatus per
            // group. Each package copies its request's inbound lane, minute and second, and takes
            // processing or rejected from the callback.
            var statuses = (srem.srm.requests?.elements ?? new SignalRequestPackage[0])
                .GroupBy(package => package.request.id)
                .Select(intersection => new SignalStatus(sequenceNumber, intersection.Key, new SignalStatusPackageList(intersection
                    .Select(package => new SignalStatusPackage(
                        new SignalRequesterInfo(srem.srm.requestor?.id, package.request.requestID, new MsgCount(sequenceNumber)),
                        package.request.inBoundLane, null, package.minute, package.second, null,
                        processing(package) ? PrioritizationResponseStatus.processing() : PrioritizationResponseStatus.rejected(), null))
                    .ToArray())))
                .ToArray();
            var now = Clock.Now;
            // The header carries protocol version 1 and message id 10, the SSEM id. The timestamp
            // is the current minute of the UTC year plus the millisecond in the minute; 12.345
            // seconds gives DSecond 12345.
            return new SSEM(new ItsPduHeader(1, 10, 0), new SignalStatusMessage(new MinuteOfTheYear(now.MinuteOfYear()),
                new DSecond(now.MsInTheMinute()), null, new SignalStatusList(statuses), null));
        }
    }
}
