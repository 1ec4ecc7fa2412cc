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
    /// <summary>
    /// Builds bus priority messages from an SREM using MAPEM data, line priorities and road links.
    /// </summary>
    public class SremProcessor : ISremProcessor
    {
        private readonly IMapemRepository mapemRepository;
        private readonly ILineRepository priorityRepository;
        private readonly ISremManagerConfig sremManagerConfig;
        private readonly ILinkRepository linkRepository;

        /// <summary>
        /// All dependencies come from the container. The line repository is held as
        /// priorityRepository.
        /// </summary>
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
        /// that has a LINK record. No SSEM is made.
        /// </summary>
        public SremProcessingResult Process(SREM srem)
        {
            var messages = new List<Message78BusPriorityRequest>();
            var lineCode = srem.srm.requestor?.routeName?.mValue;
            var vehicle = srem.srm.requestor?.id?.stationID?.mValue.ToString() ?? string.Empty;
            Logger.Info($"Processing SREM of vehicle {vehicle}, line {lineCode}");

            var line = lineCode == null ? null : priorityRepository.GetByCode(lineCode);
            if (line == null)
            {
                Logger.Info($"Line {lineCode} is not enabled for priority");
                return new SremProcessingResult(messages, null);
            }

            foreach (var package in srem.srm.requests?.elements ?? new SignalRequestPackage[0])
            {
                var intersectionId = package.request.id.id.mValue;
                var lane = package.request.inBoundLane?.lane?.mValue;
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

                // The request's minute of the UTC year and its second in that minute, as TesterTask
                // sets them.
                var arrival = new DateTimeOffset(Clock.Now.Year, 1, 1, 0, 0, 0, TimeSpan.Zero)
                    .AddMinutes(package.minute?.mValue ?? 0).AddSeconds(package.second?.mValue ?? 0);
                foreach (var signalGroup in signalGroups)
                {
                    var link = linkRepository.Get(signalGroup, intersectionId);
                    if (link == null)
                    {
                        Logger.Info($"No LINK for signal group {signalGroup} of intersection {intersectionId}");
                        continue;
                    }

                    messages.Add(new Message78BusPriorityRequest(0, 0,
                        new UtopiaTransmissionCode((int) link.Miori8, (int) link.Senso8, (int) link.Linkk8),
                        arrival, line.Peso, 0, 0, 0, 0, lineCode, string.Empty, vehicle, intersectionId));
                }
            }

            return new SremProcessingResult(messages, null);
        }
    }
}
